/*
 * Exercises the packet library end to end. Pack hashes a data block, compresses it, signs it with
 * key A and encrypts it for one or two recipients. Unpack reverses these steps after passing the
 * bytes through a packet frame. The tests check that content survives each compressor, that only
 * A's public key verifies the signature, and that corrupted bytes, edited content and unknown or
 * damaged input are refused. Both RSA keys are static, so every test shares them.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Soltedex;
using Soltedex.Packet;
using Soltedex.Packet.Compression;
using Soltedex.Packet.Cryptography;
using Xunit;

namespace FendeTra.Tests
{
    public class SoltedexPacketTests
    {
        /// <summary>
        /// 1024-bit keys give 128-byte RSA blocks, and the byte offset in the XML test depends on
        /// that size.
        /// </summary>
        static readonly RSA rsaA = new RSACryptoServiceProvider(1024), rsaB = new RSACryptoServiceProvider(1024);

        static TData Pack(TData inner, CompressionAlgorithms alg, HashAlgorithms digest, bool twoKeys)
        {
            // The digest covers the uncompressed inner block, so a verifier must hash the
            // decompressed result, as the tests do.
            THash hash = THash.Create(inner, digest);
            TData data = new TCompressedData(alg, inner);
            data = PacketHelper.Sign(data, hash, new TRSAPrivateKey(rsaA, "A"));
            // With twoKeys, both A and B can decrypt the result; otherwise only B can.
            TPublicKey[] keys = twoKeys
                ? new TPublicKey[] { new TRSAPublicKey(rsaA, "A"), new TRSAPublicKey(rsaB, "B") }
                : new TPublicKey[] { new TRSAPublicKey(rsaB, "B") };
            return PacketHelper.Encrypt(data, keys);
        }

        static TData Unpack(byte[] bytes, RSA rsa, string keyID, out TSignature signature)
        {
            // The bytes are marshalled into a TPacket and parsed back, so the packet framing is
            // exercised before the payload is read; the cast on the next line throws if the
            // payload is not encrypted data.
            TPacket packet = new TPacket(new TPacket(new byte[] { 1 }, null, bytes).Marshal());
            TEncryptedData encrypted = (TEncryptedData)TData.ParseData(packet.Data);
            TSignedData signed = (TSignedData)PacketHelper.Decrypt(encrypted, new TRSAPrivateKey(rsa, keyID));
            // Only the first signature is returned, and Pack adds exactly one, made with A's key.
            signature = signed.Signatures[0];
            return ((TCompressedData)signed.GetData()).Decompress();
        }

        [Theory]
        [InlineData(CompressionAlgorithms.None, HashAlgorithms.SHA1, false)]
        [InlineData(CompressionAlgorithms.BZip2, HashAlgorithms.SHA256, true)]
        [InlineData(CompressionAlgorithms.Zip, HashAlgorithms.SHA1, true)]
        [InlineData(CompressionAlgorithms.GZip, HashAlgorithms.SHA256, false)]
        public void BinaryBlockRoundTripsThroughEachCompressor(CompressionAlgorithms alg, HashAlgorithms digest, bool twoKeys)
        {
            // 5000 x characters plus "end" give 5003 bytes for the round trip.
            byte[] content = Encoding.ASCII.GetBytes(new string('x', 5000) + "end");
            byte[] bytes = Pack(new TBinaryData(content), alg, digest, twoKeys).Marshal();

            TSignature signature;
            byte[] back = ((TBinaryData)Unpack(bytes, rsaB, "B", out signature)).ToArray();
            Assert.Equal(content, back);
            Assert.Equal("A", signature.KeyID);
            Assert.True(signature.Verify(THash.Create(back, digest), new TRSAPublicKey(rsaA, "A")));
            // B's key must fail, which shows that verification depends on the signer's key and not
            // just on a matching digest.
            Assert.False(signature.Verify(THash.Create(back, digest), new TRSAPublicKey(rsaB, "B")));
            // A can decrypt only two-key packets, so A is checked only in that case.
            if (twoKeys)
                Assert.Equal(content, ((TBinaryData)Unpack(bytes, rsaA, "A", out signature)).ToArray());
        }

        [Fact]
        public void XmlBlockRoundTripsAndAChangedByteIsCaught()
        {
            XmlDocument xml = XmlHelper.CreateXmlDocument("root");
            XmlHelper.AddElement(xml, "child").InnerText = "value";
            byte[] bytes = Pack(new TXmlData(xml), CompressionAlgorithms.Zip, HashAlgorithms.SHA256, false).Marshal();

            TSignature signature;
            TXmlData back = (TXmlData)Unpack(bytes, rsaB, "B", out signature);
            Assert.Equal("value", back.Data.SelectSingleNode("/root/child").InnerText);
            // Hashing the parsed XmlDocument reproduces the signed digest here, because the
            // document is still unchanged.
            Assert.True(signature.Verify(THash.Create(back, HashAlgorithms.SHA256), new TRSAPublicKey(rsaA, "A")));

            // Type, key count, key "B", key type and size, length and 128 bytes of RSA-1024: the
            // next byte starts the cipher text, and a change there garbles the salt.
            byte[] changed = (byte[])bytes.Clone();
            changed[2 + 2 + 2 + 2 + 128] ^= 1;
            Exception e = Assert.Throws<TMarshalSoltedexException>(() => Unpack(changed, rsaB, "B", out signature));
            Assert.Contains("checksum", e.Message);

            // A changed document no longer matches the signed digest.
            back.Data.SelectSingleNode("/root/child").InnerText = "other";
            Assert.False(signature.Verify(THash.Create(back, HashAlgorithms.SHA256), new TRSAPublicKey(rsaA, "A")));
        }

        [Fact]
        public void UnknownDataTypeAndBrokenPacketsAreRefused()
        {
            // A data block that starts with byte 0x7f must be refused by ParseData.
            Assert.Throws<TMarshalSoltedexException>(() => TData.ParseData(new byte[] { 0x7f, 1, 2 }));
            Assert.Throws<TMarshalSoltedexException>(() => new TPacket(new byte[] { 0x46, 0, 0, 0, 0, 0, 0x48 }));
            // A valid packet is marshalled first, so only the zeroed last byte makes the reparse
            // fail.
            byte[] packet = new TPacket(new byte[] { 1, 2 }, null, null).Marshal();
            packet[packet.Length - 1] = 0;
            Assert.Throws<TMarshalSoltedexException>(() => new TPacket(packet));
        }
    }
}
