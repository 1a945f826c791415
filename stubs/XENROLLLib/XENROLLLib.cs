// Stand-in for the Windows xenroll COM interop (XENROLLLib), which does not exist here: only the
// members of CEnrollClass that the XP certificate services (012) use. The key, the PKCS#10 request
// and the install are done by ../EnrollmentKeys.cs with BouncyCastle and Mono's stores for the
// current user.
using System;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;

namespace XENROLLLib
{
    public class CEnrollClass
    {
        /// <summary>
        /// The provider is Mono's one key store, whatever is named here.
        /// </summary>
        public string ProviderName { get; set; }
        public int ProviderType { get; set; }
        /// <summary>
        /// Key size in bits in the upper 16 bits; the low bit asks for an exportable key, which
        /// Mono's key store cannot refuse to export.
        /// </summary>
        public int GenKeyFlags { get; set; }
        /// <summary>
        /// Non-zero keeps the key to encipherment; zero lets it sign too.
        /// </summary>
        public int LimitExchangeKeyToEncipherment { get; set; }
        public int KeySpec { get; set; }

        /// <summary>
        /// Makes a new key in the current user's key store and returns a base64 PKCS#10 request
        /// for the X.500 string DNName (throws ArgumentException when it is not one, before any key
        /// is made), asking for the extended key usage Usage.
        /// </summary>
        public string createPKCS10(string DNName, string Usage)
        {
            X509Name subject = new X509Name(DNName);
            X509ExtensionsGenerator extensions = new X509ExtensionsGenerator();
            int usage = KeyUsage.KeyEncipherment | KeyUsage.DataEncipherment;
            if (LimitExchangeKeyToEncipherment == 0) usage |= KeyUsage.DigitalSignature | KeyUsage.NonRepudiation;
            extensions.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(usage));
            extensions.AddExtension(X509Extensions.ExtendedKeyUsage, false, new ExtendedKeyUsage(new[] { new DerObjectIdentifier(Usage) }));
            return EnrollmentKeys.CreateRequest(subject, (GenKeyFlags >> 16) & 0xFFFF, extensions.Generate());
        }

        /// <summary>
        /// Installs the issued certificate (base64 DER or PKCS#7) into the current user's My store
        /// with the key that its request made.
        /// </summary>
        public void acceptPKCS7(string PKCS7)
        {
            EnrollmentKeys.Install(PKCS7);
        }

        /// <summary>
        /// Returns the certificate in PKCS7 as base64 DER.
        /// </summary>
        public string getCertFromPKCS7(string wszPKCS7)
        {
            return Convert.ToBase64String(EnrollmentKeys.Parse(wszPKCS7).GetEncoded());
        }
    }
}
