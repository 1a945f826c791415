/*
 * Holds a binary payload backed by a stream that can be consumed once. Marshal and Copy both drain
 * the stream and then drop the reference, so a second call, or ToArray afterwards, throws. When
 * parsed, the payload is the rest of the reader's base stream after the type byte. There is no
 * length prefix, so it has to be the last item in its stream.
 */
using System;
using System.IO;

namespace Soltedex.Packet
{
    public class TBinaryData : TData
    {
        private Stream data;

        public TBinaryData(BinaryReader br)
        {
            data = br.BaseStream;
        }
        public override void Marshal(BinaryWriter bw)
        {
            if (data == null) throw new ArgumentNullException("No data to marshal.");
            bw.Write((byte)DataTypes.BinaryData);
            PacketHelper.CopyStream(data, bw.BaseStream);
            bw.BaseStream.Flush();
            data = null;
        }
        public TBinaryData(Stream data)
        {
            this.data = data;
        }
        public TBinaryData(byte[] data)
        {
            this.data = new MemoryStream(data);
        }
        public Stream Stream
        {
            get { return data; }
        }
        public void Copy(Stream output)
        {
            if (data == null) throw new ArgumentNullException("No data stream.");
            PacketHelper.CopyStream(data, output);
            data = null;
        }
        public byte[] ToArray()
        {
            MemoryStream ms = new MemoryStream();
            Copy(ms);
            return ms.ToArray();
        }

    }
}
