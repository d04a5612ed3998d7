/*
 * Lists reward entries held in a server-side depot. OnInit prepares an empty recycled list,
 * registers the two response handlers and then requests the depot contents. The info response
 * replaces the list and rebuilds it. A depot-get response triggers a fresh info request, so the
 * list is refreshed from the server rather than edited locally. Both handlers are removed on
 * close.
 */
using System.Collections.Generic;
using SprotoType;

public class UILotteryChangKuScreen : ScreenBase
{
    private UILotteryChangKuCtrl m_Ctrl;
    /// <summary>
    /// Null until the first info response; the cell count of 0 keeps OnUpdateItem from indexing it
    /// before then.
    /// </summary>
    private List<LotteryRewardInfo> lotteryRewardInfos;

    public UILotteryChangKuScreen(ScreenParameter parameter) : base("UILotteryChangKu", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UILotteryChangKuCtrl;
        OnHuanPi();
    }
    
    private void OnHuanPi()
    {
        // Slot indices must match the prefab's images list order.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "img_cjj_biaoti");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang3");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "cjj_cangku");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "bangding");
    }

    protected override void OnInit()
    {
        base.OnInit();
        
        // Setup and handler registration come before the request, so the response has a listener
        // when it arrives.
        InitScreen();
        InitEvent();
        ClientSendProtocolMsg.SendLotteryDepotInfo();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<Lottery_LotteryDepotInfo.response>(OnLotteryDepotInfo);
        EventManager.RegSprotoEvent<Lottery_LotteryDepotGet.response>(OnLotteryDepotGet);
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILotteryKnapsackItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        // Cells are UILotteryKnapsackItemScreen instances because InitScreen set that type.
        var ctrl = screenBase as UILotteryKnapsackItemScreen;
        ctrl.Updata(lotteryRewardInfos[index]);
    }

    private void OnLotteryDepotInfo(Lottery_LotteryDepotInfo.response response)
    {
        // Copies the dictionary's values; row order follows the dictionary's enumeration order.
        lotteryRewardInfos = new List<LotteryRewardInfo>(response.depotInfo.Values);
        
        m_Ctrl.reuseLayout.cellCount = lotteryRewardInfos.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }

    private void OnLotteryDepotGet(Lottery_LotteryDepotGet.response response)
    {
        // Refetches the whole depot, which then arrives through OnLotteryDepotInfo.
        ClientSendProtocolMsg.SendLotteryDepotInfo();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Unregisters both handlers so responses after close do not touch this screen.
        EventManager.UnRegSprotoEvent<Lottery_LotteryDepotInfo.response>(OnLotteryDepotInfo);
        EventManager.UnRegSprotoEvent<Lottery_LotteryDepotGet.response>(OnLotteryDepotGet);
    }
}
