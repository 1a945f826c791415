/*
 * Loads each certificate-service assembly by reflection and tests it through ICertificateServices.
 * A PKCS#10 request made from a subject with quoted values must verify against its own key and
 * carry the asked key size and key usage bits. A certificate is then issued for it by a throwaway
 * CA made in the test. That certificate must install into the current user's My store with a
 * private key that both signs and decrypts. The finally block takes the certificate and its key
 * container out again, and a second theory checks that a malformed subject throws
 * ArgumentException.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Soltedex;
using Xunit;

namespace FendeTra.Tests
{
    public class CertificateServicesTests
    {
        // Loaded the way TCertModule.CreateCertificateServices does it.
        static ICertificateServices Load(string dllname)
        {
            // BaseDirectory is the test output folder, so both assemblies must be there. The type
            // is looked up by its full name, and Activator throws if GetType finds nothing.
            Assembly servicesAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dllname));
            return (ICertificateServices)Activator.CreateInstance(servicesAssembly.GetType("Soltedex.CertificateServices"));
        }

        [Theory]
        [InlineData("FendeTraCertificateServicesW7.dll")]
        [InlineData("FendeTraCertificateServicesXP.dll")]
        public void RequestedCertificateInstallsWithAKeyThatSignsAndDecrypts(string dllname)
        {
            ICertificateServices cs = Load(dllname);
            // The values are quoted, so the comma inside the organisation stays part of that
            // value. The expected subject below shows it re-escaped as a backslash-comma and keeps
            // the accented letter.
            Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(Convert.FromBase64String(
                cs.PKCS10Request(true, 2048, "CN=\"Jan Novák\", O=\"Firma, s.r.o.\", L=\"Bratislava\", C=\"SK\"")));
            CertificationRequestInfo info = request.GetCertificationRequestInfo();
            // Verify checks the request's signature with the public key inside it, which shows
            // that the request was signed by the key that was just made.
            Assert.True(request.Verify());
            Assert.Equal("CN=Jan Novák,O=Firma\\, s.r.o.,L=Bratislava,C=SK", info.Subject.ToString());
            Assert.Equal(2048, ((RsaKeyParameters)request.GetPublicKey()).Modulus.BitLength);
            // All four bits are expected, so the key is requested for signing as well as for
            // encipherment.
            Assert.Equal(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation | KeyUsage.KeyEncipherment | KeyUsage.DataEncipherment,
                KeyUsage.GetInstance(request.GetRequestedExtensions().GetExtensionParsedValue(X509Extensions.KeyUsage)).IntValue);

            // The issuer key is made here only to sign the certificate; the install cares about
            // the subject key taken from the request.
            IAsymmetricCipherKeyPairGenerator generator = GeneratorUtilities.GetKeyPairGenerator("RSA");
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            X509V3CertificateGenerator issuer = new X509V3CertificateGenerator();
            issuer.SetSerialNumber(new BigInteger(64, new SecureRandom()));
            issuer.SetIssuerDN(new X509Name("CN=SOLTEDEX-III Test CA"));
            issuer.SetSubjectDN(info.Subject);
            // Starting validity a minute back keeps the certificate valid right away even if the
            // clocks differ a little.
            issuer.SetNotBefore(DateTime.UtcNow.AddMinutes(-1));
            issuer.SetNotAfter(DateTime.UtcNow.AddDays(1));
            issuer.SetPublicKey(request.GetPublicKey());
            Org.BouncyCastle.X509.X509Certificate issued = issuer.Generate(new Asn1SignatureFactory("SHA256WITHRSA", generator.GenerateKeyPair().Private));
            // The thumbprint is taken before the install so that both the store lookup and the
            // cleanup can find the certificate by it.
            string thumbprint = new X509Certificate2(issued.GetEncoded()).Thumbprint;

            try
            {
                // PVCS7Install must hand back in base64 exactly the DER it was given.
                Assert.Equal(issued.GetEncoded(), Convert.FromBase64String(cs.PVCS7Install(Convert.ToBase64String(issued.GetEncoded()))));

                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                // Single fails both when nothing was installed and when the certificate appears
                // twice.
                X509Certificate2 cert = (X509Certificate2)Assert.Single(store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false));
                Assert.True(cert.HasPrivateKey);
                RSA key = (RSA)cert.PrivateKey, publicKey = (RSA)cert.PublicKey.Key;
                // Signing with the private key and verifying with the public one, then a
                // key-exchange round trip, shows that the installed key does both jobs its key
                // usage asked for.
                byte[] hash = SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes("signed data"));
                RSAPKCS1SignatureFormatter signer = new RSAPKCS1SignatureFormatter(key);
                signer.SetHashAlgorithm("SHA1");
                RSAPKCS1SignatureDeformatter verifier = new RSAPKCS1SignatureDeformatter(publicKey);
                verifier.SetHashAlgorithm("SHA1");
                Assert.True(verifier.VerifySignature(hash, signer.CreateSignature(hash)));
                byte[] secret = { 1, 2, 3, 4 };
                Assert.Equal(secret, new RSAPKCS1KeyExchangeDeformatter(key).DecryptKeyExchange(new RSAPKCS1KeyExchangeFormatter(publicKey).CreateKeyExchange(secret)));
            }
            finally
            {
                // Runs whether or not the asserts passed, so no test certificate stays in the
                // user's store.
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);
                store.RemoveRange(store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false));
                store.Close();
                // Mono keeps the key in a container named from the hash of the certificate's TBS part.
                RSACryptoServiceProvider stored = new RSACryptoServiceProvider(new CspParameters
                {
                    KeyContainerName = BitConverter.ToString(DigestUtilities.CalculateDigest("SHA-256", issued.GetTbsCertificate())).Replace("-", "")
                });
                // With PersistKeyInCsp false, Clear deletes the container instead of only
                // releasing the handle.
                stored.PersistKeyInCsp = false;
                stored.Clear();
            }
        }

        [Theory]
        [InlineData("FendeTraCertificateServicesW7.dll")]
        [InlineData("FendeTraCertificateServicesXP.dll")]
        public void ABadSubjectNameThrowsFromTheRequest(string dllname)
        {
            // The second attribute has nothing before its "=", so the name parser must reject the
            // whole subject.
            Assert.ThrowsAny<ArgumentException>(() => Load(dllname).PKCS10Request(true, 2048, "CN=\"Jan Novák\", =\"Firma\""));
        }
    }
}
