/*
 * Shows the manor log window as a scrolling list. OnLoadSuccessed caches the control and sets
 * seven skin sprites. OnInit then wires the close button, subscribes to the NewGuildManorInfo
 * response and sends the request. When the reply arrives, its manor entries are appended to
 * manorList and the ReuseLayout is set up with UINpcManorLogItemScreen cells, one per entry, each
 * filled through OnUpdateItem. OnClose unsubscribes and recycles this window's own sprite bundle.
 */
using System.Collections.Generic;
using SprotoType;

public class UINpcManorLogScreen : ScreenBase
{
    private UINpcManorLogCtrl m_Ctrl;
    /// <summary>
    /// Entries from server replies; the layout's cell indices index into this list.
    /// </summary>
    private List<NewGuildManorListInfo> manorList = new List<NewGuildManorListInfo>();
    public UINpcManorLogScreen(ScreenParameter parameter) : base("UINpcManorLog", parameter) {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINpcManorLogCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Slots 0 through 6 are assigned, so huanPi.images needs at least seven entries.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"),
            "img_bg20");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"),
            "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"),
            "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"),
            "renwutu00");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
            "btn_6_big");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"),
            "img_chakan");
    }

    /// <summary>
    /// Relies on m_Ctrl already being set by OnLoadSuccessed. The response handler is registered
    /// before the request is sent, so the reply cannot arrive unhandled.
    /// </summary>
    protected override void OnInit()
    {
	    base.OnInit();
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewGuild_NewGuildManorInfo.response>(OnNewGuildManorInfoResponse);
        ClientSendProtocolMsg.SendNewGuildManorInfo();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Unregistering keeps later replies from calling into this closed screen.
        EventManager.UnRegSprotoEvent<NewGuild_NewGuildManorInfo.response>(OnNewGuildManorInfoResponse);
        
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"));
    }

    void OnNewGuildManorInfoResponse(NewGuild_NewGuildManorInfo.response response)
    {
        // Only the Values of response.manorList are taken, appended in that collection's
        // enumeration order.
        manorList.AddRange(response.manorList.Values);
        InitScreen();
    }

    void InitScreen()
    {
        // cellCount sets how many indices OnUpdateItem receives, 0 to manorList.Count - 1, and
        // Rebuild applies it.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINpcManorLogItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = manorList.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }

    /// <summary>
    /// The cast relies on every cell being the UINpcManorLogItemScreen type set in InitScreen.
    /// </summary>
    void OnUpdateItem(SubScreenBase subScreenBase,int index)
    {
        (subScreenBase as UINpcManorLogItemScreen).UpdateScreen(manorList[index]);
    }
}
