/*
 * Lists, for each effect type, the editable fields of its component: field name, display label and
 * an upper bound. GetFieldValues reads those fields in list order, rounded to two decimals, and
 * SetFieldValues writes a saved list back in the same order. The order of entries in each list
 * therefore defines the layout of stored param arrays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Describes one editable field. maxValue is the upper bound recorded for it and defaults to 1 when
/// omitted.
/// </summary>
public class FxAttrInfo
{
    public string fieldName;
    public string name;
    public int maxValue;

    public FxAttrInfo(string fn, string n, int max = 1)
    {
        fieldName = fn;
        name = n;
        maxValue = max;
    }
}

public class SpriteFxRegister
{
    /// <summary>
    /// Reordering or inserting entries in any of these lists changes the meaning of param arrays
    /// that were already saved for that type.
    /// </summary>
    public static List<FxAttrInfo> Fire = new List<FxAttrInfo>()
    {
        new FxAttrInfo("_Value1", "火速度", 256),
        new FxAttrInfo("_Value2", "火强度", 2),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };

    public static List<FxAttrInfo> FireAdd = new List<FxAttrInfo>()
    {
        new FxAttrInfo("_Alpha", "透明度", 1),

    };
    
    public static List<FxAttrInfo> Ice = new List<FxAttrInfo>()
    {
        new FxAttrInfo("_Value1", "冰速度", 256),
        new FxAttrInfo("_Value2", "冰强度", 2),
        new FxAttrInfo("_Alpha", "透明度", 1),

    };
    public static List<FxAttrInfo> IcedFx = new List<FxAttrInfo>()
    {
        new FxAttrInfo("Iced", "冰效果", 256),
        new FxAttrInfo("_Alpha", "透明度", 1),


    };
    
    public static List<FxAttrInfo> Gold = new List<FxAttrInfo>()
    {
        new FxAttrInfo("Gold", "金强度", 4),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };

    public static List<FxAttrInfo> Lightning = new List<FxAttrInfo>()
    {
        new FxAttrInfo("_Value1", "闪电速度", 256),
        new FxAttrInfo("_Value2", "闪电强度", 2),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };
    public static List<FxAttrInfo> LightningBolt = new List<FxAttrInfo>()
    {
        new FxAttrInfo("_Value1", "闪电速度", 200),
        new FxAttrInfo("_Value2", "闪电强度", 2),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };
    public static List<FxAttrInfo> NewTeleportation = new List<FxAttrInfo>()
    {
        new FxAttrInfo("_HDR_Intensity", "HDR强度", 16),
        new FxAttrInfo("_Fade", "渐变", 1),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };
    public static List<FxAttrInfo> Compression = new List<FxAttrInfo>()
    {
        new FxAttrInfo("Parasite", "寄生虫", 128),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };
    public static List<FxAttrInfo> Destroyed = new List<FxAttrInfo>()
    {
        new FxAttrInfo("Destroyed", "销毁", 1),
        new FxAttrInfo("Seed", "种子", 1),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };
    public static List<FxAttrInfo> GoldenFX = new List<FxAttrInfo>()
    {
        new FxAttrInfo("Golden", "金强度", 4),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };
    public static List<FxAttrInfo> Pixel = new List<FxAttrInfo>()
    {
        new FxAttrInfo("_Offset", "起始", 128),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };
    public static List<FxAttrInfo> Waterfall = new List<FxAttrInfo>()
    {
        new FxAttrInfo("Liquid", "液体强度", 2),
        new FxAttrInfo("Speed", "速度", 4),
        new FxAttrInfo("Light", "光照", 1),
        new FxAttrInfo("EValue", "特效强度", 2),
        new FxAttrInfo("TValue", "纹理光照", 2),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };
    public static List<FxAttrInfo> PlasmaRainbowColor = new List<FxAttrInfo>()
    {
        new FxAttrInfo("_Colors", "颜色比", 8),
        new FxAttrInfo("_Offset", "起始", 4),
        new FxAttrInfo("Speed", "速度", 3),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };
    
    public static List<FxAttrInfo> PlasmaShield = new List<FxAttrInfo>()
    {
        new FxAttrInfo("_Offset", "起始", 4),
        new FxAttrInfo("Speed", "速度", 3),
        new FxAttrInfo("_Alpha", "透明度", 1),

    };
    public static List<FxAttrInfo> ShinyReflect = new List<FxAttrInfo>()
    {
        new FxAttrInfo("AnimationSpeedReduction", "动画速度", 32),
        new FxAttrInfo("LightSize", "流光大小", 1),
        new FxAttrInfo("Intensity", "光照强度", 2),
        new FxAttrInfo("OnlyLight", "只显示光照", 1),
        new FxAttrInfo("LightBump", "光照纹理强度", 1),
        new FxAttrInfo("_Alpha", "透明度", 1),
    };

    /// <summary>
    /// PlasmaRainbow reuses the PlasmaRainbowColor list, so its component must expose those same
    /// four fields.
    /// </summary>
    public static Dictionary<SpriteFXType, List<FxAttrInfo>> SpriteFxList = new Dictionary<SpriteFXType, List<FxAttrInfo>>()
    {
        { SpriteFXType.Fire, Fire},
        { SpriteFXType.FireAdd, FireAdd},
        { SpriteFXType.Ice, Ice},
        { SpriteFXType.IcedFx, IcedFx},
        { SpriteFXType.GoldFx, Gold},
        { SpriteFXType.Lightning, Lightning},
        { SpriteFXType.LightningBolt, LightningBolt},
        { SpriteFXType.NewTeleportation, NewTeleportation},
        { SpriteFXType.Compression, Compression},
        { SpriteFXType.Destroyed, Destroyed},
        { SpriteFXType.GoldenFX, GoldenFX},
        { SpriteFXType.Pixel, Pixel},
        { SpriteFXType.Waterfall, Waterfall},
        { SpriteFXType.PlasmaRainbowColor, PlasmaRainbowColor},
        { SpriteFXType.PlasmaRainbow, PlasmaRainbowColor},
        { SpriteFXType.PlasmaShield, PlasmaShield},
        { SpriteFXType.ShinyReflect, ShinyReflect},
    };

    /// <summary>
    /// Throws KeyNotFoundException for a type missing from either dictionary, such as None. Each
    /// listed field must be a float, and a reading of 1.23456 is stored as 1.23.
    /// </summary>
    public static List<float> GetFieldValues(SpriteFXType spriteFXType, object fxObj)
    {
        var valueList = new List<float>();
        var list = SpriteFxList[spriteFXType];
        var fxType = SpriteFxHelper.FxDic[spriteFXType];
        foreach (var fxAttrInfo in list)
        {
            var value = (float)fxType.GetField(fxAttrInfo.fieldName).GetValue(fxObj);
            valueList.Add((float)Math.Round(value, 2));
        }

        return valueList;
    }

    /// <summary>
    /// Assigns values by position, so for Fire the list [128, 1, 0.5] sets _Value1 to 128, _Value2
    /// to 1 and _Alpha to 0.5. A shorter list throws ArgumentOutOfRangeException, and extra values
    /// are ignored.
    /// </summary>
    public static void SetFieldValues(SpriteFXType spriteFXType, object fxOb, List<float> param)
    {
        var list = SpriteFxList[spriteFXType];
        var fxType = SpriteFxHelper.FxDic[spriteFXType];
        var idx = 0;
        foreach (var fxAttrInfo in list)
        {
            fxType.GetField(fxAttrInfo.fieldName).SetValue(fxOb,  param[idx++]);
        }
    }
}
