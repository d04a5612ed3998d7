/*
 * Holds the bindings for the refinery selecter window: the close and OK buttons, the selectable
 * list layout, three right-side detail views for item, equipment and pet, and the image set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UIRefinerySelecterCtrl 
/// </summary>
public class UIRefinerySelecterCtrl : UICtrlBase
{
    //ctrl使用说明：将整个界面视为一个物体，将其拆分为几个组件部分，将该物体绑定在这些组件上

    public Button btnClose;
    public Button btnOk;
    public ReuseLayout reuseLayout;
    public UISameItemSelecterRightItemCtrl rightItemCtrl;
    public UISameItemSelecterRightEquipCtrl rightEquipCtrl;
    public UISameItemSelecterRightPetCtrl rightPetCtrl;
    public UIImgHuanPi huanPi;
}
