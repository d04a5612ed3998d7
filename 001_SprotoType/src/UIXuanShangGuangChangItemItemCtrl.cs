/*
 * Inspector-assigned references for one required-item cell. UIXuanShangGuangChangItemItemScreen
 * fills the item icon and count text and wires the button to the item's tips.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIXuanShangGuangChangItemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Button btn;
    public TextMeshProUGUI txtNum;
}
