// Stand-in for the sproto C# runtime's SprotoStream: the growing byte buffer that
// SprotoTypeBase.encode(SprotoStream) writes a message into.
using System;

namespace Sproto
{
    public class SprotoStream
    {
        private byte[] buffer = new byte[128];
        private int position;

        public byte[] Buffer { get { return buffer; } }

        // Bytes written so far.
        public int Position { get { return position; } }

        public void WriteByte(byte b)
        {
            Grow(1);
            buffer[position++] = b;
        }

        public void Write(byte[] data, int offset, int count)
        {
            Grow(count);
            System.Buffer.BlockCopy(data, offset, buffer, position, count);
            position += count;
        }

        internal void WriteUInt16(int v)
        {
            WriteByte((byte)v);
            WriteByte((byte)(v >> 8));
        }

        internal void WriteUInt32(uint v)
        {
            for (int i = 0; i < 32; i += 8) WriteByte((byte)(v >> i));
        }

        internal void WriteInt64(long v)
        {
            for (int i = 0; i < 64; i += 8) WriteByte((byte)(v >> i));
        }

        public byte[] ToArray()
        {
            byte[] result = new byte[position];
            System.Buffer.BlockCopy(buffer, 0, result, 0, position);
            return result;
        }

        private void Grow(int count)
        {
            if (position + count > buffer.Length)
                Array.Resize(ref buffer, Math.Max(buffer.Length * 2, position + count));
        }
    }
}
