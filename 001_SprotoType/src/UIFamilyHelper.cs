/*
 * Turns family badge color data from one form into another and renders it as a pixel texture. A
 * badge is a list of indices into colorList, kept as a comma-joined string such as
 * famlyBadgeColor. The other methods map those indices to hex strings and to Unity colors, and
 * index -1 means white in every mapping. SaveTexture lays the colors out row by row on a col by
 * row grid, and SetFamlyBadgeTexture puts that texture into a RawImage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyHelper : SingletonTemplate<UIFamilyHelper>
{
    /// <summary>
    /// Grid width and height of the badge texture, so one badge holds up to col times row cells,
    /// 225 by default.
    /// </summary>
    public int col = 15;
    public int row = 15;
    /// <summary>
    /// Palette that badge indices point into, as six-digit hex strings without a leading '#'.
    /// </summary>
    public List<string> colorList = new List<string>()
    {
        "AB5900",
        "740000",
        "EE3927",
        "9E397D",
        "498D27",
        "49DE27",
        "998D27",
        "EEDF27",
        "49397C",
        "4939CC",
        "498D77",
        "4ADFCC",
        "9F8D7E",
        "C9B7A7",
        "EFDFCD",
        "000000",
    };
    public string famlyBadgeColor;

    /// <summary>
    /// Leaves a trailing comma, e.g. [3, 7] becomes "3,7,". StringToColorIndex drops the empty last
    /// piece when it reads the string back.
    /// </summary>
    public string ColorIndexToString(List<int> colorIndexs)
    {
        StringBuilder str = new StringBuilder();
        foreach (var item in colorIndexs)
        {
            str.Append(item).Append(',');
        }

        return str.ToString();
    }

    public List<int> StringToColorIndex(string content)
    {
        List<int> colorIndexs = new List<int>();
        string[] values = content.Split(',');
        foreach (string str in values)
        {
            if (!string.IsNullOrEmpty(str))
            {
                // Throws FormatException on a piece that is not an integer.
                int value = Convert.ToInt32(str);
                colorIndexs.Add(value);
            }
        }

        return colorIndexs;
    }

    public List<int> ColorStringToColorIndex(List<string> colorStrs)
    {
        List<int> colorIndexs = new List<int>();
        for (int i = 0; i < colorStrs.Count; i++)
        {
            // IndexOf needs an exact, case-sensitive match, so a string not in colorList, such as
            // lowercase "ab5900", becomes -1 and later renders white.
            colorIndexs.Add(colorList.IndexOf(colorStrs[i]));
        }

        return colorIndexs;
    }

    public List<string> ColorIndexToColorString(List<int> colorIndexs)
    {
        List<string> colorStrs = new List<string>();
        foreach (var item in colorIndexs)
        {
            if (item == -1)
                colorStrs.Add("FFFFFF");
            else
                colorStrs.Add(colorList[item]);
        }

        return colorStrs;
    }

    public List<Color> GetColors()
    {
        if (string.IsNullOrEmpty(famlyBadgeColor))
            return null;

        List<Color> colors = new List<Color>();
        return GetColors(StringToColorIndex(famlyBadgeColor));
    }

    public List<Color> GetColors(List<int> colorIndexs)
    {
        List<Color> colors = new List<Color>();
        var color = new Color();
        // Every index other than -1 must lie within colorList (0 to 15), or the lookup throws
        // ArgumentOutOfRangeException.
        foreach (var item in colorIndexs)
        {
            if (item == -1)
            {
                colors.Add(Color.white);
            }
            else
            {
                ColorUtility.TryParseHtmlString("#" + colorList[item], out color);
                colors.Add(color);
            }
        }

        return colors;
    }

    public List<string> RandomData()
    {
        return LoadRandomFile();
    }

    public List<string> LoadRandomFile()
    {
        var names = SingletonTemplate<AssetsBundleManager>.Instance.LoadBadgeDataNames();
        // Range with int arguments excludes the upper bound, so the pick runs from 0 to
        // names.Count - 1.
        int random = UnityEngine.Random.Range(0, names.Count);
        TextAsset textAsset = SingletonTemplate<AssetsBundleManager>.Instance.LoadBadgeData(names[random]);
        return LoadData(textAsset);
    }

    private List<string> LoadData(TextAsset textAsset)
    {
        // Unlike StringToColorIndex, this keeps empty pieces, so a trailing comma yields a final
        // empty string.
        string[] values = textAsset.text.Split(',');
        var data = new List<string>();
        data.AddRange(values);
        return data;
    }

    public List<string> LoadFile(string path)
    {
        var str = File.ReadAllText(path);
        string[] values = str.Split(',');
        var data = new List<string>();
        data.AddRange(values);
        return data;
    }

    public void SetFamlyBadgeTexture(RawImage raw, string content)
    {
        var colorIndexs = SingletonTemplate<UIFamilyHelper>.Instance.StringToColorIndex(content);
        // A Texture2D is not freed along with the RawImage, so the previous badge texture is
        // destroyed before the new one replaces it.
        if (raw.texture != null)
            UnityEngine.Object.Destroy(raw.texture);

        raw.texture = SingletonTemplate<UIFamilyHelper>.Instance.SaveTexture(colorIndexs);
    }

    public Texture2D SaveTexture(List<int> colorIndexs, bool isSavaFile = false)
    {
        var texture = new Texture2D(col, row);
        texture.filterMode = FilterMode.Point;
        var colors = GetColors(colorIndexs);
        for (int i = 0; i < colors.Count; i++)
        {
            // Cell i goes to column i % col and to row i / col counted from the top. Unity
            // textures start at the bottom left, hence row - 1 - y. On a 15 by 15 grid, i = 17
            // lands on pixel (2, 13).
            int x = i % col;
            int y = i / col;
            var color = colors[i];
            texture.SetPixel(x, row - 1 - y, color);
        }

        // Uploads the SetPixel changes, which the texture does not show until Apply is called.
        texture.Apply();

        if (isSavaFile)
        {
            byte[] bytes = texture.EncodeToPNG();
            string path = Path.Combine(Application.dataPath, DateTime.Now.ToFileTime() + ".png");
            Debug.Log("path :" + path);
            File.WriteAllBytes(path, bytes);
        }

        return texture;
    }
}
