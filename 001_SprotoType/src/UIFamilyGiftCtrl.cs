/*
 * Widget references for the gift panel: a foldable list, placeholder and detail objects, item
 * detail fields, a make button, a close button and a skin component.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyGiftCtrl : UICtrlBase
{
    public FoldReuseLayout foldReuseLayout;
    public GameObject noClick;
    public GameObject clickInfo;
    public Image icon;
    public TextMeshProUGUI _name;
    public TextMeshProUGUI info;
    public TextMeshProUGUI condition;
    public Button btnMake;
    public Button btnClose;
    public UIImgHuanPi huanPi;
}
