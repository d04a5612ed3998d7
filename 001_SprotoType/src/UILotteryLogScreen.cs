/*
 * Log screen with two tabs: tab 1 lists results in reuse1 and tab 2 lists reward draws in reuse2.
 * Switching a tab on shows its panel and sends a server request. The reply arrives through the
 * registered response event and is stored, then it sets the matching list's cell count and that
 * list is rebuilt. Each visible cell is then filled by index from the stored list. OnInit wires
 * the lists before the events, and OnClose unregisters the response handler.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;
using SprotoType;

public class UILotteryLogScreen : ScreenBase
{

    private UILotteryLogCtrl m_Ctrl;
    private System.Collections.Generic.List<Lottery_LotteryInfoGet.response.resultListInfo> resultListInfos;
    private System.Collections.Generic.List<Lottery_LotteryInfoGet.response.rewardListInfo> rewardListInfos;

    public UILotteryLogScreen(ScreenParameter parameter) : base("UILotteryLog", parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryLogCtrl;

        SetImg();
        InitScreen();
        InitEvent();

        // Set after InitEvent, so the tab 1 listener is already attached when the first tab is
        // switched on.
        m_Ctrl.tog1.NewIsOn = true;
    }
    /// <summary>
    /// 设置图片
    /// </summary>
    private void SetImg()
    {
        m_Ctrl.images[0].sprite = UITool.GetLotterySprite("img_jiangli_diban");
        m_Ctrl.images[1].sprite = UITool.GetLotterySprite("img_jiangli_dingbu");
        m_Ctrl.images[2].sprite = UITool.GetLotterySprite("mutou2");
        m_Ctrl.images[3].sprite = UITool.GetLotterySprite("mutou3");
        m_Ctrl.images[4].sprite = UITool.GetLotterySprite("mutou2");
        m_Ctrl.images[5].sprite = UITool.GetLotterySprite("mutou3");
        m_Ctrl.images[6].sprite = UITool.GetLotterySprite("btn_104");
        m_Ctrl.images[7].sprite = UITool.GetLotterySprite("img_wukai_kuang");
        m_Ctrl.images[8].sprite = UITool.GetLotterySprite("btn_104");
        m_Ctrl.images[9].sprite = UITool.GetLotterySprite("img_wukai_kuang");
        m_Ctrl.images[10].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.images[11].sprite = UITool.GetLotterySprite("btn_112");
        m_Ctrl.images[12].sprite = UITool.GetLotterySprite("btn_112");
        m_Ctrl.images[13].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");

        //幸运奖红点
        if (SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount() > 0)
        {
            // This branch runs only with a positive luck count: slot 14 gets a sprite and txt is
            // shown. Otherwise txt is hidden and slot 14 keeps whatever sprite it already had.
            m_Ctrl.images[14].sprite = UITool.GetLotterySprite("img_wukai_kuang");
            GameObjectEx.SetActiveEx(m_Ctrl.txt, true);
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.txt, false);
        }
    }
    /// <summary>
    /// 初始化事件
    /// </summary>
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.tog1.onValueChanged.AddListener(v =>
        {
            // Only the switch to on sends a request, so turning a tab off does not trigger a
            // second request.
            if (v) SetMode(1);
        });
        m_Ctrl.tog2.onValueChanged.AddListener(v =>
        {
            if (v) SetMode(2);
        });
        // One handler serves both tabs and tells them apart by the response type.
        EventManager.RegSprotoEvent<Lottery_LotteryInfoGet.response>(OnLotteryInfoGet);
    }
    /// <summary>
    /// 初始化页面
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.reuse1.cellScreenBase = typeof(UILotteryLogItem1Screen);
        m_Ctrl.reuse1.onUpdateCell += OnUpdateItem1;
        // Both lists start empty and stay empty until a response sets their counts.
        m_Ctrl.reuse1.cellCount = 0;

        m_Ctrl.reuse2.cellScreenBase = typeof(UILotteryLogItem2Screen);
        m_Ctrl.reuse2.onUpdateCell += OnUpdateItem2;
        m_Ctrl.reuse2.cellCount = 0;

        m_Ctrl.txtAll.text = Singleton<Role>.Instance.roleAttr.lotteryAllTimes.ToString();




    }
    /// <summary>
    /// 小游戏列表item更新
    /// </summary>
    /// <param name="screenBase"></param>
    /// <param name="index"></param>
    private void OnUpdateItem1(SubScreenBase screenBase, int index)
    {
        (screenBase as UILotteryLogItem1Screen).Updata(resultListInfos[index]);
    }
    /// <summary>
    /// 抽奖列表item更新
    /// </summary>
    /// <param name="screenBase"></param>
    /// <param name="index"></param>
    private void OnUpdateItem2(SubScreenBase screenBase, int index)
    {
        (screenBase as UILotteryLogItem2Screen).Updata(rewardListInfos[index]);
    }
    /// <summary>
    /// 消息返回
    /// </summary>
    /// <param name="response"></param>
    private void OnLotteryInfoGet(Lottery_LotteryInfoGet.response response)
    {

        // Type 1 replaces the result list and resizes reuse1, and any other type goes to the
        // reward list and reuse2. The stored list is kept because the update callbacks index into
        // it later.
        if (response.type == 1)
        {
            //小游戏
            resultListInfos = response.resultInfoList;

            m_Ctrl.reuse1.cellCount = resultListInfos.Count;
            m_Ctrl.reuse1.Rebuild(true);
        }
        else
        {
            //抽奖
            rewardListInfos = response.rewardInfoList;
            m_Ctrl.reuse2.cellCount = rewardListInfos.Count;
            m_Ctrl.reuse2.Rebuild(true);
        }
    }
    /// <summary>
    /// 请求协议更新页面
    /// </summary>
    /// <param name="mode">1小游戏 2抽奖</param>
    private void SetMode(int mode)
    {


        // Mode 1 shows the bigSmall panel and mode 2 shows the choujiang panel, and each call
        // hides the other panel.
        m_Ctrl.bigSmall.SetActive(mode == 1);
        m_Ctrl.choujiang.SetActive(mode == 2);

        //向服务器申请消息回应
        ClientSendProtocolMsg.SendLotteryInfoGet(mode, 1, 300);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Unregisters the handler added in InitEvent, so replies that arrive after closing do not
        // reach this screen.
        EventManager.UnRegSprotoEvent<Lottery_LotteryInfoGet.response>(OnLotteryInfoGet);

    }

}
