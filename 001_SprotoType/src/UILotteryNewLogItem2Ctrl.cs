/*
 * Widgets for one row of the second log list.
 */
using TMPro;
using UnityEngine.UI;

public class UILotteryNewLogItem2Ctrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI txtWay;
    public Button btn;
}
