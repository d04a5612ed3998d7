/*
 * Holds the item widget and amount label for one currency cost row.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIHuiLuLeftHuoBiCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;

    public TextMeshProUGUI txtNum;
}
