/*
 * Holds assigned references for a screen's widgets: a close button, name text, raw image, five
 * combination tabs, three sub-controllers, a toggle button and several transforms. It has no
 * behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UINewzhuangbanCtrl : UICtrlBase
{

    public Button btnClose;
    public TextMeshProUGUI txtName;
    public RawImage raw;
    public UIItemCombinTab tabPif;
    public UIItemCombinTab tabGuanH;

    public UIItemCombinTab tabChengH;
    public UIItemCombinTab tabQiQ;
    public UIItemCombinTab tabZhengR;

    public Button btnleft;
    public UIPiFuCtrl piFuCtrl;
    public UIQiZhengCtrl zhengCtrl;
    public UIZhengRongCtrl rongCtrl;
    public Button btnShou;
    public Transform transShou;
    public Transform transZi;
    public Transform up;
    public Transform down;
    public Transform up1;
    public Transform down1;
    public UIImgHuanPi huanPi;

}
