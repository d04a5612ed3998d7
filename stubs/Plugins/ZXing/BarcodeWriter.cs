// Stands in for the Unity build of ZXing.Net's BarcodeWriter (namespace ZXing), whose Write(string)
// returns Color32[]: the barcode writer of the ZXing.Net package with a renderer that turns the
// encoded matrix into width*height pixels, black on white, bottom row first as Texture2D.SetPixels32
// takes them.
using UnityEngine;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing
{
    public class BarcodeWriter : BarcodeWriter<Color32[]>
    {
        public BarcodeWriter() => Renderer = new Color32Renderer();
    }

    public class Color32Renderer : IBarcodeRenderer<Color32[]>
    {
        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            int w = matrix.Width, h = matrix.Height;
            var pixels = new Color32[w * h];
            Color32 black = new Color32(0, 0, 0, 255), white = new Color32(255, 255, 255, 255);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    pixels[(h - 1 - y) * w + x] = matrix[x, y] ? black : white;
            return pixels;
        }
    }
}
