/*
 * Bundles a public key and a private key that are set once in the constructor and only read
 * afterwards. Nothing here checks that the two halves belong together, so matching them is up to
 * the caller.
 */
using Soltedex.Packet;

namespace Soltedex.Packet.Cryptography
{
	/// <summary>
	/// Par asymetrickych klucov (verejny a privatny).
	/// </summary>
    public class TKeyPair
    {
        private TPublicKey public_key;
        private TPrivateKey private_key;

        public TKeyPair(TPublicKey publicKey, TPrivateKey privateKey)
        {
            public_key = publicKey;
            private_key = privateKey;
        }

        public TPrivateKey PrivateKey
        {
            get { return private_key; }
        }
        public TPublicKey PublicKey
        {
            get { return public_key; }
        }
    }
}
