/*
 * Scene references for one date cell: label, button, highlight.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeRerunLeftItemCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtTime;
    public Button btn;
    public Image select;
}
