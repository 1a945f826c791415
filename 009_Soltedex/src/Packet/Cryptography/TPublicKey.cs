using System.Security.Cryptography.X509Certificates;

namespace Soltedex.Packet.Cryptography
{
    public abstract class TPublicKey
    {
        protected string keyID;

        public abstract TAsymmetricCipher CreateCipher();

        public string KeyID
        {
            get { return keyID; }
        }
    }
}
