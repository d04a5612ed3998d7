using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Holds the lucky board's right-panel references: a portrait, two name labels and a scrolling
/// list.
/// </summary>
public class UIBillboardLuckyRightCtrl : UISubCtrlBase
{
    /// <summary>
    /// 幸运鬼头像
    /// </summary>
    public RawImage raw;
    /// <summary>
    /// 三界名字
    /// </summary>
    public TMPro.TextMeshProUGUI txtName;
    /// <summary>
    /// 家族名字
    /// </summary>
    public TMPro.TextMeshProUGUI txtFamily;

    /// <summary>
    /// 无限上滑
    /// </summary>
    public ReuseLayout reuseLayout;
}
