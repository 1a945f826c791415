using System.Security.Cryptography.X509Certificates;

namespace Soltedex.Packet.Cryptography
{
	/// <summary>
	/// Privatny kluc pre asymetricke sifry.
	/// </summary>

    public abstract class TPrivateKey
    {
        protected string keyID;

        public abstract TAsymmetricCipher CreateCipher();
        
        public string KeyID
        {
            get { return keyID; }
        }
    }
}
