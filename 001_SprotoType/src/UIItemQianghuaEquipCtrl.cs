/*
 * Inspector-wired widget references for the equipment sub-panel: PVP and PVE item controls on a
 * left and a right side, plus buttons, texts and image lists. It has no behavior of its own.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIItemQianghuaEquipCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtNowQiangHua;//显示当前进度
    public List<TextMeshProUGUI> textName;//当前强化大师，下一级名称
    public UIItemEquipPVPCtrl leftItemPVP;
    public UIItemEquipPVPCtrl leftItemPVE;
    public Button AddItem;
    public List< Image> imgIcon;
    public Image imgAdd;
    public TextMeshProUGUI txtNextQiangHua;
    public UIItemEquipPVPCtrl rightItemPVP;
    public UIItemEquipPVPCtrl rightItemPVE;
    public UIItemQianghuaEquipItemCtrl ItemCtrl;
    public Transform itemTrans;
    public List<TextMeshProUGUI> txtHuoBi;
    public Image imgXingYun;
    public Button btnXingYun;
    public TextMeshProUGUI txtXingNum;
    public Button btnGoShop;
    public List<TextMeshProUGUI> txtGai;
    public Button btn;
    public Transform trans;
    public List<Image> imgMax;
}
