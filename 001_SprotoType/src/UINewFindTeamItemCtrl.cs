/*
 * Holds one team cell's head widget, level, fast and count labels, and join button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewFindTeamItemCtrl : UISubCtrlBase
{
    public UICommonHeadCtrl headCtrl;
    public TextMeshProUGUI txtLevel;
    public TextMeshProUGUI txtFast;
    public TextMeshProUGUI txtNum;
    public Button btn;
}
