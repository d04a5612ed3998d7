/*
 * Serializable lists of Image slots, each paired with a text name, which screens fill with sprites
 * by list index; the three suffixed components keep the same list shape.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Scripting.APIUpdating;

/// <summary>
/// 加载皮肤材质
/// </summary>
public class UIImgHuanPi : MonoBehaviour
{
    public List<UIImagName> images = new List<UIImagName>();
}
[Serializable]
public class UIImagName
{
    public Image image;
    public string txtName;
}

public class UIImgHuanPi_yh : MonoBehaviour
{
    public List<UIImagName> images = new List<UIImagName>();

    void Awake()
    {
    }
}
public class UIImgHuanPi_melnorio : MonoBehaviour
{
    public List<UIImagName> images = new List<UIImagName>();

    void Awake()
    {
    }
    /// <summary>
    /// Editor context-menu action that assigns the list object of the UIImgHuanPi_yh on the same
    /// GameObject, not copies of its entries, so that component must be present.
    /// </summary>
    [ContextMenu("从永恒拷贝")]
    void GetToYh()
    {
        images = GetComponent<UIImgHuanPi_yh>().images;
    }
}

public class UIImgHuanPi_lanroLor : MonoBehaviour
{
    public List<UIImagName> images = new List<UIImagName>();

    void Awake()
    {
    }
    /// <summary>
    /// Same list-object assignment as in the other suffixed variant.
    /// </summary>
    [ContextMenu("从永恒拷贝")]
    void GetToYh()
    {
        images = GetComponent<UIImgHuanPi_yh>().images;
    }
}
