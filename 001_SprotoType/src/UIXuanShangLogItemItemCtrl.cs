/*
 * Inspector-assigned references for one required-item cell in a log row, filled by
 * UIXuanShangLogItemItemScreen.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIXuanShangLogItemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Button btn;
    public TextMeshProUGUI txtNum;
}
