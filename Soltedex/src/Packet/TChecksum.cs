/*
 * Keeps a running sum of byte values in a uint, which wraps on overflow. The order of bytes does
 * not matter: bytes 1, 2 and 250 give 253 in any order.
 */
namespace Soltedex.Packet
{
    public class TChecksum
    {
        private uint val = 0;
        public uint Value
        {
            get { return val; }
        }
        public void Reset()
        {
            val = 0;
        }
        public void Update(byte b)
        {
            val += b;
        }
        public void Update(byte[] b)
        {
            Update(b, 0, b.Length);
        }
        public void Update(byte[] b, int offset, int length)
        {
            while ((length--) > 0)
            {
                val += b[offset++];
            }
        }
    }
}
