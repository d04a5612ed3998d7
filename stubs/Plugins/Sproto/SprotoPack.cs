// Stand-in for the sproto C# runtime's SprotoPack: sproto's zero packing. The data is taken in
// groups of 8 bytes (the last one padded with zeros). A group is written as a mask byte, bit i set
// when byte i is not zero, followed by its non-zero bytes. Mask 0xff is followed instead by a
// count n and (n + 1) groups copied as they are (runs of groups with few zeros).
using System;
using System.IO;

namespace Sproto
{
    public class SprotoPack
    {
        public byte[] pack(byte[] data, int len = 0)
        {
            if (len == 0) len = data.Length;
            byte[] src = new byte[(len + 7) / 8 * 8];
            Buffer.BlockCopy(data, 0, src, 0, len);
            MemoryStream output = new MemoryStream();
            for (int g = 0; g < src.Length; g += 8)
            {
                if (NonZero(src, g) < 8)
                {
                    int mask = 0;
                    for (int i = 0; i < 8; i++) if (src[g + i] != 0) mask |= 1 << i;
                    output.WriteByte((byte)mask);
                    for (int i = 0; i < 8; i++) if (src[g + i] != 0) output.WriteByte(src[g + i]);
                    continue;
                }
                int n = 1;
                while (n < 256 && g + n * 8 < src.Length && NonZero(src, g + n * 8) >= 6) n++;
                output.WriteByte(0xff);
                output.WriteByte((byte)(n - 1));
                output.Write(src, g, n * 8);
                g += (n - 1) * 8;
            }
            return output.ToArray();
        }

        public byte[] unpack(byte[] data, int len = 0)
        {
            if (len == 0) len = data.Length;
            MemoryStream output = new MemoryStream();
            for (int p = 0; p < len;)
            {
                int mask = data[p++];
                if (mask == 0xff)
                {
                    int size = (data[p] + 1) * 8;
                    if (p + 1 + size > len) SprotoTypeDeserialize.Fail("invalid packed data");
                    output.Write(data, p + 1, size);
                    p += 1 + size;
                    continue;
                }
                for (int i = 0; i < 8; i++)
                {
                    if ((mask & 1 << i) == 0) output.WriteByte(0);
                    else if (p < len) output.WriteByte(data[p++]);
                    else SprotoTypeDeserialize.Fail("invalid packed data");
                }
            }
            return output.ToArray();
        }

        private static int NonZero(byte[] src, int g)
        {
            int n = 0;
            for (int i = 0; i < 8; i++) if (src[g + i] != 0) n++;
            return n;
        }
    }
}
