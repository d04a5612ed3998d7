/*
 * Holds the team window's three tabs, the close button, the controllers for the create, find and
 * partner panels, and the up, down and huanPi references.
 */
using UnityEngine;
using UnityEngine.UI;
using Framework.UI;

public class UINewTeamCtrl : UICtrlBase
{
    public Tab tabTeam;
    public Tab tabFriend;
    public Tab tabFind;
    public Button btnClose;

    public UICreateTeamCtrl createTeamCtrl;

    public UINewFindTeamCtrl findTeamCtrl;

    public UIFriendCtrl friendCtrl;

    public Transform up;
    public Transform down;
    public UIImgHuanPi huanPi;
}
