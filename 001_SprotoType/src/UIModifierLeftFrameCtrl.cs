/*
 * Holds two sliders and a dropdown for UIModifierLeftFrameScreen to bind.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using TMPro;

#region
public class UIModifierLeftFrameCtrl : UISubCtrlBase
{
  public Slider jingTou;
  public Slider zhanDou;
  public CommonNewDropDown dropDownZhenLv;
}
#endregion
