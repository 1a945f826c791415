// Stand-in for the Windows CertEnroll COM interop (CERTENROLLLib), which does not exist here: only
// the objects and members that the W7 certificate services (011) use. As with the COM interop,
// callers create an XxxClass and hold it as Xxx. The key, the PKCS#10 request and the install are
// done by ../EnrollmentKeys.cs with BouncyCastle and Mono's stores for the current user.
using System;
using System.Collections.Generic;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.Smime;
using Org.BouncyCastle.Asn1.X509;

namespace CERTENROLLLib
{
    public enum X500NameFlags { XCN_CERT_NAME_STR_NONE }

    public enum X509CertificateEnrollmentContext { ContextUser }

    public enum X509KeySpec { XCN_AT_KEYEXCHANGE = 1 }

    public enum X509PrivateKeyUsageFlags { XCN_NCRYPT_ALLOW_ALL_USAGES = 16777215 }

    public enum X509PrivateKeyExportFlags { XCN_NCRYPT_ALLOW_EXPORT_NONE = 0, XCN_NCRYPT_ALLOW_EXPORT_FLAG = 1 }

    /// <summary>
    /// The bits of the X.509 key usage extension.
    /// </summary>
    [Flags]
    public enum X509KeyUsageFlags
    {
        XCN_CERT_DATA_ENCIPHERMENT_KEY_USAGE = 0x10,
        XCN_CERT_KEY_ENCIPHERMENT_KEY_USAGE = 0x20,
        XCN_CERT_NON_REPUDIATION_KEY_USAGE = 0x40,
        XCN_CERT_DIGITAL_SIGNATURE_KEY_USAGE = 0x80
    }

    public enum EncodingType { XCN_CRYPT_STRING_BASE64, XCN_CRYPT_STRING_ANY }

    public enum InstallResponseRestrictionFlags { AllowUntrustedCertificate }

    public class CX500DistinguishedName
    {
        internal X509Name Name;

        /// <summary>
        /// Reads an X.500 string such as CN="name", O="org" (quotes around a value are not part of
        /// it); throws ArgumentException when strName is not one.
        /// </summary>
        public void Encode(string strName, X500NameFlags NameFlags)
        {
            Name = new X509Name(strName);
        }
    }

    public class CX500DistinguishedNameClass : CX500DistinguishedName { }

    /// <summary>
    /// The key that the request makes: its length in bits is used. Mono's key store keeps neither
    /// a key's spec, its allowed usages nor its export policy, so those are only held here.
    /// </summary>
    public class CX509PrivateKey
    {
        public X509KeySpec KeySpec { get; set; }
        public X509PrivateKeyUsageFlags KeyUsage { get; set; }
        public X509PrivateKeyExportFlags ExportPolicy { get; set; }
        public int Length { get; set; }
    }

    public class CX509Extension
    {
        internal DerObjectIdentifier Oid;
        internal bool Critical;
        internal Asn1Encodable Value;
    }

    public class CX509ExtensionKeyUsage : CX509Extension
    {
        public void InitializeEncode(X509KeyUsageFlags UsageFlags)
        {
            Oid = X509Extensions.KeyUsage;
            Critical = true;
            Value = new KeyUsage((int)UsageFlags);
        }
    }

    public class CX509ExtensionKeyUsageClass : CX509ExtensionKeyUsage { }

    public class CX509Extensions
    {
        internal readonly List<CX509Extension> Items = new List<CX509Extension>();

        public void Add(CX509Extension pVal)
        {
            Items.Add(pVal);
        }
    }

    public class CX509CertificateRequestPkcs10
    {
        public CX500DistinguishedName Subject { get; set; }
        public CX509PrivateKey PrivateKey { get; private set; }
        public CX509Extensions X509Extensions { get; private set; }
        public bool SmimeCapabilities { get; set; }

        /// <summary>
        /// Starts a new request; the user context is the only one here.
        /// </summary>
        public void Initialize(X509CertificateEnrollmentContext Context)
        {
            PrivateKey = new CX509PrivateKey();
            X509Extensions = new CX509Extensions();
        }
    }

    public class CX509CertificateRequestPkcs10Class : CX509CertificateRequestPkcs10 { }

    public class CX509Enrollment
    {
        CX509CertificateRequestPkcs10 request;

        /// <summary>
        /// Readies an install into the current user's store; the user context is the only one
        /// here.
        /// </summary>
        public void Initialize(X509CertificateEnrollmentContext Context) { }

        public void InitializeFromRequest(CX509CertificateRequestPkcs10 pRequest)
        {
            request = pRequest;
        }

        /// <summary>
        /// Makes the request's key in the current user's key store and returns the PKCS#10
        /// request, base64.
        /// </summary>
        public string CreateRequest(EncodingType Encoding)
        {
            X509ExtensionsGenerator extensions = new X509ExtensionsGenerator();
            foreach (CX509Extension extension in request.X509Extensions.Items)
                extensions.AddExtension(extension.Oid, extension.Critical, extension.Value);
            if (request.SmimeCapabilities)
            {
                // The content ciphers this runtime has, strongest first.
                SmimeCapabilityVector ciphers = new SmimeCapabilityVector();
                ciphers.AddCapability(SmimeCapabilities.Aes256Cbc);
                ciphers.AddCapability(SmimeCapabilities.Aes128Cbc);
                ciphers.AddCapability(SmimeCapabilities.DesEde3Cbc);
                extensions.AddExtension(PkcsObjectIdentifiers.Pkcs9AtSmimeCapabilities, false, new DerSequence(ciphers.ToAsn1EncodableVector()));
            }
            return EnrollmentKeys.CreateRequest(request.Subject.Name, request.PrivateKey.Length, extensions.Generate());
        }

        /// <summary>
        /// Installs the issued certificate (base64) into the current user's My store with the key
        /// that its request made. No chain is checked, so an untrusted issuer is accepted.
        /// </summary>
        public void InstallResponse(InstallResponseRestrictionFlags Restrictions, string strResponse, EncodingType Encoding, string strPassword)
        {
            EnrollmentKeys.Install(strResponse);
        }
    }

    public class CX509EnrollmentClass : CX509Enrollment { }
}
