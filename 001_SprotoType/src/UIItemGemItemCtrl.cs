/*
 * References for one selectable gem cell: item view, selection highlight, button.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIItemGemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Image imgSelect;
    public Button btn;
}
