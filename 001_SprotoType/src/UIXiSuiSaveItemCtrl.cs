/*
 * One requirement row: a shared item widget and an owned/needed count text.
 */
using UnityEngine;
using TMPro;

public class UIXiSuiSaveItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtNum;
}
