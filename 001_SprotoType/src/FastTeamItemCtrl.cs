/*
 * Holds the inspector-assigned widgets of one team list entry, plus a leader flag.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class FastTeamItemCtrl : UISubCtrlBase
{
    public Image            imgIcon;
    public TextMeshProUGUI  txtName;
    public TextMeshProUGUI  txtLv;
    public Image            imgJob;
    public Button           btn;
    public bool             isLeader;

}
