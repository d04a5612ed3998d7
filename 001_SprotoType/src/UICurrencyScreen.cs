/*
 * Shows the currency bar for one role. The parameter's show mode picks which items are visible:
 * Town and Fight use fixed lists from showList, while All shows every item. Active and Score items
 * are hidden in every mode. InitScreen rebuilds the visible items and their CurrecyItemScreen
 * sub-screens, and it reruns whenever OnCurrencyChange fires for the tracked role's rid.
 * OnMessageHead can switch the tracked role to another rid and pushes that role into the current
 * sub-screens.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class UICurrencyScreenParam : ScreenParameter
{
    /// <summary>
    /// Selects the visible currency set. Only Town and Fight have entries in showList; InitScreen
    /// handles All on its own.
    /// </summary>
    public ECurrecyShowMode showMode;

    public UICurrencyScreenParam(ECurrecyShowMode mode)
    {
        this.showMode = mode;
    }
}

public class UICurrencyScreen : ScreenBase
{
    private UICurrencyCtrl m_Ctrl;
    private UICurrencyScreenParam m_Param;
    /// <summary>
    /// Currency types per show mode. For example, Fight shows Stone, Diamond and Medal, and Town
    /// adds OnLine.
    /// </summary>
    Dictionary<ECurrecyShowMode, List<ECurrecyType>> showList = new Dictionary<ECurrecyShowMode, List<ECurrecyType>>()
    {
        { ECurrecyShowMode.Town,new List<ECurrecyType>(){ECurrecyType.Stone,ECurrecyType.Diamond,ECurrecyType.Medal,ECurrecyType.OnLine} },
        { ECurrecyShowMode.Fight,new List<ECurrecyType>(){ECurrecyType.Stone,ECurrecyType.Diamond,ECurrecyType.Medal} }
    };

    /// <summary>
    /// Role whose currency changes trigger a rebuild. It starts as the local player and can be
    /// replaced by OnMessageHead.
    /// </summary>
    public Role role = Role.Instance;

    public UICurrencyScreen(ScreenParameter parameter)
            : base("UICurrency", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UICurrencyCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Slots come in pairs across twelve entries: even indices get a currency icon and odd ones
        // the same plus-button sprite, so huanPi.images needs at least twelve entries.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_jiahao3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_jiahao3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "gold");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_jiahao3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "lockDenar");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_jiahao3");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_jiahao3");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "score");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_jiahao3");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // If the caller passes a different parameter type, m_Param is null; InitScreen reads
        // m_Param.showMode.
        m_Param = param as UICurrencyScreenParam;
        RegisterFEvent(EventManager.OnCurrencyChange.Register(OnCurrencyChange));
        // Removing before adding stops the handler from being added twice across repeated OnInit
        // calls.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);

        InitScreen();

    }

    /// <summary>
    /// Rebuilds only for the tracked role's rid and ignores changes for any other rid.
    /// </summary>
    private void OnCurrencyChange(long rid)
    {
        if (role.roleAttr.rid == rid)
        {
            InitScreen();
        }
    }

    /// <summary>
    /// Hides every item and clears subScreenList first, so each rebuild starts from scratch and
    /// repeated calls do not pile up sub-screens.
    /// </summary>
    private void InitScreen()
    {
        foreach (var item in m_Ctrl.list)
        {
            item.SetActiveEx(false);
        }

        subScreenList.Clear();

        if (m_Param.showMode == ECurrecyShowMode.All)
        {
            foreach (var item in m_Ctrl.list)
            {
                if (item.type != ECurrecyType.Active && item.type != ECurrecyType.Score)
                {
                    item.SetActiveEx(true);
                    CreateSubScreen<CurrecyItemScreen>(item);
                }
            }
        }
        else
        {
            // Uses the indexer, so any mode other than All needs an entry in showList.
            var arr = showList[m_Param.showMode];
            foreach (var item in m_Ctrl.list)
            {
                // An item shows only if it is listed for the mode and is not Active or Score; in
                // Town, a Medal item passes and an Active item does not.
                if (arr.Contains(item.type) && item.type != ECurrecyType.Active && item.type != ECurrecyType.Score)
                {
                    item.SetActiveEx(true);
                    CreateSubScreen<CurrecyItemScreen>(item);
                }
            }
        }
    }

    /// <summary>
    /// Ignores the tracked role's own rid. Any other rid becomes the tracked role, so later
    /// OnCurrencyChange checks compare against it, and each current sub-screen receives it through
    /// SetRole.
    /// </summary>
    private void OnMessageHead(long rid, GameObject obj, HeadType type)
    {
        if (rid == role.roleAttr.rid)
        {
            return;
        }
        role = MultiDataMgr<Role>.GetEx(rid);
        foreach (var item in subScreenList)
        {
            (item as CurrecyItemScreen).SetRole(role);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Matches the AddEventListener call made in OnInit.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
    }
}
