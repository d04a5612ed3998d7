/*
 * References for one swap slot: item display, stepper, count label.
 */
using UnityEngine;
using TMPro;

public class UISwapSpiritStoneItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public ValueAddSub valueAdd;
    public TextMeshProUGUI txtNum;
}
