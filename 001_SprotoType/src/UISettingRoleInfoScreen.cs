/*
 * Shows the current role's name, level, id, head icon and offline time, and wires three buttons:
 * logout, logout all and return to origin. Listeners are added in OnInit and removed in OnDestroy
 * with the same method groups, so each removal matches its addition.
 */
using UnityEngine;

/// 角色信息
public class UISettingRoleInfoScreen : SubScreenBase
{
    UISettingRoleInfoCtrl m_Ctrl;

    public UISettingRoleInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // The cast happens in the constructor, so m_Ctrl is set before OnInit and OnDestroy use
        // it.
        m_Ctrl = ctrl as UISettingRoleInfoCtrl;
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btnLoginOut.onClick.RemoveListener(OnClickLogout);
        m_Ctrl.btnLoginOutAll.onClick.RemoveListener(OnClickLogoutAll);
        m_Ctrl.btnTransferOrigon.onClick.RemoveListener(OnClickTransferOrigon);
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.btnLoginOut.onClick.AddListener(OnClickLogout);
        m_Ctrl.btnLoginOutAll.onClick.AddListener(OnClickLogoutAll);
        m_Ctrl.btnTransferOrigon.onClick.AddListener(OnClickTransferOrigon);
        m_Ctrl.txtName.text = Role.Instance.roleAttr.name;
        m_Ctrl.txtLev.text = StringUtil.GetRoleLevel(Role.Instance.roleAttr);
        m_Ctrl.txtId.text = Role.Instance.roleAttr.rid.ToString();
        m_Ctrl.txtSeverName.text = "";
        
        m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(Role.Instance.roleAttr.headId);
        // txtLX is optional; when it is not assigned, the offline time is not shown.
        if (m_Ctrl.txtLX != null)
        {
            m_Ctrl.txtLX.text = GetTime();
        }
    }

    void OnClickLogout()
    {
        string strTitle = LanguageUtil.GetLanguageMsgByID(70120L);

        // Logout runs only when the confirm box's callback fires. The two logout buttons differ
        // only in the message id and the flag passed to LoginOutParam: false here, true for logout
        // all.
        var uiParam = new UIConfirmMsgBoxScreenParam(strTitle, (resuble) =>
        {
            StateMachine.Instance.ChangeState<LoginOut>(new LoginOutParam(false));
        });
        GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(uiParam);
    }

    void OnClickLogoutAll()
    {
        string strTitle = LanguageUtil.GetLanguageMsgByID(70119L);

        var uiParam = new UIConfirmMsgBoxScreenParam(strTitle, (resuble) =>
        {
            StateMachine.Instance.ChangeState<LoginOut>(new LoginOutParam(true));
        });
        GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(uiParam);
    }

    void OnClickTransferOrigon()
    {
        // While the role is navigating, the return is refused with a tip and the settings screen
        // stays open.
        if (Role.Instance.isNavigate)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(34766L),true);
            return;
        }
        // Otherwise the request is sent and the whole settings screen is closed.
        ClientSendProtocolMsg.SendRoleBackRecord();
        GameUIManager.Instance.CloseUI<UISettingScreen>();
    }

    string GetTime()
    {
        // Treats offLineTime as seconds and drops leftover seconds: 7500 gives 2 hours and (7500 -
        // 7200) / 60 = 5 minutes, both passed as arguments to the language message.
        long time = Role.Instance.roleAttr.offLineTime;
        long hours = time /3600;
        long minutes = (time - hours*3600) /60;
        return LanguageUtil.GetLanguageMsgByID(40000000150L, hours, minutes);
    }
}
