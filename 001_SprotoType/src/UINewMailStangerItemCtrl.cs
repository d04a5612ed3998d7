/*
 * Scene references for one stranger chat row: the left and right bubbles and the optional YiDu
 * label.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewMailStangerItemCtrl : UISubCtrlBase
{
    public GameObject leftGo;
    public GameObject rightGo;
    public ChatCtrl leftCtrl;
    public ChatCtrl rightCtrl;
    public TextMeshProUGUI txtYiDu;
}
