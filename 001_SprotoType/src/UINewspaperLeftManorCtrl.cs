/*
 * Holds one manor button and its label for the left manor picker.
 */
using TMPro;
using UnityEngine.UI;

public class UINewspaperLeftManorCtrl : UISubCtrlBase
{
    public Button btn;
    public TextMeshProUGUI txt;
}
