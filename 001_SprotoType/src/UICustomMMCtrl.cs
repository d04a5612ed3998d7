/*
 * Holds the panel's widgets: close and confirm buttons, four UICustomMMItemCtrl sub-controls, and
 * a UIImgHuanPi skin component.
 */
using UnityEngine;
using UnityEngine.UI;
public class UICustomMMCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnOk;
    public UICustomMMItemCtrl mMItemCtrl1;
    public UICustomMMItemCtrl mMItemCtrl2;
    public UICustomMMItemCtrl mMItemCtrl3;
    public UICustomMMItemCtrl mMItemCtrl4;
    public UIImgHuanPi huanPi;
}
