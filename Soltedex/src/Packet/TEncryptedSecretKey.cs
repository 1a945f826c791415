/*
 * Represents one recipient's entry in an encrypted envelope. It holds the recipient key ID, the
 * secret key's own marshalled form, and the secret key bytes encrypted under that recipient's
 * public key, written with an Int16 length prefix.
 */
using System;
using System.IO;
using Soltedex.Packet.Cryptography;
using System.Security.Cryptography;

namespace Soltedex.Packet
{
    public class TEncryptedSecretKey
    {
        private string keyID;
        private byte[] encryptedKey;
        private TSecretKey secretKey;

        public TEncryptedSecretKey(BinaryReader br)
        {
            keyID = br.ReadString();
            secretKey = TSecretKey.ParseKey(br);

            Int16 enKeyLen = br.ReadInt16();
            // A negative Int16 is rejected, so a wrapped key holds at most 32767 bytes.
            if (enKeyLen < 0)
                throw new TMarshalSoltedexException("Invalid encrypted key length.");
            encryptedKey = br.ReadBytes(enKeyLen);
        }

        public void Marshal(BinaryWriter bw)
        {
            bw.Write(keyID);
            secretKey.Marshal(bw);
            bw.Write((Int16)encryptedKey.Length);
            bw.Write(encryptedKey);
        }

        public TEncryptedSecretKey(TSecretKey sk, TPublicKey pubKey)
        {
            keyID = pubKey.KeyID;
            secretKey = sk;

            encryptedKey = sk.EncryptKey(pubKey);
        }

        public string KeyID
        {
            get { return keyID; }
        }

        public TSecretKey Decrypt(TPrivateKey privateKey)
        {
            // Fills the held secret key from the encrypted bytes using the private key, and
            // returns that same object.
            secretKey.DecryptKey(privateKey, encryptedKey);
            return secretKey;
        }

    }
}
