/*
 * References for one required-item slot: item icon, tips button, count text.
 */
using TMPro;
using UnityEngine.UI;

public class UIFaBuXuanShangItemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Button btn;
    public TextMeshProUGUI txtNum;
}
