/*
 * Binds one friend row. UpdateScreen fills in the name, level and online state and creates a head
 * sub-screen, and toggling the row broadcasts the friend and the toggle state to listeners.
 */
using SprotoType;
using UnityEngine.Events;

public class UIGoodFriendItemScreen : SubScreenBase
{
    UIGoodFriendItemCtrl m_Ctrl;
    Friend_GetFriendList.response.friendInfo roleAttr;

    public UIGoodFriendItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIGoodFriendItemCtrl;

        m_Ctrl.togSelect.onValueChanged.RemoveAllListeners();
        m_Ctrl.togSelect.onValueChanged.AddListener(OnValueChanged);
    }

    void OnValueChanged(bool isOn)
    {
        // Broadcasts the friend stored by the last UpdateScreen; before any update no friend has
        // been stored.
        EventManager.OnSelectGoodFriend.BroadcastMessage(roleAttr, isOn);
    }

    public void UpdateScreen(Friend_GetFriendList.response.friendInfo _roleAttr)
    {
        roleAttr = _roleAttr;
        m_Ctrl.txtName.text = roleAttr.name;
        // Format string 31007 takes roleAttr.trans as argument 0 and the level as argument 1.
        m_Ctrl.txtLev.text = string.Format(LanguageUtil.GetLanguageMsgByID(31007), roleAttr.trans, roleAttr.level);
        m_Ctrl.goOnLine.SetActiveEx(roleAttr.isOnLine);
        m_Ctrl.goOffLine.SetActiveEx(!roleAttr.isOnLine);
        // A new head sub-screen is created on the parent screen every time the row is updated.
        ctrl.parentScreen.CreateSubScreen<UICommonHeadScreen>(m_Ctrl.headCtrl, new UICommonHeadScreenParam(roleAttr.rid, roleAttr.headId, null)).UpdateScreen(roleAttr.headId);
    }

}
