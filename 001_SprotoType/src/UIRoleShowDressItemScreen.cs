using Data;

/// <summary>
/// One cell of UIRoleMakeupScreen's list: a mount skin, aura, trail or title, with its icon and
/// name and whether the role wears it (imgUse) and has its bonus on (imgAdd). OnClick selects it
/// and tells the screen through EventManager.OnSelectRoleShowItem.
/// </summary>
public class UIRoleShowDressItemScreen : SubScreenBase
{
    private UIRoleShowDressItemCtrl m_Ctrl;
    private UICommonItemScreen itemScreen;

    public long id { get; private set; }
    public EUIRoleShowDressMode mode { get; private set; }
    /// <summary>
    /// The mount's SkinDefine; null in the other modes.
    /// </summary>
    public SkinDefine rideDef { get; private set; }

    public UIRoleShowDressItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UIRoleShowDressItemCtrl;
        itemScreen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
        m_Ctrl.btn.onClick.AddListener(OnClick);
        SetSelect(false);
    }

    /// <summary>
    /// Mounts come with their SkinDefine (and id 0); the other modes with their config id.
    /// </summary>
    public void UpdateItem(long _id, SkinDefine skin, EUIRoleShowDressMode _mode, Role role)
    {
        mode = _mode;
        rideDef = skin;
        id = skin != null ? skin.ID : _id;
        // The same four kinds as UIPiFuScreen's modes.
        int piFuMode = 0;
        switch (mode)
        {
            case EUIRoleShowDressMode.ChangeRide: piFuMode = 1; break;
            case EUIRoleShowDressMode.Aura: piFuMode = 2; break;
            case EUIRoleShowDressMode.Appellation: piFuMode = 3; break;
            case EUIRoleShowDressMode.Trail: piFuMode = 4; break;
        }
        var look = UIPiFuItemScreen.Look(piFuMode, id, skin, role);
        itemScreen.UpdateItem(UITool.GetItemSprite(look.icon), 1, LanguageUtil.GetLanguageMsgByID(look.name));
        m_Ctrl.imgUse.SetActiveEx(look.used);
        m_Ctrl.imgAdd.SetActiveEx(look.bonus);
    }

    public void SetSelect(bool select)
    {
        m_Ctrl.imgSelect.SetActiveEx(select);
    }

    public void OnClick()
    {
        SetSelect(true);
        EventManager.OnSelectRoleShowItem.BroadcastMessage(this);
    }
}
