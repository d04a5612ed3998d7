/*
 * Groups public references for a team window: three tabs, a close button, three sub-controls and
 * an image set.
 */
using UnityEngine;
using UnityEngine.UI;
using Framework.UI;

public class UITeamCtrl : UICtrlBase
{
    public Tab    tabTeam;
    public Tab    tabFriend;
    public Tab    tabFind;
    public Button btnClose;
    public UICreateTeamCtrl createTeamCtrl;
    public UINewFindTeamCtrl findTeamCtrl;
    public UIFriendCtrl friendCtrl;
    public UIImgHuanPi  huanPi;
}
