/*
 * Field holder for a lower pet area: three item sub-controls, an inventory object, an icon, a
 * count text and a sacrifice button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIItemCombinRightDownItemPetCtrl : UISubCtrlBase
{
    public UIItemCombinRightDownItemPetItemCtrl itemCtrl1;
    public UIItemCombinRightDownItemPetItemCtrl itemCtrl2;
    public UIItemCombinRightDownItemPetItemCtrl itemCtrl3;
    public GameObject inventory;
    public Image icon;
    public TextMeshProUGUI goodsNum;
    public Button sacrifice;
}
