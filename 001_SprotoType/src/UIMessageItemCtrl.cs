/*
 * Widget references for one message row: times, text, portrait, hint dot and agree and refuse
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UIMessageItemCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI timeData;
    public Button btn;
    public GameObject point;
    public UICommonHeadCtrl headCtrl;
    public TMPro.TextMeshProUGUI countdown;
    public TMPro.TextMeshProUGUI info;

    public Button btnAgree;
    public Button btnDisagree;
}
