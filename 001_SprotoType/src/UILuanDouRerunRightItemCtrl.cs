/*
 * Widgets of one video row: the two role model images, names and counts, the fight time, the round
 * label, and the action button with its label.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILuanDouRerunRightItemCtrl : UISubCtrlBase
{
    public RawImage leftRaw;
    public RawImage rightRaw;
    public TextMeshProUGUI leftName;
    public TextMeshProUGUI rightName;
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI leftNum;
    public TextMeshProUGUI rightNum;
    public TextMeshProUGUI txtBout;
    public Button btn;
    public TextMeshProUGUI txtBtn;
}
