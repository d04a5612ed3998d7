/*
 * Exposes the store window's references: four tabs, a reusable cell layout, a close button, the
 * right-hand detail control and the huanPi image holder.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UIStoreCtrl : UICtrlBase
{
    public ToggleBase tab1;

    public ToggleBase tab2;

    public ToggleBase tab3;

    public ToggleBase tab4;

    public ReuseLayout reuseLayout;

    public Button btnClose;

    public UIStoreRightCtrl ctrlBase;
    public UIImgHuanPi huanPi;
}
