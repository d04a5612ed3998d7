/*
 * Holds the inspector references for one role entry in the battle team list.
 */
using TMPro;
using UnityEngine.UI;

public class UIBattleTeamItemCtrl : UISubCtrlBase
{
    public Image icon;
    public Button btn;
    public Image select;
    public Image gou;
    public Image die;
    public TextMeshProUGUI txtName;
    public UIGrey grey;
}
