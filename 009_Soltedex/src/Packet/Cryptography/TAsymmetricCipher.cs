namespace Soltedex.Packet.Cryptography
{
	/// <summary>
	/// Zabezpecuje inicializaciu/sifrovanie/desifrovanie/podpisanie/overovanie dat asymetrickou metodou.
	/// </summary>
    public abstract class TAsymmetricCipher
    {
        public abstract byte[] Encrypt(byte[] plain, TPublicKey publicKey);
        public abstract byte[] Decrypt(byte[] cipher, TPrivateKey privateKey);

        public abstract byte[] Sign(byte[] hash, string hashAlg, TPrivateKey privateKey);
        public abstract bool Verify(byte[] signature, byte[] hash, string hashAlg, TPublicKey publicKey);
    }
}
