/*
 * One item cell of the quick-pick panel: shared item view and button.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIChatEasyItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;

    public Button btn;
}
