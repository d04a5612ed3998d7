/*
 * Button and check-image pairs that UIModifierLeftAtcScreen binds clicks to and shows or hides.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using TMPro;

#region
public class UIModifierLeftAtcCtrl : UISubCtrlBase
{
  public Button btnAtc;
  public Image imgAtc;
  public Button btnOut;
  public Image imgOut;
  public Button btnFast;
  public Image imgFast;
  public Button btnZD;
  public Image imgZD;
}
#endregion
