/*
 * Holds the parts of one pet item cell: a highlight, an icon, a label and a button.
 */
using Data;

using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIItemCombinLeftPetItemItemCtrl : UISubCtrlBase
{
    public GameObject select;
    public Image icon;
    public TextMeshProUGUI symbol;
    public Button btn;
}
