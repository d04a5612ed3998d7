/*
 * Button and check-image pairs for five chat channel filters, plus the dropdown used to choose
 * chat text colour.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using TMPro;

#region
public class UIModifierLeftChannelCtrl : UISubCtrlBase
{
  public Button btnSystem;
  public Image imgSystem;
  public Button btnFamily;
  public Image imgFamily;
  public Button btnTeam;
  public Image imgTeam;
  public Button btnMap;
  public Image imgMap;
  public Button btnStar;
  public Image imgStar;
  public CommonNewDropDown dropDownLtYs;
}
#endregion
