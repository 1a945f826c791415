/*
 * Frames a message as a start marker byte, a flags byte and a length-prefixed message header.
 * These are followed by an optional data header and optional data, each length-prefixed and
 * present only when its flag is set, and then an end marker byte. Parsing checks both markers and
 * every length, and Marshal writes the same layout into a buffer sized in advance by SizeOf.
 */
using System;
using System.IO;

namespace Soltedex.Packet
{
    public class TPacket
    {
        /// <summary>
        /// Bit flags stored in one byte. A packet with both optional parts has flags 0x03.
        /// </summary>
        [Flags]
        private enum PacketFlags : int
        {
            ContainsDataHeader = 0x01,
            ContainsData = 0x02
        }

        private byte[] messageHeader;
        private byte[] dataHeader;
        private byte[] data;

        private PacketFlags flags;

        public TPacket(byte[] message)
            : this(new BinaryReader(new MemoryStream(message)))
        { }

        public TPacket(BinaryReader br)
        {
            byte start = br.ReadByte();
            // A wrong first byte rejects the input before anything else is read.
            if (start != 0x47)
            {
                throw new TMarshalSoltedexException("Packet doesn't begin with 0x47.");
            }
            flags = (PacketFlags)br.ReadByte();

            // Each length is an Int32, little-endian as BinaryReader reads it, matching what
            // Marshal writes.
            Int32 length = br.ReadInt32();
            messageHeader = ReadBlock(br, length);

            if ((flags & PacketFlags.ContainsDataHeader) != 0)
            {
                length = br.ReadInt32();
                dataHeader = ReadBlock(br, length);
            }

            if ((flags & PacketFlags.ContainsData) != 0)
            {
                length = br.ReadInt32();
                data = ReadBlock(br, length);
            }
            // The end marker is checked last, which catches a stated length that does not match
            // the body.
            start = br.ReadByte();
            if (start != 0x48)
            {
                throw new TMarshalSoltedexException("Packet doesn't end with 0x48.");
            }
        }

        /// <summary>
        /// Rejects negative lengths. On a seekable stream, a length larger than the bytes left is
        /// rejected before anything is allocated. Otherwise the block is read in chunks of at most
        /// 4096 bytes, so a large stated length grows the buffer only as data arrives.
        /// </summary>
        private static byte[] ReadBlock(BinaryReader br, int length)
        {
            if (length < 0)
                throw new TMarshalSoltedexException("Invalid block length.");
            Stream s = br.BaseStream;
            if (s.CanSeek)
            {
                if (length > s.Length - s.Position)
                    throw new TMarshalSoltedexException("Block length exceeds available data.");
                return br.ReadBytes(length);
            }
            MemoryStream ms = new MemoryStream();
            int remaining = length;
            while (remaining > 0)
            {
                byte[] chunk = br.ReadBytes(Math.Min(remaining, 4096));
                // At end of stream, the bytes read so far are returned, and the block is shorter
                // than its stated length.
                if (chunk.Length == 0) break;
                ms.Write(chunk, 0, chunk.Length);
                remaining -= chunk.Length;
            }
            return ms.ToArray();
        }

        public byte[] Marshal()
        {
            // SizeOf must match what Marshal writes byte for byte, because a MemoryStream over a
            // fixed array cannot grow.
            byte[] ret = new byte[SizeOf];
            Marshal(new BinaryWriter(new MemoryStream(ret)));
            return ret;
        }
        public void Marshal(BinaryWriter bw)
        {
            bw.Write((byte)0x47); //kod zaciatku packetu
            bw.Write((byte)flags); //flagy packetu
            bw.Write(messageHeader.Length); //dlzka message headra
            bw.Write(messageHeader);//message header

            if ((flags & PacketFlags.ContainsDataHeader) != 0)
            {
                bw.Write(dataHeader.Length); //dlzka headra
                bw.Write(dataHeader); //hlavicka dat
            }

            if ((flags & PacketFlags.ContainsData) != 0)
            {
                bw.Write(data.Length); //dlzka dat
                bw.Write(data); //samotne data
            }
            bw.Write((byte)0x48);
        }

        public int SizeOf
        {
            get
            {
                // The 3 counts the start marker, the flags byte and the end marker, and each block
                // adds a 4-byte length. For example, a 10-byte message header plus 20 bytes of
                // data gives 3 + 14 + 24 = 41.
                int ret = 3;
                ret += 4 + messageHeader.Length;
                if ((flags & PacketFlags.ContainsDataHeader) != 0)
                    ret += 4 + dataHeader.Length;
                if ((flags & PacketFlags.ContainsData) != 0)
                    ret += 4 + data.Length;
                return ret;
            }
        }




        public TPacket(byte[] messageHeader, byte[] dataHeader, byte[] data)
        {
            this.messageHeader = messageHeader;
            this.dataHeader = dataHeader;
            this.data = data;

            // The flags follow which parts are non-null, so Marshal and SizeOf skip the missing
            // parts.
            flags = (PacketFlags)0;
            if (dataHeader != null)
                flags |= PacketFlags.ContainsDataHeader;
            if (data != null)
                flags |= PacketFlags.ContainsData;
        }


        public byte[] MessageHeader
        {
            get { return messageHeader; }
            // The setter does not change the flags. The header must not be null when Marshal or
            // SizeOf runs.
            set { messageHeader = value; }
        }

        public byte[] DataHeader
        {
            get { return dataHeader; }
        }

        public byte[] Data
        {
            get { return data; }
        }
    }
}
