// Stand-in for the client crypto library the game's network code calls (a native plugin in the
// original client): the functions of a skynet-style "crypt" module. All keys and results are
// 8 bytes; 64-bit numbers are little-endian.
//  - randomkey: 8 random bytes. dhexchange / dhsecret: Diffie-Hellman over the prime
//    2^64 - 59 with generator 5 (dhexchange(k) = 5^k, dhsecret(pub, k) = pub^k).
//  - desencode / desdecode: DES-ECB; the text is padded with 0x80 and then zeros up to a multiple
//    of 8 (always at least one byte), and desdecode removes that padding.
//  - hashkey: two 32-bit string hashes (djb, js) side by side.
//  - hmac64: one MD5 block transform (without the final addition of the initial state) over
//    x and y interleaved; the result is (c ^ d, a ^ b).
using System;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;

public static class Crypt
{
    private static readonly BigInteger P = ulong.MaxValue - 58;

    public static byte[] randomkey()
    {
        return RandomNumberGenerator.GetBytes(8);
    }

    public static byte[] dhexchange(byte[] key)
    {
        return PowModP(5, ToU64(key));
    }

    public static byte[] dhsecret(byte[] other, byte[] key)
    {
        return PowModP(ToU64(other), ToU64(key));
    }

    public static byte[] desencode(byte[] key, byte[] text)
    {
        byte[] padded = new byte[(text.Length + 8) & ~7];
        Buffer.BlockCopy(text, 0, padded, 0, text.Length);
        padded[text.Length] = 0x80;
        return Des(key).EncryptEcb(padded, PaddingMode.None);
    }

    public static byte[] desdecode(byte[] key, byte[] text)
    {
        if (text.Length == 0 || text.Length % 8 != 0) throw new CryptographicException("Invalid des crypt text length");
        byte[] plain = Des(key).DecryptEcb(text, PaddingMode.None);
        int end = plain.Length - 1;
        while (end >= plain.Length - 8 && plain[end] == 0) end--;
        if (end < plain.Length - 8 || plain[end] != 0x80) throw new CryptographicException("Invalid des crypt text");
        return plain[..end];
    }

    public static byte[] hashkey(string text)
    {
        uint djb = 5381, js = 1315423911;
        foreach (byte c in Encoding.UTF8.GetBytes(text))
        {
            djb += (djb << 5) + c;
            js ^= (js << 5) + c + (js >> 2);
        }
        return Join(djb, js);
    }

    public static byte[] hmac64(byte[] x, byte[] y)
    {
        uint[] w = new uint[16];
        for (int i = 0; i < 16; i += 4)
        {
            w[i] = BitConverter.ToUInt32(x, 4);
            w[i + 1] = BitConverter.ToUInt32(y, 4);
            w[i + 2] = BitConverter.ToUInt32(x, 0);
            w[i + 3] = BitConverter.ToUInt32(y, 0);
        }
        uint[] r = Md5Block(w);
        return Join(r[2] ^ r[3], r[0] ^ r[1]);
    }

    private static DES Des(byte[] key)
    {
        DES des = DES.Create();
        des.Key = key;
        return des;
    }

    private static ulong ToU64(byte[] b)
    {
        return BitConverter.ToUInt64(b, 0);
    }

    private static byte[] PowModP(BigInteger a, ulong b)
    {
        return BitConverter.GetBytes((ulong)BigInteger.ModPow(a, b, P));
    }

    private static byte[] Join(uint lo, uint hi)
    {
        byte[] r = new byte[8];
        BitConverter.GetBytes(lo).CopyTo(r, 0);
        BitConverter.GetBytes(hi).CopyTo(r, 4);
        return r;
    }

    // The MD5 compression of one 16-word block, from the MD5 initial state (RFC 1321).
    internal static uint[] Md5Block(uint[] w)
    {
        int[] shifts = { 7, 12, 17, 22, 5, 9, 14, 20, 4, 11, 16, 23, 6, 10, 15, 21 };
        uint a = 0x67452301, b = 0xefcdab89, c = 0x98badcfe, d = 0x10325476;
        for (int i = 0; i < 64; i++)
        {
            uint f;
            int g;
            if (i < 16) { f = (b & c) | (~b & d); g = i; }
            else if (i < 32) { f = (d & b) | (~d & c); g = (5 * i + 1) % 16; }
            else if (i < 48) { f = b ^ c ^ d; g = (3 * i + 5) % 16; }
            else { f = c ^ (b | ~d); g = 7 * i % 16; }
            uint k = (uint)(long)Math.Floor(Math.Abs(Math.Sin(i + 1)) * 4294967296.0);
            uint temp = d;
            d = c;
            c = b;
            b += BitOperations.RotateLeft(a + f + k + w[g], shifts[i / 16 * 4 + i % 4]);
            a = temp;
        }
        return new[] { a, b, c, d };
    }
}
