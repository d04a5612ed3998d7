/*
 * Holds the references for the pet panel: a close button, five tabs, and the sub-view controllers
 * and skin image that the panel hosts.
 */
using TMPro;

using UnityEngine;

using UnityEngine.UI;

public class UIPetPanelCtrl : UICtrlBase {

  public Button btnClose;



  public Tab tabPet;

  public Tab tabWarehouse;

  /// <summary>
  /// The depot, box and map each have an older and a newer controller field here.
  /// </summary>
  public Tab tabNewWarehouse;

  public Tab tabManual;

  public Tab tabHuishou;



  public UIPetBaseCtrl baseCtrl;

  public UIPetBoxCtrl boxCtrl;

  public UIPetNewBoxCtrl newboxCtrl;

  public UIPetRespotiCtrl petRespotiCtrl;

  public UIPetNewRespotiCtrl petNewRespotiCtrl;

  public UIPetMapCtrl petMapCtrl;

  public UIPetNewMapCtrl petNewMapCtrl;

  public UIPetHuiShouCtrl huiShouCtrl;

  public UIImgHuanPi huanPi;
}
