/*
 * Holds a map cell's selection highlight, name label and button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewFindTeamMapCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public TextMeshProUGUI txtName;

    public Button btn;
}
