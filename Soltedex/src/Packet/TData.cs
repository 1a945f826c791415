using System.IO;

namespace Soltedex.Packet
{
    public enum DataTypes : byte
    {
        BinaryData,
        XmlData,
        CompressedData,
        SignedData,
        EncryptedData
    }

	/// <summary>
	/// Bazova trieda pre data.
	/// Predstavuje abstraktne ziskanie serializacie.
	/// Zabezpecuje tieto veci:
	///		- konkretne marhsalovanie dat (abstraktna metoda Marshal)
	///		- unmarshalovanie dat (metoda ParseData)
	/// </summary>
    public abstract class TData
    {
        /// <summary>
        /// Marshaluje data, pri pouziti s inou triedou dedenou z TData sa za povinnost dava implementacia tejto metody.
        /// </summary>
        /// <param name="bw">BinaryWriter pre zapisovanie marshalovanych dat.</param>
        public abstract void Marshal(BinaryWriter bw);

        /// <summary>
        /// Ziska data z BinaryReadera.
        /// </summary>
        /// <param name="br">BinaryReader, z ktoreho ziskavame data.</param>
        /// <returns>Data nacitane z BinaryReadera.</returns>
        public static TData ParseData(BinaryReader br)
        {
            switch ((DataTypes)br.ReadByte())
            {
                case DataTypes.BinaryData:
                    return new TBinaryData(br);
                case DataTypes.XmlData:
                    return new TXmlData(br);
                case DataTypes.CompressedData:
                    return new TCompressedData(br);
                case DataTypes.SignedData:
                    return new TSignedData(br);
                case DataTypes.EncryptedData:
                    return new TEncryptedData(br);
                default:
                    throw new TMarshalSoltedexException("Data type unknown.");
            }
        }
        public static TData ParseData(byte[] data)
        {
            MemoryStream ms = new MemoryStream(data);
            return ParseData(new BinaryReader(ms));
        }

        /// <summary>
        /// Marshaluje data.
        /// </summary>
        /// <returns>Marshalovane data ako pole bytov.</returns>
        public byte[] Marshal()
        {
            MemoryStream ms = new MemoryStream();
            Marshal(new BinaryWriter(ms));
            return ms.ToArray();
        }

    }
}
