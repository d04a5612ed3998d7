// Stands in for Unity's art and data assets (UnityEngine.Texture, Texture2D, Sprite, Material,
// Shader, Font, AudioClip, TextAsset): plain objects that keep what is set on them. Art is a blank
// placeholder: a texture holds its size and pixels, a sprite its rectangle.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        internal Color32[] pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// The format and mipChain arguments are ignored; every texture here keeps Color32 pixels,
        /// whatever format Unity would use.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
        }
        /// <summary>
        /// Coordinates out of range throw here, where Unity clamps or repeats them by the texture's
        /// wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) => pixels[y * width + x];
        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;
        public Color[] GetPixels() => Array.ConvertAll(pixels, p => (Color)p);
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var block = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) block[j * blockWidth + i] = pixels[(y + j) * width + x + i];
            return block;
        }
        /// <summary>
        /// Takes an array of any length and makes it the pixels, with no check that its length is
        /// width times height as Unity makes.
        /// </summary>
        public void SetPixels(Color[] colors) => pixels = Array.ConvertAll(colors, c => (Color32)c);
        public void SetPixels32(Color32[] colors) => pixels = (Color32[])colors.Clone();
        /// <summary>
        /// Does nothing here, since pixels are read straight from the array; in Unity, Apply
        /// uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply() { }
        // Copies from the active render target; headless, that is blank.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height && destY + y < height; y++)
                for (int x = 0; x < (int)source.width && destX + x < width; x++)
                    pixels[(destY + y) * width + destX + x] = new Color32(0, 0, 0, 0);
        }
        internal void Resize(int w, int h) { width = w; height = h; pixels = new Color32[w * h]; }
    }

    // Stands in for Unity's UnityEngine.ImageConversion: PNG files of 8-bit RGBA (as written here),
    // RGB, grey or grey-alpha pixels, not interlaced.
    public static class ImageConversion
    {
        static readonly uint[] crcTable = Enumerable.Range(0, 256).Select(n =>
        {
            uint c = (uint)n;
            for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            return c;
        }).ToArray();

        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = Encoding.ASCII.GetBytes(type);
            s.Write(BE(data.Length));
            s.Write(head);
            s.Write(data);
            uint c = 0xFFFFFFFF;
            foreach (var b in head.Concat(data)) c = crcTable[(c ^ b) & 0xFF] ^ (c >> 8);
            s.Write(BE((int)~c));
        }
        static byte[] BE(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        public static byte[] EncodeToPNG(this Texture2D tex)
        {
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
                for (int y = tex.height - 1; y >= 0; y--)   // PNG rows run top down, a texture's bottom up
                {
                    z.WriteByte(0);
                    for (int x = 0; x < tex.width; x++) { var p = tex.pixels[y * tex.width + x]; z.Write(new[] { p.r, p.g, p.b, p.a }); }
                }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", BE(tex.width).Concat(BE(tex.height)).Concat(new byte[] { 8, 6, 0, 0, 0 }).ToArray());
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            // Only PNG data is read here, so anything else, JPG included, gives false, though
            // Unity's LoadImage also reads JPG.
            if (data == null || data.Length < 33 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            int w = 0, h = 0, depth = 0, type = 0, interlace = 0;
            var idat = new MemoryStream();
            for (int pos = 8; pos + 8 <= data.Length;)
            {
                int len = data[pos] << 24 | data[pos + 1] << 16 | data[pos + 2] << 8 | data[pos + 3];
                string kind = Encoding.ASCII.GetString(data, pos + 4, 4);
                int d = pos + 8;
                if (kind == "IHDR")
                {
                    w = data[d] << 24 | data[d + 1] << 16 | data[d + 2] << 8 | data[d + 3];
                    h = data[d + 4] << 24 | data[d + 5] << 16 | data[d + 6] << 8 | data[d + 7];
                    depth = data[d + 8]; type = data[d + 9]; interlace = data[d + 12];
                }
                if (kind == "IDAT") idat.Write(data, d, len);
                pos = d + len + 4;
            }
            tex.Resize(w, h);
            int channels = type == 6 ? 4 : type == 2 ? 3 : type == 4 ? 2 : type == 0 ? 1 : 0;
            if (depth != 8 || channels == 0 || interlace != 0) return true;   // size only; the art stays blank
            idat.Position = 0;
            var rows = new MemoryStream();
            using (var z = new ZLibStream(idat, CompressionMode.Decompress)) z.CopyTo(rows);
            byte[] src = rows.ToArray(), prev = new byte[w * channels], cur = new byte[w * channels];
            for (int y = 0; y < h; y++)
            {
                int f = src[y * (w * channels + 1)], o = y * (w * channels + 1) + 1;
                for (int i = 0; i < cur.Length; i++)
                {
                    int a = i >= channels ? cur[i - channels] : 0, b = prev[i], c = i >= channels ? prev[i - channels] : 0;
                    int pr = a + b - c, pa = Math.Abs(pr - a), pb = Math.Abs(pr - b), pc = Math.Abs(pr - c);
                    int pred = f == 1 ? a : f == 2 ? b : f == 3 ? (a + b) / 2 : f == 4 ? (pa <= pb && pa <= pc ? a : pb <= pc ? b : c) : 0;
                    cur[i] = (byte)(src[o + i] + pred);
                }
                for (int x = 0; x < w; x++)
                {
                    byte[] px = cur;
                    int i = x * channels;
                    tex.pixels[(h - 1 - y) * w + x] = channels >= 3
                        ? new Color32(px[i], px[i + 1], px[i + 2], channels == 4 ? px[i + 3] : (byte)255)
                        : new Color32(px[i], px[i], px[i], channels == 2 ? px[i + 1] : (byte)255);
                }
                (prev, cur) = (cur, prev);
            }
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100;
        public Rect textureRect => rect;
        public Bounds bounds => new Bounds(
            new Vector3((rect.width / 2 - pivot.x) / pixelsPerUnit, (rect.height / 2 - pivot.y) / pixelsPerUnit, 0),
            new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0));

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100) =>
            new Sprite { texture = texture, rect = rect, pivot = Vector2.Scale(pivot, rect.size), pixelsPerUnit = pixelsPerUnit };
    }

    public class Shader : Object
    {
        public bool isSupported => true;
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        /// <summary>
        /// Never gives null: an unknown name gets a new shader, where Unity's Find returns null.
        /// </summary>
        public static Shader Find(string name)
        {
            if (!shaders.TryGetValue(name, out var s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; values = new Dictionary<string, object>(source.values); }
        public Shader shader { get; set; }
        public Color color { get => values.TryGetValue("_Color", out var v) && v is Color c ? c : Color.white; set => values["_Color"] = value; }
        public void SetFloat(string name, float value) => values[name] = value;
        public void SetInt(string name, int value) => values[name] = (float)value;
        public float GetFloat(string name) => values.TryGetValue(name, out var v) && v is float f ? f : 0;
        public void SetTexture(string name, Texture value) => values[name] = value;
    }

    public class Font : Object { }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public string text => Encoding.UTF8.GetString(m_Bytes);
        public byte[] bytes => m_Bytes;
    }

    [Serializable]
    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 center { get; set; }
        public Vector3 size { get; set; }
    }
}
