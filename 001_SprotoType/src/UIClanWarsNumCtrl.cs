/*
 * Holds a close button, a ReuseLayout list and a UIImgHuanPi for one panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIClanWarsNumCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
