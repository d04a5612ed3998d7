/*
 * UI references for one date cell: its label, click button and highlight image.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILuanDouRerunLeftItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTime;
    public Button btn;
    public Image select;
}
