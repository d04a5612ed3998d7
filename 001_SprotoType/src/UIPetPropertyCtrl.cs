using System.Collections.Generic;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Holds only scene references for the stats panel. The text lists are assigned in the Inspector,
/// and nothing here checks their lengths.
/// </summary>
public class UIPetPropertyCtrl : UISubCtrlBase
{
    /// <summary>
    /// 初始属性
    /// </summary>
    public List<TextMeshProUGUI> initial;
    /// <summary>
    /// 当前属性
    /// </summary>
    public List<TextMeshProUGUI> now;
    /// <summary>
    /// 预计加成成长属性
    /// </summary>
    public List<TextMeshProUGUI> forecast;
    /// <summary>
    /// 培养数据
    /// </summary>
    public List<TextMeshProUGUI> growth;
    /// <summary>
    /// 总培养值
    /// </summary>
    public TextMeshProUGUI allGrow;
    /// <summary>
    /// 战斗力
    /// </summary>
    public TextMeshProUGUI power;
    public TextMeshProUGUI power2;

    public Button grow;

    /// <summary>
    /// 通知位置
    /// </summary>
    public Transform pos;

	public bool isOn;
}
