/*
 * Declares two string-returning calls: key options with a DN, or one string.
 */
namespace Soltedex
{
    public interface ICertificateServices
    {
        string PKCS10Request(bool UserCertExportable, int UserCertKeySize, string DN);
        string PVCS7Install(string PKCS7B64);
    }
}
