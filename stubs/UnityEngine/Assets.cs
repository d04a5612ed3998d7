// Stands in for Unity's art and data assets (UnityEngine.Texture, Texture2D, Sprite, Material,
// Shader, Font, AudioClip, TextAsset): plain objects that keep what is set on them. Art is a blank
// placeholder: a texture holds its size and pixels, a sprite its rectangle.
using System;
using System.Collections.Generic;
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
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
        }
        public Color GetPixel(int x, int y) => pixels[y * width + x];
        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;
        public Color[] GetPixels() => Array.ConvertAll(pixels, p => (Color)p);
        public void SetPixels(Color[] colors) => pixels = Array.ConvertAll(colors, c => (Color32)c);
        public void SetPixels32(Color32[] colors) => pixels = (Color32[])colors.Clone();
        public void Apply() { }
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
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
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
        public void SetFloat(string name, float value) => values[name] = value;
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
        public Vector3 extents => size * 0.5f;
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
    }
}
