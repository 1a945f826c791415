using System;
using CERTENROLLLib;

namespace Soltedex
{
    public class CertificateServices : ICertificateServices 
    {

        /// <summary>
        /// Builds a PKCS#10 request for the current user with a new private key whose exportability
        /// and bit length come from the arguments, and returns it Base64-encoded.
        /// </summary>
        public string PKCS10Request(bool UserCertExportable, int UserCertKeySize, string DN)
        {
              CERTENROLLLib.CX500DistinguishedName objCertDN = new CX500DistinguishedNameClass();
              // Parses the DN string into an encoded X.500 name with no extra name flags.
              objCertDN.Encode(DN, X500NameFlags.XCN_CERT_NAME_STR_NONE);

              CX509CertificateRequestPkcs10 objPkcs10 = new CX509CertificateRequestPkcs10Class();
              // Initialize must come before setting Subject or PrivateKey properties, since it
              // creates the request's private key object.
              objPkcs10.Initialize(X509CertificateEnrollmentContext.ContextUser);
              objPkcs10.Subject = objCertDN;
             
              objPkcs10.PrivateKey.KeySpec = 
				    X509KeySpec.XCN_AT_KEYEXCHANGE; // 1 
	
              objPkcs10.PrivateKey.KeyUsage = 
				    X509PrivateKeyUsageFlags.XCN_NCRYPT_ALLOW_ALL_USAGES; // 16777215

              // Only when UserCertExportable is true can the key later be exported.
              objPkcs10.PrivateKey.ExportPolicy = UserCertExportable ?
				    X509PrivateKeyExportFlags.XCN_NCRYPT_ALLOW_EXPORT_FLAG : // 1
				    X509PrivateKeyExportFlags.XCN_NCRYPT_ALLOW_EXPORT_NONE;  // 0

              objPkcs10.PrivateKey.Length = UserCertKeySize;
              CX509ExtensionKeyUsage cku = new CX509ExtensionKeyUsageClass();
              // The key usage extension combines signing, non-repudiation and both encipherment
              // usages.
              cku.InitializeEncode(X509KeyUsageFlags.XCN_CERT_DIGITAL_SIGNATURE_KEY_USAGE | X509KeyUsageFlags.XCN_CERT_NON_REPUDIATION_KEY_USAGE | X509KeyUsageFlags.XCN_CERT_KEY_ENCIPHERMENT_KEY_USAGE | X509KeyUsageFlags.XCN_CERT_DATA_ENCIPHERMENT_KEY_USAGE);
              objPkcs10.X509Extensions.Add((CX509Extension)cku);

              objPkcs10.SmimeCapabilities = true;

              CX509Enrollment objEnroll = new CX509EnrollmentClass();
              objEnroll.InitializeFromRequest(objPkcs10);
              // CreateRequest generates the key pair and signs the request.
              return objEnroll.CreateRequest(EncodingType.XCN_CRYPT_STRING_BASE64);
        }

        public string PVCS7Install (string PKCS7B64) 
        {
                CX509Enrollment objEnroll = new CX509EnrollmentClass();
                objEnroll.Initialize(X509CertificateEnrollmentContext.ContextUser);
                // Installs the issued response in the user context, accepting untrusted
                // certificates and any string encoding, with a null password.
                objEnroll.InstallResponse(
                        InstallResponseRestrictionFlags.AllowUntrustedCertificate,
                        PKCS7B64,
                        EncodingType.XCN_CRYPT_STRING_ANY,
                        null);

                // Returns the input string unchanged.
                return PKCS7B64;
        }

    }
}
