/*
 * Scene references for one mail attachment slot, which shows either an item view or a pet view.
 */
using TMPro;
using UnityEngine.UI;

public class UILookMailItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public CommonPetCtrl petCtrl;
}
