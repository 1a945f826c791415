/*
 * Defines the envelope for symmetric-encrypted TData. It holds a count byte, one wrapped copy of
 * the secret key per recipient, and a cipher stream. The cipher stream carries 16 random salt
 * bytes, a 16-bit checksum of the salt and the marshalled inner data. Built from data, it encrypts
 * on Marshal. Parsed from a reader, it keeps the remaining stream, so a caller first unwraps the
 * secret key with DecryptSecretKey and then calls Decrypt once.
 */
using System;
using System.Text;
using System.IO;
using Soltedex.Packet.Cryptography;
using System.Security.Cryptography;

namespace Soltedex.Packet
{
    public class TEncryptedData : TData
    {
        private TEncryptedSecretKey[] encryptedSecretKeys;
        private Stream istream;
        private TData data;
        private TSecretKey secKey;

        public TEncryptedData(BinaryReader br)
        {
            // The count is a single byte, so it ranges from 0 to 255.
            byte keyCount = br.ReadByte();
            encryptedSecretKeys = new TEncryptedSecretKey[keyCount];
            for (int i = 0; i < keyCount; i++)
            {
                encryptedSecretKeys[i] = new TEncryptedSecretKey(br);
            }

            // The ciphertext is not read here. The rest of the base stream is kept for Decrypt.
            istream = br.BaseStream;
        }

        public override void Marshal(BinaryWriter bw)
        {
            if (data == null) throw new ArgumentNullException("No data to marshal.");
            bw.Write((byte)DataTypes.EncryptedData);
            bw.Write((byte)encryptedSecretKeys.Length);
            foreach (TEncryptedSecretKey key in encryptedSecretKeys)
            {
                key.Marshal(bw);
            }

            TSymmetricCipher cipher = secKey.CreateCipher();
            CryptoStream cstream = cipher.CreateEncryptor(bw.BaseStream, secKey);
            BinaryWriter bw2 = new BinaryWriter(cstream);

            // A new random salt starts every ciphertext. Its checksum after it gives Decrypt a
            // check on the first decrypted bytes before the inner data is parsed.
            byte[] salt = new byte[16];
            RandomNumberGenerator rand = RandomNumberGenerator.Create();
            rand.GetBytes(salt); //napln salt nahodnymi hodnotami
            bw2.Write(salt);

            TChecksum check = new TChecksum();
            check.Update(salt);
            // The sum of 16 bytes is at most 16 × 255 = 4080, so it always fits a ushort and %
            // 65536 leaves it unchanged.
            bw2.Write((ushort)(check.Value % 65536));

            data.Marshal(bw2);
            // FlushFinalBlock writes the last padded block. Without it, the tail of the inner data
            // would be lost.
            cstream.FlushFinalBlock();
        }

        public TEncryptedData(TData data, Cryptography.TSecretKey secKey, Cryptography.TPublicKey[] publicKeys)
        {
            // Each public key gets its own wrapped copy of the same secret key, in key order.
            encryptedSecretKeys = new TEncryptedSecretKey[publicKeys.Length];
            for (int i = 0; i < publicKeys.Length; i++)
            {
                encryptedSecretKeys[i] = new TEncryptedSecretKey(secKey, publicKeys[i]);
            }
            this.data = data;
            this.secKey = secKey;
        }



        public Cryptography.TSecretKey DecryptSecretKey(Cryptography.TPrivateKey privateKey)
        {
            foreach (TEncryptedSecretKey key in encryptedSecretKeys)
            {
                // Matching uses the key ID only, and the first match wins. Null is returned when
                // no entry matches.
                if (key.KeyID == privateKey.KeyID)
                    return key.Decrypt(privateKey);
            }
            return null;
        }

        public TData Decrypt(Cryptography.TSecretKey secretKey)
        {
            if (istream == null) throw new ArgumentNullException("No data stream.");
            TSymmetricCipher cipher = secretKey.CreateCipher();
            CryptoStream cstream = cipher.CreateDecryptor(istream, secretKey);
            BinaryReader br = new BinaryReader(cstream);
            // Cleared once the decryptor owns the stream, so a second Decrypt on the same parsed
            // envelope throws.
            istream = null;


            byte[] salt = br.ReadBytes(16);
            ushort checkSum = br.ReadUInt16();

            TChecksum check = new TChecksum();
            check.Update(salt);
            // A mismatch means the decrypted salt and its checksum disagree, and the inner data is
            // then not parsed.
            if (checkSum != check.Value % 65536)
            {
                throw new TMarshalSoltedexException("Nespravny checksum.");
            }

            return TData.ParseData(br);
        }

        /// <summary>
        /// The IDs come out in the order of the wrapped keys, so a caller can choose a private key
        /// before calling DecryptSecretKey.
        /// </summary>
        public string[] GetKeyIDs()
        {
            string[] ret = new string[encryptedSecretKeys.Length];
            for (int i = 0; i < encryptedSecretKeys.Length; i++)
            {
                ret[i] = encryptedSecretKeys[i].KeyID;
            }
            return ret;
        }
    }
}
