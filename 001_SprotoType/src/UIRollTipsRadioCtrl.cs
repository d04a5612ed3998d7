/*
 * Widget references for the scrolling broadcast: a banner template, start and end anchors, and the
 * gap between banners.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
///UIRollTipsRadioCtrl界面
/// </summary>
public class UIRollTipsRadioCtrl : UICtrlBase
{
    public UIFlapScreenCtrl FlapScreenCtrl;
    public Transform origon;
    public Transform end;
    public float space;
}
