/*
 * Shared item display and click button for one reward detail cell.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;

public class UILotteryLogLookItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Button btn;
}
