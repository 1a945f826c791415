/*
 * Wraps another TData in compression and works in two modes. Built from data and an algorithm, it
 * writes the type byte, the algorithm byte and then the inner data through the compressor. Parsed
 * from a reader, it keeps the rest of the stream and decompresses it only when Decompress is
 * called, which can happen once.
 */
using System;
using System.IO;
using Soltedex.Packet.Compression;

namespace Soltedex.Packet
{
    public class TCompressedData : TData
    {
        private CompressionAlgorithms compressionAlgorithm;
        private Stream istream;
        private TData data;

        public TCompressedData(BinaryReader br)
        {
            compressionAlgorithm = (CompressionAlgorithms)br.ReadByte();
            // The compressed bytes are not read here. The rest of the base stream is left for
            // Decompress.
            istream = br.BaseStream;
        }
        public override void Marshal(BinaryWriter bw)
        {
            if (data == null) throw new ArgumentNullException("No data to marshal.");
            bw.Write((byte)DataTypes.CompressedData);
            bw.Write((byte)compressionAlgorithm);

            TCompressor compressor = TCompressor.CreateCompressor(compressionAlgorithm);
            Stream cstream = compressor.CreateCompressor(bw.BaseStream);
            BinaryWriter bw2 = new BinaryWriter(cstream);
            data.Marshal(bw2);
            compressor.Finish(cstream);
        }

        public CompressionAlgorithms Algorithm
        {
            get { return compressionAlgorithm; }
        }

        public TCompressedData(CompressionAlgorithms cAlg, TData data)
        {
            compressionAlgorithm = cAlg;
            this.data = data;
        }
        public TData Decompress()
        {
            if (istream == null) throw new ArgumentNullException("No data stream.");
            TCompressor compressor = TCompressor.CreateCompressor(compressionAlgorithm);
            Stream cstream = compressor.CreateDecompressor(istream);
            BinaryReader br = new BinaryReader(cstream);
            // Clearing the field makes a second Decompress throw, because the underlying stream
            // has already been handed to the decompressor.
            istream = null;
            return TData.ParseData(br);
        }
    }
}
