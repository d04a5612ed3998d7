/*
 * One item cell of the chat input panel: shared item view and button.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIChatInputItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl commonItemCtrl;

    public Button btn;
}
