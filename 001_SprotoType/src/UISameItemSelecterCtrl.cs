/*
 * Holds the selector popup's widgets: close and confirm buttons, the reusable cell list, three
 * detail panels and reskinnable images.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISameItemSelecterCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnOk;
    public ReuseLayout reuseLayout;
    public UISameItemSelecterRightItemCtrl rightItemCtrl;
    public UISameItemSelecterRightEquipCtrl rightEquipCtrl;
    public UISameItemSelecterRightPetCtrl rightPetCtrl;
    public UIImgHuanPi huanPi;
}
