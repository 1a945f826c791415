/*
 * Implements the hash contract with MD5. Each ComputeHash or CreateHasher call replaces the held
 * provider, so GetComputedHash reports on whichever one was created last.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace Soltedex.Packet.Hash
{
    public class TMD5HashAlgorithm : THashAlgorithm
    {
        private MD5CryptoServiceProvider md5;

        public override byte[] ComputeHash(byte[] b)
        {
            md5 = new MD5CryptoServiceProvider();
            return md5.ComputeHash(b);
        }

        public override System.Security.Cryptography.CryptoStream  CreateHasher()
        {
            md5 = new MD5CryptoServiceProvider();
            return new CryptoStream(Stream.Null, md5, CryptoStreamMode.Write);
        }

        public override byte[] GetComputedHash()
        {
            return md5.Hash;
        }

        public override string Uri
        {
            // MD5 has no digest-method URI here, and FromUri recognises only SHA-1 and SHA-256.
            get { return null; }
        }
    }
}
