/*
 * Serves as the factory and shared contract for the hash wrappers. CreateHashAlgorithm maps an
 * enum value to a concrete subclass, and FromUri maps a digest-method URI back to the enum, so a
 * digest can round-trip through XML by its Uri. Each subclass hashes in one shot with ComputeHash,
 * or in streaming form with CreateHasher followed by GetComputedHash.
 */
using System;
using System.Security.Cryptography;
namespace Soltedex.Packet.Hash
{
    public abstract class THashAlgorithm
    {
        public static THashAlgorithm CreateHashAlgorithm(HashAlgorithms hashAlgorithm)
        {
            switch (hashAlgorithm)
            {
                case HashAlgorithms.SHA1:
                    return new TSHA1HashAlgorithm();
                case HashAlgorithms.SHA256:
                    return new TSHA256HashAlgorithm();
                case HashAlgorithms.MD5:
                    return new TMD5HashAlgorithm();
                default:
                    return null;
            }
        }

        public abstract byte[] ComputeHash(byte[] b);
        public abstract CryptoStream CreateHasher();
        /// <summary>
        /// Returns the result of the stream last made by CreateHasher, and only after that stream
        /// has had FlushFinalBlock called.
        /// </summary>
        public abstract byte[] GetComputedHash();

        public abstract string Uri { get; }

        public static HashAlgorithms FromUri(string uri)
        {
            // Only the SHA-1 and SHA-256 URIs are recognised, and any other string throws.
            if (uri.Equals("http://www.w3.org/2000/09/xmldsig#sha1"))
                return HashAlgorithms.SHA1;
            else if (uri.Equals("http://www.w3.org/2001/04/xmlenc#sha256"))
                return HashAlgorithms.SHA256;
            else throw new TSoltedexException("Unsupported Digest Method");
        }
    }
}
