/*
 * Scene references for one video cell: two role previews with names and counts, time and round
 * texts, and the download-or-play button with its label.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeRerunRightItemCtrl : UISubCtrlBase
{
    public RawImage leftRaw;
    public RawImage rightRaw;

    public TMPro.TextMeshProUGUI leftName;
    public TMPro.TextMeshProUGUI rightName;

    public TMPro.TextMeshProUGUI txtTime;

    public TMPro.TextMeshProUGUI leftNum;
    public TMPro.TextMeshProUGUI rightNum;

    public TMPro.TextMeshProUGUI txtBout;
    public Button btn;
    public TMPro.TextMeshProUGUI txtBtn;
}
