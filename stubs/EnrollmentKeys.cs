// Shared by the stand-ins in CERTENROLLLib/ and XENROLLLib/ (compiled into each): the key and
// certificate store work that Windows' CertEnroll and xenroll leave to CryptoAPI, which does not
// exist here. It is done with BouncyCastle and Mono's stores for the current user: a request's new
// RSA key waits in a key container named from its public key; the install moves it to the
// container in which Mono's X509Store looks for the certificate's private key (the upper-case hex
// of the hash of the certificate's TBS part, hashed with the certificate's signature hash).
// Mono's key store keeps no export policy: a key read back from it can always be exported.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

internal static class EnrollmentKeys
{
    /// <summary>
    /// Makes a new RSA key of keySize bits, keeps it in the current user's key store until its
    /// certificate is installed, and returns a base64 PKCS#10 request for subject signed with it,
    /// asking for extensions.
    /// </summary>
    public static string CreateRequest(X509Name subject, int keySize, X509Extensions extensions)
    {
        if (keySize % 8 != 0) throw new ArgumentException("The key size must be whole bytes.");
        IAsymmetricCipherKeyPairGenerator generator = GeneratorUtilities.GetKeyPairGenerator("RSA");
        generator.Init(new KeyGenerationParameters(new SecureRandom(), keySize));
        AsymmetricCipherKeyPair pair;
        do pair = generator.GenerateKeyPair();
        while (!FullLength((RsaPrivateCrtKeyParameters)pair.Private));
        Persist(PendingName(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(pair.Public)),
            DotNetUtilities.ToRSAParameters((RsaPrivateCrtKeyParameters)pair.Private));

        DerSet attributes = new DerSet(new AttributePkcs(PkcsObjectIdentifiers.Pkcs9AtExtensionRequest, new DerSet(extensions)));
        Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(
            new Asn1SignatureFactory("SHA256WITHRSA", pair.Private), subject, pair.Public, attributes);
        return Convert.ToBase64String(request.GetEncoded());
    }

    /// <summary>
    /// Reads a certificate from base64 (DER, or the first of a PKCS#7 blob).
    /// </summary>
    public static X509Certificate Parse(string base64)
    {
        X509Certificate certificate = new X509CertificateParser().ReadCertificate(Convert.FromBase64String(base64));
        if (certificate == null) throw new ArgumentException("No certificate in the response.");
        return certificate;
    }

    /// <summary>
    /// Puts the certificate into the current user's My store with the waiting key that matches its
    /// public key; throws CryptographicException when no request made that key.
    /// </summary>
    public static X509Certificate Install(string base64)
    {
        X509Certificate certificate = Parse(base64);
        RSACryptoServiceProvider pending = new RSACryptoServiceProvider(new CspParameters
        {
            KeyContainerName = PendingName(certificate.CertificateStructure.SubjectPublicKeyInfo),
            Flags = CspProviderFlags.UseExistingKey
        });
        string digest = certificate.SigAlgName.Substring(0, certificate.SigAlgName.IndexOf("WITH", StringComparison.OrdinalIgnoreCase));
        Persist(Hex(DigestUtilities.CalculateDigest(digest, certificate.GetTbsCertificate())), pending.ExportParameters(true));

        X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadWrite);
        store.Add(new X509Certificate2(certificate.GetEncoded()));
        store.Close();

        // The key now lives with its certificate.
        pending.PersistKeyInCsp = false;
        pending.Clear();
        return certificate;
    }

    // Mono hands a stored key to BoringSSL as DER with each part zero-padded to its full size,
    // and BoringSSL refuses a part padded so (its certificate then shows no private key): a key
    // with a part shorter than its size is made again. Such a key comes soon only for key sizes
    // in whole bytes.
    static bool FullLength(RsaPrivateCrtKeyParameters key)
    {
        return Bytes(key.Exponent) == Bytes(key.Modulus) && Bytes(key.DP) == Bytes(key.P)
            && Bytes(key.DQ) == Bytes(key.Q) && Bytes(key.QInv) == Bytes(key.P);
    }

    static int Bytes(BigInteger value)
    {
        return (value.BitLength + 7) / 8;
    }

    static string PendingName(SubjectPublicKeyInfo publicKey)
    {
        return "REQUEST-" + Hex(DigestUtilities.CalculateDigest("SHA-1", publicKey.GetDerEncoded()));
    }

    static string Hex(byte[] bytes)
    {
        return BitConverter.ToString(bytes).Replace("-", "");
    }

    static void Persist(string container, RSAParameters key)
    {
        RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = container });
        rsa.ImportParameters(key);
        // Mono writes the key to its store when this is set, so it comes after the import.
        rsa.PersistKeyInCsp = true;
    }
}
