/// <summary>
/// Left panel of UIRoleShowScreen: shows the role it is given, drawn with its mount, aura, title
/// and light effect, with its name and level.
/// </summary>
public class UIRoleShowLeftScreen : SubScreenBase
{
    private UIRoleShowLeftCtrl m_Ctrl;

    public UIRoleShowLeftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleShowLeftCtrl;
    }

    public void SetRole(Role role)
    {
        m_Ctrl.txtName.text = role.roleAttr.name;
        m_Ctrl.txtLv.text = string.Format(LanguageUtil.GetLanguageMsgByID(31007), role.roleAttr.trans, role.roleAttr.level);
        // The model is kept under this panel's name, so a new role replaces the one shown.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.raw, role.roleAttr);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
    }
}
