/*
 * One pet cell of the quick-pick panel: button, head icon, name and property display.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UIChatEasyPetCtrl : UISubCtrlBase
{
    public Button btn;
    public Image imgIcon;
    public TextMeshProUGUI txt;
    public UISetProperty setProperty;
}
