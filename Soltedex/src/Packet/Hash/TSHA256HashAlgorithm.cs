/*
 * Computes SHA-256 hashes in one call or through a stream. CreateHasher and ComputeHash each
 * replace the shared hasher that GetComputedHash reads, so the hash it gives comes from the latest
 * call, and from a stream only once that stream is finalized.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace Soltedex.Packet.Hash
{
    public class TSHA256HashAlgorithm : THashAlgorithm
    {
        private SHA256Managed sha256; 

        public override byte[] ComputeHash(byte[] b)
        {
            sha256 = new SHA256Managed();
            return sha256.ComputeHash(b);
        }

        public override System.Security.Cryptography.CryptoStream CreateHasher()
        {
            sha256 = new SHA256Managed();
            return new CryptoStream(Stream.Null, sha256, CryptoStreamMode.Write);
        }

        public override byte[] GetComputedHash()
        {
            return sha256.Hash;
        }

        public override string Uri
        {
            get { return "http://www.w3.org/2001/04/xmlenc#sha256"; }
        }

    }
}
