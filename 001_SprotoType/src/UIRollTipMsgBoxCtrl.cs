/*
 * Widget references for the rolling tip box: the message slot images and the reskin holder.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
///UIRollTipMsgBoxCtrl界面
/// </summary>
public class UIRollTipMsgBoxCtrl : UICtrlBase
{
    public List<Image> imgs;
    public UIImgHuanPi huanPi;
}
