/*
 * Holds the UI references for one manual row: icon, name text, condition text and an item cell.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinSacrificeManualItemCtrl : UISubCtrlBase
{
    public Image icon;
    public TextMeshProUGUI _name;
    public TextMeshProUGUI condition;
    public UICommonItemCtrl itemCtrl;
}
