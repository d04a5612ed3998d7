/*
 * Controls for the left panel: a reusable list of role cells, name and level text, and the
 * controls handed to each of the six child sub-screens.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using TMPro;
using SprotoType;

#region
public class UIModifierLeftCtrl : UISubCtrlBase
{
  public ReuseLayout reuseLayout;
  public TextMeshProUGUI txtName;
  public TextMeshProUGUI txtN;
  public UIModifierLeftAtcCtrl AtcCtrl;
  public UIModifierLeftHideCtrl HideCtrl;
  public UIModifierLeftSoundCtrl SoundCtrl;
  public UIModifierLeftFrameCtrl FrameCtrl;
  public UIModifierLeftChannelCtrl ChannelCtrl;
  public UIModifierLeftOtherCtrl OtherCtrl;
}
#endregion
