/*
 * Holds scene references for the equip view: a horizontal layout group, left and right equip
 * panels, a gem panel and a UIImgHuanPi component.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIItemEquipCtrl : UICtrlBase
{
    public HorizontalLayoutGroup layoutGroup;
    public UIItemEquipLeftCtrl leftCtrl;
    public UIItemEquipRightCtrl rightCtrl;
    public UIItemGemRightCtrl rightRightCtrl;
    public UIImgHuanPi huanPi;
}
