/*
 * View references for one buff entry: icon, turn count text and click button.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BattleRoleInfoBuffItemCtrl : UISubCtrlBase {
    public Image imgIcon;
    public TextMeshProUGUI txtNum;
    public Button btn;
}
