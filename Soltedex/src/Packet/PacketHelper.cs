/*
 * Provides static entry points over the data classes. Encrypt creates one symmetric key and lets
 * TEncryptedData wrap it for each recipient. Sign makes one signature per private key over a
 * single hash that the caller computed. Decrypt reverses encryption for one private key. The byte
 * comparison and the stream copy are shared by the hash and data classes.
 */
using System.IO;
using Soltedex.Packet.Cryptography;
using Soltedex.Packet.Compression;
using Soltedex.Packet.Hash;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace Soltedex.Packet
{
    public class PacketHelper
    {
        public static TEncryptedData Encrypt(TData data, TPublicKey[] keys)
        {
            // Each call gets its own secret key. The public keys only wrap this key and do not
            // encrypt the data itself.
            TSecretKey sk = new TRijndaelSecretKey(128);
            return new TEncryptedData(data, sk, keys);
        }

        public static TEncryptedData Encrypt(TData data, TPublicKey key)
        {
            return Encrypt(data, new TPublicKey[] { key });
        }

        public static TSignedData Sign(TData data, THash hash, TPrivateKey[] keys)
        {
            // Every signature covers the same caller-supplied hash, and they are stored in the
            // order of keys.
            TSignature[] signatures = new TSignature[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                signatures[i] = new TSignature(hash, keys[i]);
            }
            return new TSignedData(data, signatures);
        }
        public static TSignedData Sign(TData data, THash hash, TPrivateKey key)
        {

            return Sign(data, hash, new TPrivateKey[] { key });
        }

        public static TData Decrypt(TEncryptedData data, TPrivateKey key)
        {
            // Returns null when no wrapped key carries this private key's ID, and the Decrypt call
            // then has no key to build a cipher from.
            TSecretKey sk = data.DecryptSecretKey(key);
            return data.Decrypt(sk);
        }


        /// <summary>
        /// Porovna dve polia - vrati true, ak sa itemi oboch poli rovnaju
        /// </summary>
        /// <param name="arr1">prve pole</param>
        /// <param name="arr2">druhe pole</param>
        /// <returns>true, ak sa itemi oboch poli rovnaju</returns>
        public static bool Compare(byte[] arr1, byte[] arr2)
        {
            // Arrays of different length are unequal. Otherwise the bytes are compared in order,
            // and the first mismatch returns false, so two empty arrays compare equal.
            if (arr1.Length != arr2.Length) return false;
            for (int i = 0; i < arr1.Length; i++)
                if (arr1[i] != arr2[i])
                    return false;
            return true;
        }
        /// <summary>
        /// Kopiruje jeden buffer do druheho
        /// </summary>
        /// <param name="from">odkial</param>
        /// <param name="to">expedit danych</param>
        public static void CopyStream(Stream from, Stream to)
        {
            byte[] buffer = new byte[4096];
            int nread;

            // Copies until Read returns 0. The source is left at its end and is not rewound.
            while ((nread = from.Read(buffer, 0, 4096)) > 0)
            {
                to.Write(buffer, 0, nread);
            }
            to.Flush();
        }
    }
}
