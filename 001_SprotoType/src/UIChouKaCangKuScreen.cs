/*
 * Runs a depot window that lists lottery rewards held in storage. Once the prefab loads, m_Ctrl is
 * bound and the skin images are swapped, and OnInit relies on that binding. OnInit then sets up
 * the reusable list with zero cells, registers the close button and two response handlers, and
 * requests the depot contents. The depot info response fills the list that backs the cells. Any
 * depot-get response triggers a fresh info request, so the list refreshes after items are taken.
 * Closing unregisters both handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using System.Collections.Generic;

public class UIChouKaCangKuCtrl_lanrolor : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}

public class UIChouKaCangKuScreen : ScreenBase
{
    public UIChouKaCangKuScreen(ScreenParameter parameter) : base("NewChouKaCangKu", parameter)
    {
    }

    private UIChouKaCangKuCtrl_lanrolor m_Ctrl;
    private List<LotteryRewardInfo> lotteryRewardInfos;
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChouKaCangKuCtrl_lanrolor;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        // Each sprite is assigned by slot index, so the indexes must match the order of images in
        // the prefab's skin component.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_bag");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "public_bg");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_icon");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitScreen();
        InitEvent();
        // The request is sent only after the handlers are registered, so the response cannot
        // arrive before OnLotteryDepotInfo is listening.
        ClientSendProtocolMsg.SendLotteryDepotInfo();
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<Lottery_LotteryDepotInfo.response>(OnLotteryDepotInfo);
        EventManager.RegSprotoEvent<Lottery_LotteryDepotGet.response>(OnLotteryDepotGet);
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIChoukaCangKuItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // Starting at zero cells keeps OnUpdateItem from indexing lotteryRewardInfos before the
        // first response has created it.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UIChoukaCangKuItemScreen).Updata(lotteryRewardInfos[index]);
    }

    void OnLotteryDepotInfo(Lottery_LotteryDepotInfo.response response)
    {
        // The dictionary values are copied into a list so that cells can be addressed by position.
        // Cell order follows the dictionary's enumeration order.
        lotteryRewardInfos = new List<LotteryRewardInfo>(response.depotInfo.Values);
        m_Ctrl.reuseLayout.cellCount = lotteryRewardInfos.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }

    void OnLotteryDepotGet(Lottery_LotteryDepotGet.response response)
    {
        // A depot-get is answered by re-requesting the whole depot, and that response rebuilds the
        // list.
        ClientSendProtocolMsg.SendLotteryDepotInfo();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removing the handlers here stops a closed screen from reacting to later depot responses.
        EventManager.UnRegSprotoEvent<Lottery_LotteryDepotInfo.response>(OnLotteryDepotInfo);
        EventManager.UnRegSprotoEvent<Lottery_LotteryDepotGet.response>(OnLotteryDepotGet);
    }
}
