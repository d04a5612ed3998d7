/*
 * References for one ingredient cell: its item view and the count text.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UITipsItemSynthesisItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtNum;
}
