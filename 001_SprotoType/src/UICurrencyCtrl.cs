/*
 * References for the currency bar: its item ctrls and skin images.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;

public class UICurrencyCtrl : UICtrlBase
{
    public List<CurrecyItemCtrl> list;
    public UIImgHuanPi huanPi;
}
