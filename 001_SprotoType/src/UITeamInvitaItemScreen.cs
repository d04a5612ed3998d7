/*
 * Fills one row of the team-invite list from either a guild member's RoleAttr or a friend-list
 * entry. It reports the row's role id when its toggle turns on. Both UpdateScreen overloads store
 * rid, which OnValueChanged later broadcasts through EventManager.OnSelectItem.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UITeamInvitaItemScreen : SubScreenBase
{
    private UITeamInvitaItemCtrl m_Ctrl;

    private RoleAttr roleAttr;

    private Friend_GetFriendList.response.friendInfo friendInfo;

    private long rid;

    public UITeamInvitaItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITeamInvitaItemCtrl;
        // The listener is added once, so a reused row broadcasts whichever rid the latest
        // UpdateScreen stored.
        m_Ctrl.togBg.onValueChanged.AddListener(OnValueChanged);
    }

    public void UpdateScreen(RoleAttr _roleAttr)
    {
        roleAttr = _roleAttr;
        rid = roleAttr.rid;
        m_Ctrl.txtName.text = roleAttr.name;
        m_Ctrl.txtLev.text = StringUtil.GetRoleLevel(roleAttr);
        m_Ctrl.parentScreen.CreateSubScreen<UICommonHeadScreen>(m_Ctrl.headCtrl, new UICommonHeadScreenParam(roleAttr));
    }

    public void UpdateScreen(Friend_GetFriendList.response.friendInfo _friendInfo)
    {
        friendInfo = _friendInfo;
        rid = friendInfo.rid;
        m_Ctrl.txtName.text = friendInfo.name;
        // Message 31007 is used as a format string, with trans as argument 0 and level as argument
        // 1.
        m_Ctrl.txtLev.text = string.Format(LanguageUtil.GetLanguageMsgByID(31007L), friendInfo.trans, friendInfo.level);
        ctrl.parentScreen.CreateSubScreen<UICommonHeadScreen>(m_Ctrl.headCtrl, new UICommonHeadScreenParam(friendInfo.rid, friendInfo.headId, null)).UpdateScreen(friendInfo.headId, null);
    }

    private void OnValueChanged(bool isOn)
    {
        if (isOn)
        {
            // Turning the toggle off sends nothing, so the listener keeps the last selected id; -1
            // fills the unused index argument.
            EventManager.OnSelectItem.BroadcastMessage(rid, -1L);
        }
    }
}
