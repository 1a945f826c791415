/*
 * Defines the signed wrapper: a type byte, a one-byte signature count, each signature, and then
 * the inner data in plain form. The signatures hold a digest rather than the data. A reader
 * therefore gets the signatures first and the inner data separately through GetData, which can be
 * called once.
 */
using System;
using System.IO;
using Soltedex.Packet.Hash;
using Soltedex.Packet.Cryptography;

namespace Soltedex.Packet
{
    public class TSignedData : TData
    {
        private TData data;
        private TSignature[] signatures;
        private BinaryReader istreambr;

        public TSignedData(BinaryReader br)
        {
            // One byte, so there are 0 to 255 signatures.
            byte cnt = br.ReadByte();

            signatures = new TSignature[cnt];
            for (int i = 0; i < cnt; i++)
            {
                signatures[i] = new TSignature(br);
            }

            // The reader is kept just past the signatures, where the inner data starts.
            istreambr = br;
        }

        public override void Marshal(BinaryWriter bw)
        {
            if (data == null) throw new ArgumentNullException("No data to marshal.");
            bw.Write((byte)DataTypes.SignedData);

            bw.Write((byte)signatures.Length);

            foreach (TSignature s in signatures)
            {
                s.Marshal(bw);
            }

            data.Marshal(bw);
        }

        public TSignedData(TData data, TSignature[] signatures)
        {
            this.data = data;
            this.signatures = signatures;
        }

        public TData GetData()
        {
            if (istreambr == null) throw new ArgumentNullException("No data stream.");
            BinaryReader br = istreambr;
            // Cleared so the inner data is parsed from the shared reader only once.
            istreambr = null;
            return TData.ParseData(br);
        }

        public TSignature[] Signatures
        {
            get { return signatures; }
        }

        public string[] GetKeyIDs()
        {
            string[] ret = new string[signatures.Length];
            for (int i = 0; i < signatures.Length; i++)
            {
                ret[i] = signatures[i].KeyID;
            }
            return ret;
        }
    }
}
