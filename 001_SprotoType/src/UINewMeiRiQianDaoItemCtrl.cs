/*
 * Widgets for one daily reward cell: the item view, the title, the state images, the button and
 * the effect object.
 */
using UnityEngine.UI;
using TMPro;

public class UINewMeiRiQianDaoItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl CommonItem;
    public TextMeshProUGUI txtTitle;
    public Image imgReceive;
    public Image imgMask;
    public Button btn;

    public UnityEngine.GameObject effect;
}
