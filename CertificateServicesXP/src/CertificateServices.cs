/*
 * Builds a base64 PKCS#10 certificate request with XEnroll, generating an RSA exchange key pair,
 * and installs the PKCS#7 response that comes back. Each call uses its own CEnrollClass, so no
 * state is shared between calls.
 */
using System;
using XENROLLLib;

namespace Soltedex
{
    public class CertificateServices : ICertificateServices
    {
        private const int ProvRsaFull = 1;
        private const int CryptExportableFlag = 1;
        private const int ExchangeKeyDefault = 0;
        private const int KeySpecKeyExchange = 1;
        private const string RequestUsageOid = "1.3.6.1.5.5.7.3.4";

        #region ICertificateServices Members

        public string PKCS10Request(bool UserCertExportable, int UserCertKeySize, string DN)
        {
            XENROLLLib.CEnrollClass enroll = new XENROLLLib.CEnrollClass();

            enroll.ProviderName = "Microsoft Enhanced Cryptographic Provider v1.0";
            enroll.ProviderType = ProvRsaFull;
            // The key size sits in the upper 16 bits, leaving the low bits free for flags; for
            // example, 2048 << 16 = 0x08000000.
            enroll.GenKeyFlags = UserCertKeySize << 16;

            // Exportability is forced on Win9x and on NT before version 5, whatever the caller
            // asks.
            if ((Environment.OSVersion.Platform == PlatformID.Win32Windows) || ((Environment.OSVersion.Platform == PlatformID.Win32NT) && (Environment.OSVersion.Version.Major < 5)) || UserCertExportable)
            {
                enroll.GenKeyFlags |= CryptExportableFlag; // set exportable
            }

            enroll.LimitExchangeKeyToEncipherment = ExchangeKeyDefault;
            enroll.KeySpec = KeySpecKeyExchange;

            // A null request comes back as an empty string.
            return enroll.createPKCS10(DN, RequestUsageOid) ?? "";
        }

        public string PVCS7Install(string PKCS7B64)
        {
            XENROLLLib.CEnrollClass enroll = new XENROLLLib.CEnrollClass();
            enroll.acceptPKCS7(PKCS7B64);
            return enroll.getCertFromPKCS7(PKCS7B64);
        }

        #endregion
    }
}
