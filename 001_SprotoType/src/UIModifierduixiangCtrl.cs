/*
 * Controls for the target picker: title, close, confirm and cancel buttons, five option buttons
 * each with a mark image, and an image set to reskin.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using TMPro;

#region
public class UIModifierduixiangCtrl : UICtrlBase
{
  public TextMeshProUGUI txtTittle;
  public Button btnClose;
  public Button btnMR;
  public Image imgMR;
  public Button btnZJ;
  public Image imgZJ;
  public Button btnZC;
  public Image imgZC;
  public Button btnRY;
  public Image imgRY;
  public Button btnDR;
  public Image imgDR;
  public Button btnOk;
  public Button btnNo;
  public UIImgHuanPi huanPi;
}
#endregion
