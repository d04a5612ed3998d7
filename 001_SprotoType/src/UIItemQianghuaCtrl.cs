/*
 * Inspector references for the panel: a close button, two mode toggles, the two sub-controls they
 * switch between, and the sprite slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIItemQianghuaCtrl : UICtrlBase
{
    public Button btnClose;
    public ToggleBase tog1;
    public ToggleBase tog2;
    public UIItemQianghuaEquipCtrl equipCtrl;
    public UIItemQianghuaTuJianCtrl JianCtrl;
    public UIImgHuanPi huanPi;
}
