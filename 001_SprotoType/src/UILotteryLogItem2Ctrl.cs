/*
 * Time text, way text and detail button for one reward log row.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;

public class UILotteryLogItem2Ctrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI txtWay;
    public Button btn;
}
