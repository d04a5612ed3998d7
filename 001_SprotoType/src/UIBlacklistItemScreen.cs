/*
 * Drives one blacklist row. UpdateScreen stores the role id, builds the head and fills the name,
 * and the remove button sends a blacklist request for that stored id.
 */
using UnityEngine;

public class UIBlacklistItemScreen : SubScreenBase
{
    public UIBlacklistItemCtrl m_Ctrl;

    public long rid;

    public UIBlacklistItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBlacklistItemCtrl;
        m_Ctrl.btnRemove.onClick.RemoveAllListeners();
        m_Ctrl.btnRemove.onClick.AddListener(OnClickRemove);
    }

    private void OnClickRemove()
    {
        // Sends the rid stored by the last UpdateScreen, with operation 2; before any update rid
        // is 0.
        ClientSendProtocolMsg.SendNewBlackListManage(rid, 2);
    }

    public void UpdateScreen(long _rid, long head, string name)
    {
        rid = _rid;
        ctrl.parentScreen.CreateSubScreen<UICommonHeadScreen>(m_Ctrl.headCtrl, new UICommonHeadScreenParam(rid, head));
        m_Ctrl.txtName.text = name;
    }
}
