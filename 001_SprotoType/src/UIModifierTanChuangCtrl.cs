/*
 * Declares the inspector references of a popup: a title, a close button, five button-and-image
 * pairs (ZJ, ZC, RY, XZ, DR), two ReuseLayouts, OK and No buttons, and a skin holder. Alongside it
 * is the ScreenParameter that opens the popup, which only stores what the caller passes.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIModifierTanChuangCtrl : UICtrlBase
{
    public TextMeshProUGUI txtTittle;
    public Button btnClose;
    public Button btnZJ;
    public Image imgZJ;
    public Button btnZC;
    public Image imgZC;
    public Button btnRY;
    public Image imgRY;
    public Button btnXZ;
    public Image imgXZ;
    public Button btnDR;
    public Image imgDR;
    public ReuseLayout reuseDY;
    public ReuseLayout reuseZC;
    public Button btnOk;
    public Button btnNo;
    public UIImgHuanPi huanPi;
}

/// <summary>
/// Holds the popup's title, the starting CmdArgTargetRule, and the callback that receives a
/// CmdArgTargetRule.
/// </summary>
public class UIModifierTanChuangScreenParameter : ScreenParameter
{
    public string title;
    public CmdArgTargetRule duiXiang;
    public Action<CmdArgTargetRule> action;

    /// <summary>
    /// Keeps the three arguments as given, with no null checks, so a null _action or _duixiang
    /// reaches the screen unchanged.
    /// </summary>
    public UIModifierTanChuangScreenParameter(string _title, CmdArgTargetRule _duixiang, Action<CmdArgTargetRule> _action)
    {
        title = _title;
        duiXiang = _duixiang;
        action = _action;
    }
}
