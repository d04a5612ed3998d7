/*
 * Text fields for one row of the first log list.
 */
using TMPro;

public class UILotteryNewLogItem1Ctrl : UISubCtrlBase
{
    public TextMeshProUGUI time;
    public TextMeshProUGUI point;
    public TextMeshProUGUI result;
    public TextMeshProUGUI stage;
}
