/*
 * Maps names and small integer codes to Unity colours for UI text. Ten named colours are fixed RGB
 * values, and seven more are built from hue, saturation and value at full brightness. Get looks
 * colours up by string. GetRoleNameColor looks them up by integer code through a table of HTML hex
 * strings. Both methods return through an out parameter and start from white, so any unmatched key
 * yields white rather than an error.
 */
using UnityEngine;
using System.Collections.Generic;

public class ColorConst
{
    static Color white = Color.white;  //白色
    static Color lime = new Color(0.5058824f, 0.01568628f, 0.4941177f, 1);  //紫色
    static Color yellow = new Color(0.5019608f, 0.3019608f, 0.2156863f, 1);  //黄色
    static Color tinyblue = new Color(0.1019608f, 0.2901961f, 0.09803922f, 1);  //天蓝
    static Color purple = new Color(0.07843137f, 0.2666667f, 0.4784314f, 1);  //紫色  
    static Color milkwhite = new Color(0.4823529f, 0.07843137f, 0.07843137f, 1);  //乳白色
    static Color redorange = new Color(0.1372549f, 0.3882353f, 0.3254902f, 1);  //肉红色
    static Color tinyred = new Color(0f, 0f, 0f, 1);  //品红色
    static Color tinygreen = new Color(0.2862745f, 0.1294118f,0.03529412f, 1);  //草绿色
    static Color orange = new Color(0.6941177f, 0.2470588f, 0.07058824f, 1);  //橘黄色
    

    /// <summary>
    /// HSVToRGB takes hue, saturation and value, each in 0..1. Every entry here uses value 1, so
    /// only hue and saturation differ.
    /// </summary>
    static Color FF3333 = Color.HSVToRGB(0, 0.8f, 1);
    static Color FFAB28 = Color.HSVToRGB(0.1027778f, 0.84f, 1);
    static Color FFF000 = Color.HSVToRGB(0.1555556f, 1, 1);
    static Color _51FF51 = Color.HSVToRGB(1f/3f, 0.68f, 1);
    static Color _29FFF7 = Color.HSVToRGB(0.4944444f, 0.84f, 1);
    static Color _3EA6FF = Color.HSVToRGB(0.5777778f, 0.76f, 1);
    static Color DB5DFF = Color.HSVToRGB(0.7972222f, 0.64f, 1);

    /// <summary>
    /// Codes 0 to 6 map to hex strings in the form that ColorUtility.TryParseHtmlString accepts.
    /// Any other code is absent, and GetRoleNameColor then leaves white.
    /// </summary>
    private static Dictionary<int, string> RoleNameColor = new Dictionary<int, string>()
    {
        { 0, "#ffffff" },
        { 1, "#fcff00" },
        { 2, "#78ff00" },
        { 3, "#09fcff" },
        { 4, "#ff4a26" },
        { 5, "#d178ff" },
        { 6, "#8b8b8b" }
    };
    
    /// <summary>
    /// An unknown code such as 9 returns white. For code 3, the string "#09fcff" is parsed into the
    /// out colour.
    /// </summary>
    public static void GetRoleNameColor(int _color,out Color color)
    {
        color = Color.white;
        if (RoleNameColor.ContainsKey(_color))
        {
            ColorUtility.TryParseHtmlString(RoleNameColor[_color],out color);
        }
    }
    
    public static void Get(string _color, out Color color)
    {
        color = Color.white;
        // Matching is exact and case-sensitive against the field names, including the leading
        // underscore on names that start with a digit. So "51FF51" or "White" fall through and
        // keep white, and a null string also matches no case.
        switch (_color)
        {
            case "white":
                color = white;
                break;
            case "lime":
                color = lime;
                break;
            case "yellow":
                color = yellow;
                break;
            case "tinyblue":
                color = tinyblue;
                break;
            case "purple":
                color = purple;
                break;
            case "milkwhite":
                color = milkwhite;
                break;
            case "redorange":
                color = redorange;
                break;
            case "tinyred":
                color = tinyred;
                break;
            case "tinygreen":
                color = tinygreen;
                break;
            case "orange":
                color = orange;
                break;
            case "FF3333":
                color = FF3333;
                break;
            case "FFAB28":
                color = FFAB28;
                break;
            case "FFF000":
                color = FFF000;
                break;
            case "_51FF51":
                color = _51FF51;
                break;
            case "_29FFF7":
                color = _29FFF7;
                break;
            case "_3EA6FF":
                color = _3EA6FF;
                break;
            case "DB5DFF":
                color = DB5DFF;
                break;
        }
    }
}
