/*
 * Exposes the widgets of the auto-talk panel: two toggle buttons with their check images, a colour
 * dropdown, a multi-box fee dropdown, a text input with its add button, the reusable list, and the
 * sort and finish buttons.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieShuoHuaShuoHuaCtrl : UISubCtrlBase
{
    public Button btnQiCai;
    public Image imgQiCai;

    public CommonNewDropDown dropDown;

    public Button btnZiDong;
    public Image imgZiDong;

    public CommonNewDuoDropDown dropDownXiaoHao;

    public TMP_InputField txtHua;

    public Button btnTianjia;

    public ReuseLayout reuseLayout;

    public Button btnPaiXu;
    public Button btnWC;
    public Image imgSelect;
}
