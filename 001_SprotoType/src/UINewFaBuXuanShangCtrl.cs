/*
 * Inspector references for UINewFaBuXuanShangScreen: close button, template button and its parent,
 * two sub-panels, skin images.
 */
using UnityEngine.UI;
using UnityEngine;

public class UINewFaBuXuanShangCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btn;
    public Transform trans;
    public UINewFaBuXuanShangXSCtrl shangXSCtrl;
    public UINewFaBuXuanShangRWCtrl shangRWCtrl;
    public UIImgHuanPi huanPi;
}
