/*
 * Loads character textures from disk. Each image is decoded with System.Drawing, re-encoded as PNG
 * into memory, and Texture2D.LoadImage reads those bytes. A plain text file can also be wrapped as
 * a TextAsset named after the file.
 */
using System.Drawing;
using System.Drawing.Imaging;
using UnityEngine;
using System.IO;

public class FileTool : SingletonTemplate<FileTool>
{   
    /// <summary>
    /// 角色路径
    /// </summary>
    public string charRootPath = Application.dataPath + "/Texture/Charactor/";
    /// <summary>
    /// 角色技能路径
    /// </summary>
    public string charFxRootPath = Application.dataPath + "/CharFx/";
    
    public Texture2D LoadTexture(string name)
    {
        // name is relative to charRootPath, which is under the project's data path.
        var path = Path.Combine(charRootPath, name);
        var img = Image.FromFile(path);
        if (img == null)
        {
            Debug.LogWarning("图片加载失败：" + path);
            return null;
        }
        var memStream = new MemoryStream();
        img.Save(memStream, ImageFormat.Png);

        // The starting size is replaced, because LoadImage resizes the texture to match the
        // decoded PNG.
        var texture = new Texture2D(img.Width, img.Height);
        texture.LoadImage(memStream.ToArray());
        memStream.Close();
        img.Dispose();
        return texture;
    }

    public TextAsset LoadTextAsset(string path)
    {
        // The whole file is read as text, and the asset's name keeps the file extension.
        return new TextAsset(File.ReadAllText(path))
        {
            name = Path.GetFileName(path)
        };
    }
    
    

}
