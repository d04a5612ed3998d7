/*
 * Lets the player pick one riding image for an item held by a role. InitScreen reads the item's
 * configured arg list and shows one cell per entry. A cell click arrives through
 * EventManager.OnClickRidingItem, records the index and previews the role with that image in the
 * raw image. OK sends the choice as a protocol message and closes. OnClose unregisters the event,
 * hides the preview and recycles this screen's sprite bundle.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 驯兽，座骑
/// </summary>
public class UISelectRidingCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnOk;
    public ReuseLayout reuseLayout;
    public RawImage raw;
    public UIImgHuanPi huanPi;
}

public class UISelectRidingScreenParameter : ScreenParameter
{
    /// <summary>
    /// Position in role.itemInfos of the item whose configuration supplies the choices; it is also
    /// sent as text on OK.
    /// </summary>
    public int itemIndex;
    public Role role;

    public UISelectRidingScreenParameter(int _itemIndex, Role _role)
    {
        itemIndex = _itemIndex;
        role = _role;
    }
}

public class UISelectRidingScreen : ScreenBase
{
    UISelectRidingCtrl m_Ctrl;
    UISelectRidingScreenParameter m_Param;

    /// <summary>
    /// Image ids as strings from the item definition; cell i shows arg[i].
    /// </summary>
    List<string> arg;
    Role role;
    /// <summary>
    /// Chosen cell position, or -1 while nothing has been picked; OK is ignored at -1.
    /// </summary>
    int index = -1;

    public UISelectRidingScreen(ScreenParameter parameter) : base("UISelectRiding", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISelectRidingCtrl;

        OnHuanPi();
    }

    private void OnHuanPi()
    {
        /* 图片换皮 */
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"), "img_paihangbang-bg2");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"), "img_zhuangshi_bian");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");

    }

    protected override void OnInit()
    {
        base.OnInit();

        // A UISelectRidingScreenParameter is expected here, since role and itemIndex are read from
        // it straight away.
        m_Param = param as UISelectRidingScreenParameter;
        role = m_Param.role;

        InitEvent();
        InitScreen();
    }

    void InitEvent()
    {
        // The listener is on a shared event, so OnClose has to remove it; otherwise a closed
        // screen would keep reacting to cell clicks.
        EventManager.OnClickRidingItem.AddEventListener(OnClickRidingItem);

        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            if (index != -1)
            {
                // The zero-based cell position is sent plus one, so the first entry goes out as 1,
                // together with the item index as text and the role's rid.
                ClientSendProtocolMsg.SendRoleNomalHandle(14, index + 1, m_Param.itemIndex.ToString(), false, role.roleAttr.rid);
                CloseSelf();
            }
        });
    }

    void InitScreen()
    {
        // itemIndex has to be a valid index into role.itemInfos, and its definition needs an arg
        // list, because cellCount comes from arg.Count.
        var item = role.itemInfos[m_Param.itemIndex];
        var itemDef = Common.m_Configs.GetItemByID(item.itemId);
        arg = itemDef.arg;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISelectRidingItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = arg.Count;
    }

    void OnClickRidingItem(int _index, int imgId)
    {
        index = _index;

        // The previous preview keyed by this control's name is hidden before a new one is shown,
        // so only one model occupies the raw image.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
        var uiRole = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(
             m_Ctrl.name, m_Ctrl.raw,
             role.roleAttr.imageId,
            imgId, 1, 3, 0, 0);
        GameObjectEx.SetActiveEx(m_Ctrl.raw, true);
        // The raw image's first child is expected to hold a Button; its listeners are cleared each
        // time so a click acts only on the latest preview.
        var btn = m_Ctrl.raw.transform.GetChild(0).GetComponent<Button>();

        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            uiRole.m_UIRole.ClickRole(false);
        });
    }

    /// <summary>
    /// The cell position is passed through so the cell can broadcast it back when clicked.
    /// </summary>
    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UISelectRidingItemScreen).Updata(arg[index], index);
    }

    protected override void OnClose()
    {
        base.OnClose();

        EventManager.OnClickRidingItem.RemoveListener(OnClickRidingItem);

        // Hiding by the same name used in OnClickRidingItem removes any preview model still shown.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);

        /* 换皮图片回收 */
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"));
    }
}
