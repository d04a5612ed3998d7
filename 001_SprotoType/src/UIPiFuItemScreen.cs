using Data;

/// <summary>
/// One cosmetic cell of UIPiFuScreen: mode 1 skins, 2 auras, 3 titles, 4 trails. It shows the
/// icon and name, whether the role owns the item, wears it (imgUse) and has its bonus on (imgAdd).
/// Clicking it selects it and tells the screen through EventManager.OnSelectRolePiFu.
/// </summary>
public class UIPiFuItemScreen : SubScreenBase
{
    private UIPiFuItemCtrl m_Ctrl;
    private UICommonItemScreen itemScreen;

    public long id { get; private set; }
    public int mode { get; private set; }

    public UIPiFuItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UIPiFuItemCtrl;
        itemScreen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
        m_Ctrl.btn.onClick.AddListener(OnClick);
        SetSelect(false);
    }

    /// <summary>
    /// Skins come with their SkinDefine (and id 0); the other modes with their config id.
    /// </summary>
    public void UpdateItem(long _id, SkinDefine skin, int _mode, Role role)
    {
        mode = _mode;
        id = skin != null ? skin.ID : _id;
        var look = Look(mode, id, skin, role);
        string name = LanguageUtil.GetLanguageMsgByID(look.name);
        itemScreen.UpdateItem(UITool.GetItemSprite(look.icon), 1, name);
        m_Ctrl.txtName.text = name;
        m_Ctrl.txtHas.SetActiveEx(look.owned);
        m_Ctrl.txtNot.SetActiveEx(!look.owned);
        m_Ctrl.imgUse.SetActiveEx(look.used);
        m_Ctrl.imgAdd.SetActiveEx(look.bonus);
    }

    /// <summary>
    /// Name and icon of a cosmetic, and the role's state for it: owned, worn, bonus on. An id
    /// without a config row gives name and icon 0.
    /// </summary>
    public static (long name, long icon, bool owned, bool used, bool bonus) Look(int mode, long id, SkinDefine skin, Role role)
    {
        var attr = role.roleAttr;
        var net = SingletonTemplate<NetDataManager>.Instance;
        switch (mode)
        {
            case 1:
                skin = skin ?? Common.m_Configs.GetSkinByID(id);
                return (skin?.name ?? 0, skin?.icon ?? 0, net.IsHasSkin(id, attr.rid), attr.skinUse == id, attr.skinAttrIdList.Contains(id));
            case 2:
                var arua = Common.m_Configs.GetAruaByID(id);
                return (arua?.name ?? 0, arua?.iconId ?? 0, net.IsHasArua(id, attr.rid), attr.useAruaId == id, attr.aruaAttrIdList.Contains(id));
            case 3:
                var tile = Common.m_Configs.GetTileByID(id);
                return (tile?.name ?? 0, tile?.iconId ?? 0, net.IsHasTile(id, attr.rid), attr.useTileId == id, attr.titleAttrIdList.Contains(id));
            case 4:
                var trail = Common.m_Configs.GetTrailByID(id);
                return (trail?.name ?? 0, trail?.iconId ?? 0, net.IsHasTrail(id, attr.rid), attr.useTrailId == id, attr.trailAttrIdList.Contains(id));
        }
        return (0, 0, false, false, false);
    }

    public void SetSelect(bool select)
    {
        m_Ctrl.imgSelect.SetActiveEx(select);
    }

    private void OnClick()
    {
        SetSelect(true);
        EventManager.OnSelectRolePiFu.BroadcastMessage(this);
    }
}
