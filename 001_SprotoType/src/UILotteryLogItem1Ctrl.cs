/*
 * Holds the four text fields that one row of the first log list writes into.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;

public class UILotteryLogItem1Ctrl : UISubCtrlBase
{
    public TextMeshProUGUI time;
    public TextMeshProUGUI point;
    public TextMeshProUGUI result;
    public TextMeshProUGUI stage;
   
}
