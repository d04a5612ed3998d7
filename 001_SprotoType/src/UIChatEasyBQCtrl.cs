/*
 * One emoji cell of the quick-pick panel: button and icon image.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIChatEasyBQCtrl : UISubCtrlBase
{
    public Button btn;
    public Image imgIcon;
}
