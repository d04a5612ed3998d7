using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 角色信息
/// </summary>
/// 
public class RoleCharImageSprtieInfo
{
    /// <summary>
    /// 遮罩图片列表
    /// </summary>
    public Dictionary<long, Dictionary<long, Sprite>> MaskSprtieList;
    /// <summary>
    /// 角色图片列表
    /// </summary>
    public Dictionary<string, Sprite> SprtieList = new Dictionary<string, Sprite>();
    /// <summary>
    /// 最近使用该图片列表
    /// </summary>
    public Dictionary<GameObject, bool> useGoList = new Dictionary<GameObject, bool>();

    public AssetBundle assetBundle;
}
