/*
 * Shows the player's blacklist in a recycled list. After load it caches the controller and sets
 * the skin sprites. On init it registers the close button and two protocol handlers, prepares an
 * empty list and requests the blacklist from the server. Each blacklist response replaces the
 * cached entries and resizes the list, and each blacklist-management response triggers a fresh
 * request, so the view reloads after every change. Closing unregisters both handlers and recycles
 * the blacklist sprite bundle.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;

public class UIGoodFriendBlacklistScreen : ScreenBase
{
    UIGoodFriendBlacklistCtrl m_Ctrl;
    /// <summary>
    /// Copy of the latest blacklist response values; list cells read from it by position.
    /// </summary>
    List<NewEmail_GetNewBlackList.response.friendInfo> friendInfos = new List<NewEmail_GetNewBlackList.response.friendInfo>();

    public UIGoodFriendBlacklistScreen(ScreenParameter parameter) : base("UIGoodFriendBlackList", parameter)
    {

    }

    /// <summary>
    /// Assigns m_Ctrl, which OnInit dereferences, so this must run before OnInit.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIGoodFriendBlacklistCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_goodfriendblacklist"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_goodfriendblacklist"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();

        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewEmail_GetNewBlackList.response>(BlackListManage);
        EventManager.RegSprotoEvent<NewEmail_NewBlackListManage.response>(OnNewBlackListManage);
        InitScreen();

        ClientSendProtocolMsg.SendGetNewBlackList();
    }

    /// <summary>
    /// Replaces the cached entries all at once; an empty blacklist gives zero cells.
    /// </summary>
    void BlackListManage(NewEmail_GetNewBlackList.response response)
    {
        friendInfos.Clear();
        friendInfos.AddRange(response.blackList.Values);
        m_Ctrl.reuseLayout.cellCount = friendInfos.Count;
        m_Ctrl.reuseLayout.Rebuild(true);
    }

    /// <summary>
    /// Any management response re-requests the full list instead of editing the cache, and the
    /// reply is handled by BlackListManage.
    /// </summary>
    void OnNewBlackListManage(NewEmail_NewBlackListManage.response response)
    {
        ClientSendProtocolMsg.SendGetNewBlackList();
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBlacklistItemScreen);
        // The list starts empty until the first response arrives.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Gives the cell at index the uid, head id and name of the entry at the same position.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        (subScreen as UIBlacklistItemScreen).UpdateScreen(friendInfos[index].uid, friendInfos[index].headId, friendInfos[index].name);
    }

    protected override void OnClose()
    {
        base.OnClose();

        EventManager.UnRegSprotoEvent<NewEmail_GetNewBlackList.response>(BlackListManage);
        EventManager.UnRegSprotoEvent<NewEmail_NewBlackListManage.response>(OnNewBlackListManage);
        // Only the blacklist bundle is recycled; the public bundles used in OnHuanPi stay loaded.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_goodfriendblacklist"));
    }
}
