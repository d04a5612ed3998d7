/*
 * Shows a paged list of battle reports for an NPC, opened with a UINpcVideoScreenParameter. OnInit
 * sets up the ReuseLayout with UINpcVideoItemScreen cells and subscribes to the GetVideos
 * response. It then takes the request id from the NPC config's first script value and asks for
 * page 1. Each reply for the current page replaces the list, updates the page count and label, and
 * rebuilds the layout. The left and right buttons step through the pages with wraparound and hide
 * the list until the next reply arrives. OnClose unsubscribes and recycles the window's own sprite
 * bundle.
 */
using System.Collections.Generic;
using Data;
using SprotoType;

/// <summary>
/// Carries the NPC id the window is opened for; it is passed unchanged to each row to look up the
/// NPC name.
/// </summary>
public class UINpcVideoScreenParameter : ScreenParameter
{
    public long npcId;

    public UINpcVideoScreenParameter(long npcId)
    {
        this.npcId = npcId;
    }
}

public class UINpcVideoScreen : ScreenBase
{
    private UINpcVideoCtrl m_Ctrl;
    private UINpcVideoScreenParameter m_Param;

    /// <summary>
    /// Id sent in page requests, taken from script[0] of the NPC config rather than the parameter's
    /// npc id itself.
    /// </summary>
    private long npcId;
    private List<Other_GetVideos.response.videosInfo> m_videosInfo = new List<Other_GetVideos.response.videosInfo>();
    /// <summary>
    /// The current page, counted from 1; it starts at 1 to match the first request.
    /// </summary>
    private int pageIndex = 1;
    /// <summary>
    /// Page count from the last accepted reply, kept at least 1.
    /// </summary>
    private int pageMaxIndex = 1;

    public UINpcVideoScreen(ScreenParameter parameter) : base("UINpcVideo", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINpcVideoCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),
            "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "img_fanye");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcvideo"),
            "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "btn_mutou");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "btn_mutou");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcvideo"),
            "img-changtiao");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "img_VS");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "btn_6_big");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "img_win");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "img_win");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // m_Ctrl must already be set by OnLoadSuccessed. InitEvent sets npcId before
        // requestData(1) uses it, so the call order here matters.
        m_Param = param as UINpcVideoScreenParameter;
        InitScreen();
        InitEvent();
        requestData(1);
    }

    void InitScreen()
    {
        // The list stays hidden with zero cells until the first reply fills it.
        GameObjectEx.SetActiveEx(m_Ctrl.reuseLayout, false);
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINpcVideoItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
        GameObjectEx.SetActiveEx(m_Ctrl.btnLeft, true);
        GameObjectEx.SetActiveEx(m_Ctrl.btnRight, true);
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<Other_GetVideos.response>(OnGetVideos);
        npcId = Common.m_Configs.GetNpcByID(m_Param.npcId).script[0];
        m_Ctrl.btnLeft.onClick.AddListener(OnClickLeft);
        m_Ctrl.btnRight.onClick.AddListener(OnClickRight);
    }

    void OnClickRight()
    {
        // With one page there is nothing to step to.
        if (pageMaxIndex == 1)
        {
            return;
        }

        // Wraps past the last page: with 3 pages, right from page 3 gives 4, which is reset to 1.
        pageIndex++;
        if (pageIndex > pageMaxIndex)
        {
            pageIndex = 1;
        }

        // The list stays hidden until OnGetVideos accepts the reply for the new page.
        GameObjectEx.SetActiveEx(m_Ctrl.reuseLayout, false);
        requestData(pageIndex);
    }

    void OnClickLeft()
    {
        if (pageMaxIndex == 1)
        {
            return;
        }

        // Wraps before the first page: with 3 pages, left from page 1 gives 0, which is set to 3.
        pageIndex--;
        if (pageIndex < 1)
        {
            pageIndex = pageMaxIndex;
        }

        GameObjectEx.SetActiveEx(m_Ctrl.reuseLayout, false);
        requestData(pageIndex);
    }

    /// <summary>
    /// The parameter shadows the pageIndex field; callers pass the field's value.
    /// </summary>
    void requestData(int pageIndex)
    {
        ClientSendProtocolMsg.SendGetVideos(npcId,pageIndex);
    }

    /// <summary>
    /// index runs from 0 to cellCount - 1 over the list from the latest accepted reply.
    /// </summary>
    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UINpcVideoItemScreen).UpdataItem(m_videosInfo[index],m_Param.npcId);
    }

    void OnGetVideos(Other_GetVideos.response response)
    {
        // Replies for any page other than the one now selected are dropped, so after quick clicks
        // only the reply for the last chosen page updates the list.
        if (pageIndex != response.page)
        {
            return;
        }
        // The list is replaced by the reply's list, not appended to.
        m_videosInfo = response.videosInfos;
        pageMaxIndex = (int) response.maxPage;
        // A maxPage of 0, meaning no reports, is treated as one page, so the label reads "1 / 1"
        // and the paging buttons do nothing.
        if (pageMaxIndex == 0)
        {
            pageMaxIndex = 1;
            pageIndex = 1;
        }

        m_Ctrl.page.text = string.Format("{0} / {1}", pageIndex, pageMaxIndex);
        GameObjectEx.SetActiveEx(m_Ctrl.reuseLayout, true);
        m_Ctrl.reuseLayout.cellCount = m_videosInfo.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Unregistering keeps later replies from calling into this closed screen.
        EventManager.UnRegSprotoEvent<Other_GetVideos.response>(OnGetVideos);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcvideo"));
    }
}
