/*
 * Holds the parts of one row: an item view, an icon and a number.
 */
using TMPro;
using UnityEngine.UI;

public class UICybernetItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Image img;
    public TextMeshProUGUI txt;
}
