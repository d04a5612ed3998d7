/*
 * Runs the video browser screen, which has three tabs: two paged lists of recorded videos fetched
 * with SendGetVideos (type 1 or 2), and a list of live family battles. Turning on a tab's toggle
 * sets videoMode, resets to page 1 and sends a request. Replies arrive through a sproto event and
 * a message route and are kept only when they match the current tab (and page). They then set the
 * cell count and rebuild a reusable layout whose UIVideoItemScreen cells are filled by
 * OnUpdateItem. The left and right buttons step the page with wraparound; on load the images are
 * reskinned from atlas bundles, and on close both handlers are unregistered.
 */
using System.Collections.Generic;
using SprotoType;
using TMPro;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIVideoScreenParam : ScreenParameter
{
    /// <summary>
    /// Tab to open with; OnInit turns on the matching toggle from it.
    /// </summary>
    public EVideoMode videoMode;

    public UIVideoScreenParam(EVideoMode _videoMode)
    {
        videoMode = _videoMode;
    }
}

public class UIVideoScreen : ScreenBase
{
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIVideoCtrl;
        OnHuanPi();
    }
    
    
    /// <summary>
    /// Replaces sprites on the ctrl's huanPi image list by fixed index, loading from the
    /// uispr_public and uispr_uivideo bundles, so the indices must match the list set up on the
    /// ctrl; indices 17 and 18 are left as they are.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_3");
        
        m_Ctrl.huanPi.images[2].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uivideo"),"renwutu");
        m_Ctrl.huanPi.images[3].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uivideo"),"renwutu3");  
        m_Ctrl.huanPi.images[4].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uivideo"),"renwutu");
        m_Ctrl.huanPi.images[5].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uivideo"),"renwutu3");   
        m_Ctrl.huanPi.images[6].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uivideo"),"renwutu");
        m_Ctrl.huanPi.images[7].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uivideo"),"renwutu3");  
        
        m_Ctrl.huanPi.images[8].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_fanye");
        m_Ctrl.huanPi.images[9].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_mutou");
        m_Ctrl.huanPi.images[10].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_jiantou");
        m_Ctrl.huanPi.images[11].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_mutou");    
        m_Ctrl.huanPi.images[12].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_jiantou");
        m_Ctrl.huanPi.images[13].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_lineshitou20");
        
        m_Ctrl.huanPi.images[14].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uivideo"),"renwutu00");
        m_Ctrl.huanPi.images[15].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_VS");
        
        m_Ctrl.huanPi.images[16].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_6_big");

        m_Ctrl.huanPi.images[19].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_win");
        m_Ctrl.huanPi.images[20].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_win"); 
        
    }
    private  UIVideoCtrl m_Ctrl;
    private UIVideoScreenParam m_Param;
    /// <summary>
    /// The current page and the page count are 1-based; a reported count of 0 is raised to 1 by
    /// both reply handlers.
    /// </summary>
    private int pageIndex = 1;
    private int pageMaxIndex = 1;
    /// <summary>
    /// Only one of these lists drives the cells: OnUpdateItem prefers m_videosInfo whenever it is
    /// non-empty, which is why the live reply clears it.
    /// </summary>
    List<Other_GetVideos.response.videosInfo> m_videosInfo = new List<Other_GetVideos.response.videosInfo>();
    List<Guild_GetFamilyBattleList.response.FamilyBattleList> m_familyList = new List<Guild_GetFamilyBattleList.response.FamilyBattleList>();
    /// <summary>
    /// Current tab, set only by InitSubScreen; the reply handlers use it to drop replies meant for
    /// another tab.
    /// </summary>
    private EVideoMode videoMode;

    public UIVideoScreen(ScreenParameter parameter) : base("UIVideo", parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIVideoScreenParam;
        RegisterScreenClose(m_Ctrl.btnClose);
        // Handlers are registered here and removed in OnClose.
        EventManager.RegSprotoEvent<Other_GetVideos.response>(OnGetVideos);
        MessageRoute.Reg(typeof(Guild_GetFamilyBattleList.response), OnGetFamilyBattleListResponse);
        InitEvent();
        InitScreen();
        // InitEvent's listeners are already attached, so turning a toggle on here can send the
        // first request through InitSubScreen; a toggle set to false does nothing in its listener.
        m_Ctrl.togFamly.NewIsOn = m_Param.videoMode == EVideoMode.Famly;
        m_Ctrl.togTurbulence.NewIsOn = m_Param.videoMode == EVideoMode.Turbulence;
        m_Ctrl.togFamlyLive.NewIsOn = m_Param.videoMode == EVideoMode.Live;
    }

    private void InitScreen()
    {
        // The layout stays hidden with zero cells until the first reply arrives.
        m_Ctrl.reuseLayout.SetActiveEx(false);
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIVideoItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
        m_Ctrl.btnLeft.SetActiveEx(true);
        m_Ctrl.btnRight.SetActiveEx(true);
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIVideoItemScreen itemScreen = subScreenBase as UIVideoItemScreen;
        // index is below the cellCount that the last handler set from the list it stored.
        if (m_videosInfo.Count > 0)
        {
            itemScreen.UpdateItem(m_videosInfo[index]);
        }
        else if (m_familyList.Count > 0)
        {
            itemScreen.UpdataItem(m_familyList[index]);
        }
    }

    private void InitEvent()
    {
        m_Ctrl.btnLeft.onClick.AddListener(OnClickLeft);
        m_Ctrl.btnRight.onClick.AddListener(OnClickRight);
        m_Ctrl.togFamly.onValueChanged.AddListener((v) =>
        {
            // Each listener acts only when its toggle turns on, so the tab being turned off sends
            // nothing.
            if (v) InitSubScreen(EVideoMode.Famly);
        });
        m_Ctrl.togTurbulence.onValueChanged.AddListener((v) =>
        {
            if (v) InitSubScreen(EVideoMode.Turbulence);
        });
        m_Ctrl.togFamlyLive.onValueChanged.AddListener((v) =>
        {
            if (v) InitSubScreen(EVideoMode.Live);
        });
    }

    void OnClickRight()
    {
        // With a single page, both paging buttons do nothing.
        if (pageMaxIndex == 1)
        {
            return;
        }

        // Wraps forward: with 3 pages, page 3 becomes 4 and is reset to 1.
        pageIndex++;
        if (pageIndex > pageMaxIndex)
        {
            pageIndex = 1;
        }

        // The list stays hidden until the reply for the new page arrives and OnGetVideos shows it
        // again.
        m_Ctrl.reuseLayout.SetActiveEx(false);
        requestData(pageIndex);
    }


    void OnClickLeft()
    {
        if (pageMaxIndex == 1)
        {
            return;
        }

        // Wraps backward: with 3 pages, page 1 becomes 0 and is set to 3.
        pageIndex--;
        if (pageIndex < 1)
        {
            pageIndex = pageMaxIndex;
        }

        m_Ctrl.reuseLayout.SetActiveEx(false);
        requestData(pageIndex);
    }

    /// <summary>
    /// Famly sends SendGetVideos with type 1 and Turbulence with type 2, both using the page. The
    /// live list always requests with 0 and ignores the page. btnObj is shown only for the two
    /// paged tabs.
    /// </summary>
    void requestData(int pageIndex)
    {
        switch (videoMode)
        {
            case EVideoMode.Famly:
                ClientSendProtocolMsg.SendGetVideos(1, pageIndex);
                m_Ctrl.btnObj.SetActive(true);
                break;
            case EVideoMode.Turbulence:
                ClientSendProtocolMsg.SendGetVideos(2, pageIndex);
                m_Ctrl.btnObj.SetActive(true);
                break;
            case EVideoMode.Live:
                ClientSendProtocolMsg.SendGuildGetFamilyBattleList(0);
                m_Ctrl.btnObj.SetActive(false);
                break;
            default:
                break;
        }
    }

    private void OnGetVideos(Other_GetVideos.response response)
    {
        if (videoMode == EVideoMode.Live)
            return;
        // A reply for any page other than the one last requested, for example after quick clicks,
        // is dropped.
        if (pageIndex != response.page)
        {
            return;
        }

        m_videosInfo = response.videosInfos;
        // A maxPage of 0 raises the count to 1 and resets the page to 1, so the label reads 1 / 1.
        pageMaxIndex = (int) response.maxPage;
        if (pageMaxIndex == 0)
        {
            pageMaxIndex = 1;
            pageIndex = 1;
        }

        m_Ctrl.txtPage.text = string.Format("{0} / {1}", pageIndex, pageMaxIndex);
        m_Ctrl.reuseLayout.SetActiveEx(true);
        // cellCount comes from the list just stored, so OnUpdateItem never indexes past it.
        m_Ctrl.reuseLayout.cellCount = m_videosInfo.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false);
    }

    private void OnGetFamilyBattleListResponse(MessageRouteArg arg)
    {
        if (videoMode != EVideoMode.Live)
            return;
        // Clearing the video list makes OnUpdateItem fall through to the family list.
        m_videosInfo.Clear();
        m_familyList = arg.familyBattleLists;
        m_Ctrl.reuseLayout.SetActiveEx(true);
        m_Ctrl.reuseLayout.cellCount = m_familyList.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false);
        // The live request does not page, so this count only feeds the label and the paging
        // buttons' single-page guard.
        pageMaxIndex = arg.videosMaxPage;
        if (pageMaxIndex == 0)
        {
            pageMaxIndex = 1;
            pageIndex = 1;
        }
        m_Ctrl.txtPage.text = string.Format("{0} / {1}", pageIndex, pageMaxIndex);
    }

    /// <summary>
    /// Switching tabs always restarts at page 1 and hides the list until the reply arrives; the old
    /// lists stay in memory until a reply replaces them.
    /// </summary>
    private void InitSubScreen(EVideoMode _videoMode)
    {
        videoMode = _videoMode;
        pageIndex = 1;
        m_Ctrl.reuseLayout.SetActiveEx(false);
        requestData(pageIndex);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Other_GetVideos.response>(OnGetVideos);
        MessageRoute.UnReg(typeof(Guild_GetFamilyBattleList.response), OnGetFamilyBattleListResponse);
        
        // Only the uispr_uivideo bundle is recycled here; uispr_public is left loaded.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uivideo"));
    }
}
