/*
 * Provides hybrid encryption parts. A random Rijndael secret key encrypts bulk data through a
 * CryptoStream, and that key is wrapped with an RSA public key by PKCS#1 key exchange and
 * unwrapped with the matching private key. Each key creates its own cipher, and the concrete
 * ciphers check the key's runtime type and throw ArgumentException on a mismatch.
 * TSecretKey.ParseKey reads the one-byte type tag and size that Marshal writes. RSA signing and
 * verification over a precomputed hash complete the set.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Soltedex.Packet;

namespace Soltedex.Packet.Cryptography {

/// <summary>
/// Written first by Marshal and read back by ParseKey to choose the key class.
/// </summary>
public enum SymmetricKeyTypes : byte {
	Rijndael = 1
}

public class TRijndaelSecretKey : TSecretKey {
	private int keySize;
	private byte[] key;

	/// <summary>
	/// ParseKey has already consumed the type tag; the next byte is the size in bytes, stored in
	/// bits, so 32 becomes 256. The key bytes are filled later by DecryptKey.
	/// </summary>
	public TRijndaelSecretKey(BinaryReader br) {
		this.keySize = br.ReadByte() * 8;
	}

	/// <summary>
	/// Size goes out in bytes, 256 bits as 32, which fits one byte for every Rijndael key size
	/// (128, 192, 256).
	/// </summary>
	public override void Marshal(BinaryWriter bw)
	{
		bw.Write((byte)SymmetricKeyTypes.Rijndael);
		bw.Write((byte)(this.keySize / 8));
	}

	/// <summary>
	/// keySize must be a size Rijndael accepts, or setting KeySize throws CryptographicException;
	/// the key bytes come from the platform generator.
	/// </summary>
	public TRijndaelSecretKey(int keySize) {
		this.keySize = keySize;

		RijndaelManaged algorithm = new RijndaelManaged();
		algorithm.KeySize = keySize;
		algorithm.GenerateKey();
		key = algorithm.Key;
	}

	/// <summary>
	/// Wraps the raw key bytes with the public key's cipher; the receiver calls DecryptKey with the
	/// matching private key to recover them.
	/// </summary>
	override public byte[] EncryptKey(TPublicKey pubKey) {
		TAsymmetricCipher cipher = pubKey.CreateCipher();
		return cipher.Encrypt(this.key, pubKey);
	}

	override public void DecryptKey(TPrivateKey priKey, byte[] encryptedKey) {
		TAsymmetricCipher cipher = priKey.CreateCipher();
		this.key = cipher.Decrypt(encryptedKey, priKey);
	}

	override public TSymmetricCipher CreateCipher() {
		return new TRijndaelCipher();
	}

	public byte[] Key {
		get { return key; }
	}

	public int KeySize {
		get { return keySize; }
	}
}


public class TRijndaelCipher : TSymmetricCipher {

	override public CryptoStream CreateEncryptor(Stream ostream, TSecretKey secretKey) {
		if (secretKey is TRijndaelSecretKey) {
			TRijndaelSecretKey rijndaelKey = (TRijndaelSecretKey)secretKey;

			RijndaelManaged algorithm = new RijndaelManaged();
			algorithm.KeySize = rijndaelKey.KeySize;
			algorithm.Key = rijndaelKey.Key;
			// Encryptor and decryptor build the IV the same way, a new array of the block length,
			// so both sides get the same IV without sending it.
			algorithm.IV = new byte[algorithm.IV.Length];

			ICryptoTransform transform = algorithm.CreateEncryptor();
			// The final padded block is written only when the CryptoStream is closed or
			// FlushFinalBlock is called.
			return new CryptoStream(ostream, transform, CryptoStreamMode.Write);
		} else
			throw new ArgumentException("Typ tajneho kluca musi byt TRijndaelSecretKey.");
	}

	override public CryptoStream CreateDecryptor(Stream istream, TSecretKey secretKey) {
		if (secretKey is TRijndaelSecretKey) {
			TRijndaelSecretKey rijndaelKey = (TRijndaelSecretKey)secretKey;

			RijndaelManaged algorithm = new RijndaelManaged();
			algorithm.KeySize = rijndaelKey.KeySize;
			algorithm.Key = rijndaelKey.Key;
			algorithm.IV = new byte[algorithm.IV.Length];

			ICryptoTransform transform = algorithm.CreateDecryptor();
			// In read mode, bytes are pulled from istream and decrypted as the caller reads.
			return new CryptoStream(istream, transform, CryptoStreamMode.Read);
		} else
			throw new ArgumentException("Typ tajneho kluca musi byt TRijndaelSecretKey.");
	}
}

public class TRSAPublicKey : TPublicKey {

	/// <summary>
	/// The public field and the Rsa property expose the same RSA instance.
	/// </summary>
	public System.Security.Cryptography.RSA rsa;

	public RSA Rsa {
		get { return rsa; }
	}

	public TRSAPublicKey(RSA rsa, string keyID) {
		this.rsa = rsa;
		this.keyID = keyID;
	}

	override public TAsymmetricCipher CreateCipher() {
		return new TRSACipher();
	}
}

public class TRSAPrivateKey : TPrivateKey {

	private RSA rsa;

	public RSA Rsa {
		get { return rsa; }
	}

	public TRSAPrivateKey(RSA rsa, string keyID) {
		this.rsa = rsa;
		this.keyID = keyID;
	}

	override public TAsymmetricCipher CreateCipher() {
		return new TRSACipher();
	}
}

public class TRSACipher : TAsymmetricCipher {

	override public byte[] Encrypt(byte[] plain, TPublicKey publicKey) {
		if (publicKey is TRSAPublicKey) {
			// PKCS#1 v1.5 key exchange limits the plaintext to the modulus length minus 11 bytes,
			// which a Rijndael key easily fits.
			RSAPKCS1KeyExchangeFormatter formatter = new RSAPKCS1KeyExchangeFormatter(((TRSAPublicKey)publicKey).Rsa);
			return formatter.CreateKeyExchange(plain);
		} else
			throw new ArgumentException("Typ verejneho kluca musi byt TRSAPublicKey.");
	}

	override public byte[] Decrypt(byte[] cipher, TPrivateKey privateKey) {
		if (privateKey is TRSAPrivateKey) {
			RSAPKCS1KeyExchangeDeformatter rsaDeformatter = new RSAPKCS1KeyExchangeDeformatter(((TRSAPrivateKey)privateKey).Rsa);
			return rsaDeformatter.DecryptKeyExchange(cipher);
		} else
			throw new ArgumentException("Typ sukromneho kluca musi byt TRSAPrivateKey.");
	}

	/// <summary>
	/// hash must already be computed with the algorithm named by hashAlg, such as "SHA1", or the
	/// signature will not verify.
	/// </summary>
	override public byte[] Sign(byte[] hash, string hashAlg, TPrivateKey privateKey) {
		if (privateKey is TRSAPrivateKey) {
			RSAPKCS1SignatureFormatter rsaFormatter = new RSAPKCS1SignatureFormatter(((TRSAPrivateKey)privateKey).Rsa);
			rsaFormatter.SetHashAlgorithm(hashAlg);
			return rsaFormatter.CreateSignature(hash);
		} else
			throw new ArgumentException("Typ sukromneho kluca musi byt TRSAPrivateKey.");
	}

	override public bool Verify(byte[] signature, byte[] hash, string hashAlg, TPublicKey publicKey) {
		if (publicKey is TRSAPublicKey) {
			RSAPKCS1SignatureDeformatter rsaDeformatter = new RSAPKCS1SignatureDeformatter(((TRSAPublicKey)publicKey).Rsa);
			rsaDeformatter.SetHashAlgorithm(hashAlg);
			// A mismatched signature yields false rather than an exception.
			return rsaDeformatter.VerifySignature(hash, signature);
		} else
			throw new ArgumentException("Typ verejneho kluca musi byt TRSAPublicKey.");
	}
}

public abstract class TPublicKey {

	/// <summary>
	/// Set by subclass constructors so the holder can tell which key pair a message refers to.
	/// </summary>
	protected string keyID;

	public string KeyID {
		get { return keyID; }
	}

	public abstract TAsymmetricCipher CreateCipher();
}

public abstract class TPrivateKey {

	protected string keyID;

	public string KeyID {
		get { return keyID; }
	}
	public abstract TAsymmetricCipher CreateCipher();
}

public abstract class TAsymmetricCipher {

	public abstract byte[] Encrypt(byte[] plain, TPublicKey publicKey);

	public abstract byte[] Decrypt(byte[] cipher, TPrivateKey privateKey);

	public abstract byte[] Sign(byte[] hash, string hashAlg, TPrivateKey privateKey);

	public abstract bool Verify(byte[] signature, byte[] hash, string hashAlg, TPublicKey publicKey);
}

public abstract class TSecretKey {

	public abstract byte[] EncryptKey(TPublicKey pubKey);
	public abstract void DecryptKey(TPrivateKey priKey, byte[] encryptedKey);

	public abstract TSymmetricCipher CreateCipher();

	public abstract void Marshal(BinaryWriter bw);

	/// <summary>
	/// Only the Rijndael tag reads further bytes; any other tag returns null after consuming just
	/// one byte.
	/// </summary>
	public static TSecretKey ParseKey(BinaryReader br) {
		SymmetricKeyTypes type = (SymmetricKeyTypes)br.ReadByte();
		switch (type) {
		case SymmetricKeyTypes.Rijndael:
			return new TRijndaelSecretKey(br);
		default:
			return null;
		}
	}
}

public abstract class TSymmetricCipher {
	public abstract CryptoStream CreateEncryptor(Stream ostream, TSecretKey secretKey);
	public abstract CryptoStream CreateDecryptor(Stream istream, TSecretKey secretKey);
}

}
