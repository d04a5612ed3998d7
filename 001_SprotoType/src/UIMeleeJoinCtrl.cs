/*
 * Inspector references for the join tab: the name-row layout, start and stone buttons, placeholder
 * images and begin and end time labels.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeJoinCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;

    public Button btnStone;
    public Button btnStart;

    public Image noStart;
    public Image noImg;
    public TextMeshProUGUI txtStartTime;
    public TextMeshProUGUI txtEndTime;
}
