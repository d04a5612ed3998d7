/*
 * Turns text into a QR code texture with ZXing, encoding the content as UTF-8 at the requested
 * pixel size and copying the resulting pixels into a new Texture2D.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ZXing;
using ZXing.Common;

public class PCLogin
{
    public void QQAuth(RawImage img)
    {

    }

    public void WeChatAuth(RawImage img)
    {
    }

    private Texture2D GenerateQRImageConstantSize(string content, int width, int height)
    {
        EncodingOptions options = null;
        BarcodeWriter writer = new BarcodeWriter();
        options = new EncodingOptions
        {
            Width = width,
            Height = height,
            Margin = 1
        };
        // The UTF-8 hint lets non-ASCII content be encoded; Margin 1 keeps a one-module quiet
        // zone.
        options.Hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
        writer.Format = BarcodeFormat.QR_CODE;
        writer.Options = options;
        Color32[] colors = writer.Write(content);

        // The texture uses the same width and height as the writer options, so SetPixels32 fills
        // it fully, and Apply uploads the pixels.
        Texture2D texture = new Texture2D(width, height);
        texture.SetPixels32(colors);
        texture.Apply();

        return texture;
    }
}
