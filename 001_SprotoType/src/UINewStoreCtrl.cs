/*
 * Holds the inspector references for a store panel: four tabs, a reusable list, a close button, a
 * right-side controller, two transforms and a skin component.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINewStoreCtrl : UICtrlBase
{
    public ToggleBase tab1;
    public ToggleBase tab2;
    public ToggleBase tab3;
    public ToggleBase tab4;
    public ReuseLayout  reuseLayout;
    public Button btnClose;
    public UINewStoreRightCtrl storeRightCtrl;
    public Transform up;
    public Transform down;
    public UIImgHuanPi huanPi;
}
