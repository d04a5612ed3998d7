/*
 * Slot view references: the item icon control, the slot button and its label text.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFeedMMLeftItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl ItemCtrl;
    public Button btn;
    public TextMeshProUGUI txtBtn;
}
