using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

/// <summary>
/// Widget references for the refinery side of the panel. They cover three monster pick slots and a
/// placeholder shown while nothing is selected. They also cover the guide, put-in and combine
/// buttons, the success rate, and the currency rows.
/// </summary>
public class UIItemCombinRightItemRefineryCtrl : UISubCtrlBase
{
    /// <summary>
    /// 怪物挑选--歼灭花瓶怪
    /// </summary>
    public UIItemCombinRightItemRefineryItemCtrl itemCtrl1;
    /// <summary>
    /// 怪物挑选--觉醒
    /// </summary>
    public UIItemCombinRightItemRefineryItemCtrl itemCtrl2;
    /// <summary>
    /// 怪物挑选--任意怪物
    /// </summary>
    public UIItemCombinRightItemRefineryItemCtrl itemCtrl3;
    /// <summary>
    /// 未选中物体时的界面
    /// </summary>
    public GameObject obj;
    /// <summary>
    /// 图鉴按钮
    /// </summary>
    public Button btnManual;
    /// <summary>
    /// 放入
    /// </summary>
    public Button btnPutIn;
    /// <summary>
    /// 合成
    /// </summary>
    public Button btnSynthesis;
    /// <summary>
    /// 成功率
    /// </summary>
    public TextMeshProUGUI success;
    /// <summary>
    /// 必须货币需求
    /// </summary>
    public TextMeshProUGUI Currency;
    /// <summary>
    /// 必须货币需求布局
    /// </summary>
    public Transform Layout;
}
