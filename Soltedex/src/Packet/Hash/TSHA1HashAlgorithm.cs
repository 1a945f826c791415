/*
 * Implements the hash contract with SHA-1. It keeps the last SHA1Managed it created in a field, so
 * a streaming hash started by CreateHasher can be read back by GetComputedHash.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace Soltedex.Packet.Hash
{
    public class TSHA1HashAlgorithm : THashAlgorithm
    {
        private SHA1Managed sha1; 

        public override byte[] ComputeHash(byte[] b)
        {
            sha1 = new SHA1Managed();
            return sha1.ComputeHash(b);
        }

        public override System.Security.Cryptography.CryptoStream CreateHasher()
        {
            sha1 = new SHA1Managed();
            // Writes pass through the hash transform into Stream.Null, so only the digest is kept,
            // and it exists only once FlushFinalBlock runs.
            return new CryptoStream(Stream.Null, sha1, CryptoStreamMode.Write);
        }

        public override byte[] GetComputedHash()
        {
            return sha1.Hash;
        }

        public override string Uri
        {
            get { return "http://www.w3.org/2000/09/xmldsig#sha1"; }
        }

    }
}
