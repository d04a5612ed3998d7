/*
 * Scene references for one item cell; its screen toggles gou, suo, disable and every UIGrey
 * together.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightRightItemPetItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public GameObject gou;
    public Button btn;
    public Image disable;
    public Image suo;
    public List<UIGrey> uIs;
}
