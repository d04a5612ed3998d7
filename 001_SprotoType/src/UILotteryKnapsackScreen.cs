/*
 * Depot window listing stored lottery rewards. OnInit sets the sprites, prepares an empty
 * ReuseLayout, registers both response handlers, and then sends the depot info request. The info
 * response rebuilds the list from depotInfo.Values, and a take response triggers a fresh info
 * request, so the list refreshes after each take. OnClose unregisters both handlers.
 */
using UnityEngine;
using System.Collections.Generic;

public class UILotteryKnapsackScreen: ScreenBase
{
    private UILotteryKnapsackCtrl m_Ctrl;

    /// <summary>
    /// 奖池列表
    /// </summary>
    private List<SprotoType.LotteryRewardInfo> lotteryRewardInfos;

    public UILotteryKnapsackScreen(ScreenParameter parameter) : base("UILotteryKnapsack",parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryKnapsackCtrl;
        SetImg();
        InitScreen();
        InitEvent();

        // Sent last, after the handlers are registered in InitEvent, so its response is received.
        ClientSendProtocolMsg.SendLotteryDepotInfo();
    }

    private void SetImg()
    {
        m_Ctrl.images[0].sprite = UITool.GetLotterySprite("img_jiangli_diban");
        m_Ctrl.images[1].sprite = UITool.GetLotterySprite("img_jiangli_dingbu");
        m_Ctrl.images[2].sprite = UITool.GetLotterySprite("img_wukai_kuang");
        m_Ctrl.images[3].sprite = UITool.GetLotterySprite("img_gengduo_kuang");
        m_Ctrl.images[4].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        if (m_Ctrl.m_UILotteryKnapsackd_melnorio != null)
        {
            m_Ctrl.m_UILotteryKnapsackd_melnorio.huanpi();
        }
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<SprotoType.Lottery_LotteryDepotInfo.response>(OnLotteryDepotInfo);
        EventManager.RegSprotoEvent<SprotoType.Lottery_LotteryDepotGet.response>(OnLotteryDepotGet);
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILotteryKnapsackItemScreen);
        // Added with +=, unlike the skill screen's plain assignment. Cell count stays 0 until data
        // arrives.
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
        if (m_Ctrl.txtCiShu != null)
        {
           // txtCiShu is optional. Message 40000000199 is formatted with the role's
           // lotteryAllTimes.
           m_Ctrl.txtCiShu.text = LanguageUtil.GetLanguageMsgByID(40000000199, Singleton<Role>.Instance.roleAttr.lotteryAllTimes);
        }
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UILotteryKnapsackItemScreen).Updata(lotteryRewardInfos[index]);
    }

    private void OnLotteryDepotInfo(SprotoType.Lottery_LotteryDepotInfo.response response)
    {
        // The list order follows the enumeration order of depotInfo.Values. OnUpdateItem indexes
        // into this list.
        lotteryRewardInfos = new List<SprotoType.LotteryRewardInfo>(response.depotInfo.Values);
        m_Ctrl.reuseLayout.cellCount =lotteryRewardInfos.Count;
        m_Ctrl.reuseLayout.Rebuild(true);
    }

    private void OnLotteryDepotGet(SprotoType.Lottery_LotteryDepotGet.response response)
    {
        // Requests the depot again so the list reflects what was just taken.
        ClientSendProtocolMsg.SendLotteryDepotInfo();
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<SprotoType.Lottery_LotteryDepotInfo.response>(OnLotteryDepotInfo);
        EventManager.UnRegSprotoEvent<SprotoType.Lottery_LotteryDepotGet.response>(OnLotteryDepotGet);
    }
}
