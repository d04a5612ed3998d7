/*
 * Holds the control references for one selection-list cell: a text label and a toggle.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UINetSelectItemCtrl:UISubCtrlBase
{
    public TextMeshProUGUI txt;
    public Toggle tog;
}
