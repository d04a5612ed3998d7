/*
 * Scene references for one invite list row: head, name, level and selection toggle.
 */
using TMPro;
using UnityEngine.UI;

public class UITeamInvitaItemCtrl : UISubCtrlBase
{
    public UICommonHeadCtrl headCtrl;

    public TextMeshProUGUI txtName;

    public TextMeshProUGUI txtLev;

    public Toggle togBg;
}
