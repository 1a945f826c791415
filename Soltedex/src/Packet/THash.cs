/*
 * Pairs a digest with the algorithm that made it, and builds one from bytes, a stream or a TData.
 * Streams go through CreateHasher and GetComputedHash. XML data is hashed as the bytes
 * XmlDocument.Save writes, and binary data by reading its stream and then rewinding it. In XML, a
 * digest is stored as base64 text with an algorithm URI attribute, which FromXml reads back.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Soltedex.Packet.Hash;
using System.Xml;

namespace Soltedex.Packet
{
    public enum HashAlgorithms {MD5, SHA1, SHA256}

	public class THash
	{
		private HashAlgorithms hashAlg;
		private byte[] hash;

        public byte[] Hash
        {
            get { return hash; }
        }
        public HashAlgorithms Algorithm
        {
            get { return hashAlg; }
        }

        public THash(byte[] hash, HashAlgorithms halg)
        {
            this.hash = hash;
            this.hashAlg = halg;
        }

        public static THash Create(byte[] data, HashAlgorithms halg)
        {
            THashAlgorithm hashal = THashAlgorithm.CreateHashAlgorithm(halg);
            return new THash(hashal.ComputeHash(data), halg);
        }

        public static THash Create(TData data, HashAlgorithms halg)
        {
            // Only TXmlData and TBinaryData can be hashed. Other TData types fall through to the
            // exception at the end.
            if (data is TXmlData)
            {
                THashAlgorithm hashal = THashAlgorithm.CreateHashAlgorithm(halg);
                CryptoStream cs = hashal.CreateHasher();

                ((TXmlData)data).Data.Save(cs);
                // The hash is finalised here and cannot be read before this call.
                cs.FlushFinalBlock();

                return new THash(hashal.GetComputedHash(), halg);
            }
            else if (data is TBinaryData)
            {
                Stream s = ((TBinaryData)data).Stream;
                if (!s.CanSeek)
                    throw new ArgumentException("Underlying stream must be seekable.");

                // The position is saved and restored so the same stream can still be marshalled
                // after hashing. This is why the stream must be seekable.
                long position = s.Position;
                THash ret = Create(s, halg);
                s.Position = position;

                return ret;
            }
            throw new ArgumentException("Data must be one of TXmlData/TBinaryData.");
        }

        public static THash FromXml(XmlNode elem)
        {
            // When there is no algorithm attribute, the digest is taken to be SHA-1.
            HashAlgorithms hal = HashAlgorithms.SHA1; //default method je SHA1
            if (elem.SelectSingleNode("@algorithm") != null)
                hal = THashAlgorithm.FromUri(elem.SelectSingleNode("@algorithm").Value);

            return new THash(Convert.FromBase64String(elem.InnerText), hal);
        }

        public static THash Create(Stream data, HashAlgorithms halg)
        {
            THashAlgorithm hashal = THashAlgorithm.CreateHashAlgorithm(halg);
            CryptoStream cs = hashal.CreateHasher();

            PacketHelper.CopyStream(data, cs);
            cs.FlushFinalBlock();

            return new THash(hashal.GetComputedHash(), halg);
        }

        public bool Compare(THash h)
        {
            // Digests from different algorithms never compare equal, even when their bytes match.
            if (this.hashAlg != h.hashAlg)
                return false;
            return PacketHelper.Compare(this.hash, h.hash);
        }

        public XmlElement AddToXml(XmlDocument xml, string element)
        {
            return AddToXml(xml, xml.DocumentElement, element);
        }
        public XmlElement AddToXml(XmlDocument xml, XmlElement where, string element)
        {
            // The attribute is passed as name=value text, which XmlHelper splits at the first '='.
            return XmlHelper.AddElement(xml, where, element, Convert.ToBase64String(Hash),
                "algorithm=" + THashAlgorithm.CreateHashAlgorithm(hashAlg).Uri, "encoding=base64");
        }
    }
}
