/*
 * Declares the widget references of the material refining screen and a parameter class that
 * carries an integer, an itemMakeForNewInfo record and an int callback into that screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using Data;
using TMPro;

//UICaiLiaoFangRu

/// <summary>
/// ui界面——材料精炼
/// </summary>
public class UICaiLiaoFangRuCtrl : UICtrlBase
{
    public Button btnClose;
    public UICommonItemCtrl itemCtrl;

    public TextMeshProUGUI txtCgL;
    public TextMeshProUGUI txtShi;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtNum;
    public Button btnOK;
    public Button btnNo;
    public UIImgHuanPi huanPi;
}
/// <summary>
/// 参数
/// </summary>
public class UICaiLiaoFangRuScreenParameter : ScreenParameter
{
    public int cg;
    public itemMakeForNewInfo itemMake;
    public Action<int> action;

    /// <summary>
    /// Only stores the three arguments; none of them is checked for null.
    /// </summary>
    public UICaiLiaoFangRuScreenParameter(int cg, itemMakeForNewInfo itemMake,Action<int> action)
    {
        this.cg = cg;
        this.itemMake = itemMake;
        this.action = action;
    }
}
