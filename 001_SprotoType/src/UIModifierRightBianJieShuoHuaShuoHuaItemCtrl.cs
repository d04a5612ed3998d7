/*
 * Holds the widgets of one list row: two state buttons, a delete button, the line text, and a
 * selection image with its button.
 */
using TMPro;
using UnityEngine.UI;

public class UIModifierRightBianJieShuoHuaShuoHuaItemCtrl : UISubCtrlBase
{
    public Button btnSyong;
    public Button btnYSyong;
    public Button btnDel;
    public TextMeshProUGUI txt;
    public Image imgSelect;
    public Button btnSelect;
}
