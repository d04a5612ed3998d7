/*
 * Holds the widgets that UIModifierRightAtcAtcChongWuScreen wires up: a toggle with its image, two
 * dropdowns and two target buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightAtcAtcChongWuCtrl : UISubCtrlBase
{
    public Button btnShouci;
    public Image imgShouci;
    public CommonNewDropDown dropDownShouci;
    public Button shouciDuixiang;

    public CommonNewDropDown dropDownYiBan;
    public Button YiBanDuixiang;
}
