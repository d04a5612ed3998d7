/*
 * Runs the lottery window as a state machine held in lotteyType. The one- and ten-draw buttons
 * check the ticket item count, enter the lottery state and request a draw. OnLotteryBegin then
 * marks the won gifts, and each reward reported through OnflyLottery flies into a 15-cell strip
 * and is appended to imgs. When imgs reaches listCount, a double-or-collect choice opens with a
 * 30-second countdown. Doubling leads to a big/small dice guess whose result is revealed six
 * seconds after the server response, which either keeps the new rewards for another round or
 * resets to start. OnClose cancels the pending schedulers.
 */
using SprotoType;
using System;
using System.Collections.Generic;
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// UILottery界面
/// </summary>
public class UILotteryScreen : ScreenBase
{
    /// <summary>
    /// 界面控制器
    /// </summary>
    private UILotteryCtrl m_Ctrl;

    /// <summary>
    /// 配置表数据 Lettery表
    /// </summary>
    private List<LotteryDefine> lotterys;
    /// <summary>
    /// 礼物界面
    /// </summary>
    private List<UILotteryGiftScreen> giftScreens = new List<UILotteryGiftScreen>();
    /// <summary>
    /// 抽奖界面
    /// </summary>
    private UILotteryStartScreen startScreen;

    /// <summary>
    /// 倒计时控制
    /// </summary>
    private Scheduler scheduler;


    /// <summary>
    /// 图标
    /// </summary>

    private List<LotteryRewardInfo> imgs = new List<LotteryRewardInfo>();

    /// <summary>
    /// Pending six-second delay that reveals a dice result. It is stopped before each new reveal is
    /// scheduled, so only the latest one runs, and stopped again on close.
    /// </summary>
    private Scheduler BigOrSmall;

    /// <summary>
    /// Pending one-second delay that reveals a ten-draw result. It is replaced on each new ten-draw
    /// response and stopped on close.
    /// </summary>
    private Scheduler Begin;
    /// <summary>
    /// 角色
    /// </summary>
    private Role role = Singleton<Role>.Instance;
    /// <summary>
    /// 倒计时 从30s开始
    /// </summary>
    private int time;

    /// <summary>
    /// 当前圈数
    /// </summary>
    private int listCount;

    /// <summary>
    /// 当前状态
    /// </summary>
    private lotteyType lotteyType;

    /// <summary>
    /// 飞图标计时器
    /// </summary>
    private List<Scheduler> filys = new List<Scheduler>();

    /// <summary>
    /// 飞行计时器
    /// </summary>
    private List<Scheduler> Moves = new List<Scheduler>();

    /// <summary>
    /// Passes the fixed name UILottery to ScreenBase; all setup happens later in OnInit.
    /// </summary>
    public UILotteryScreen(ScreenParameter parameter) : base("UILottery", parameter)
    {
    }

    /// <summary>
    /// Setup runs in a fixed order: sprites first, then sub-screens and layout (InitScreen), then
    /// listeners (InitEvent), then a first luck-progress refresh. This order makes sure the
    /// handlers and OnRoleInfo find m_Ctrl and the sub-screens ready.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        // The rest of the screen reaches its widgets only through m_Ctrl, so this cast has to
        // yield a controller before the sprite setup below runs.
        m_Ctrl = ctrl as UILotteryCtrl;

        // Sprites are assigned by position in m_Ctrl.images, so each index below must match the
        // order of that list. Inserting an image into the list shifts every assignment that
        // follows.
        for (int i = 0; i < 3; i++)
        {
            m_Ctrl.images[i].sprite = UITool.GetLotterySprite("btn_lottery_lotteryanniu");
        }
        for (int i = 3; i < 17; i++)
        {
            m_Ctrl.images[i].sprite = UITool.GetLotterySprite("img_lottery_liwuy");
        }
        m_Ctrl.images[18].sprite = UITool.GetLotterySprite("img_lottery_kuang2");
        m_Ctrl.images[19].sprite = UITool.GetLotterySprite("img_lottery_kuang1");
        m_Ctrl.images[20].sprite = UITool.GetLotterySprite("img_lottery_kuang3");
        m_Ctrl.images[21].sprite = UITool.GetLotterySprite("61012");
        m_Ctrl.images[22].sprite = UITool.GetLotterySprite("img_lottery_pen");
        m_Ctrl.images[23].sprite = UITool.GetLotterySprite("img_lottery_liwu");
        m_Ctrl.images[24].sprite = UITool.GetLotterySprite("btn_lottery_blue");
        m_Ctrl.images[25].sprite = UITool.GetLotterySprite("btn_lottery_puple");
        m_Ctrl.images[26].sprite = UITool.GetLotterySprite("img_lottery_hedi2");
        m_Ctrl.images[27].sprite = UITool.GetLotterySprite("img_lottery_chou1");
        m_Ctrl.images[28].sprite = UITool.GetLotterySprite("61012");
        m_Ctrl.images[29].sprite = UITool.GetLotterySprite("img_lottery_heidi3");
        m_Ctrl.images[30].sprite = UITool.GetLotterySprite("img_lottery_chou10");
        m_Ctrl.images[31].sprite = UITool.GetLotterySprite("61012");
        m_Ctrl.images[32].sprite = UITool.GetLotterySprite("img_lottery_hedi2");
        m_Ctrl.images[33].sprite = UITool.GetLotterySprite("btn_lottery_red");
        m_Ctrl.images[34].sprite = UITool.GetLotterySprite("img_lottery_fanbeix2");
        m_Ctrl.images[35].sprite = UITool.GetLotterySprite("img_lottery_heidi3");
        m_Ctrl.images[36].sprite = UITool.GetLotterySprite("btn_lottery_yellow");
        m_Ctrl.images[37].sprite = UITool.GetLotterySprite("img_lottery_heidi");
        m_Ctrl.images[38].sprite = UITool.GetLotterySprite("btn_lottery_blue2");
        m_Ctrl.images[39].sprite = UITool.GetLotterySprite("img_lottery_caida");
        m_Ctrl.images[40].sprite = UITool.GetLotterySprite("img_lottery_heidi");
        m_Ctrl.images[41].sprite = UITool.GetLotterySprite("btn_lottery_red2");
        m_Ctrl.images[42].sprite = UITool.GetLotterySprite("img_lottery_caixiao");
        m_Ctrl.images[43].sprite = UITool.GetLotterySprite("img_lottery_guang1");
        m_Ctrl.images[44].sprite = UITool.GetLotterySprite("img_lottery_guang1");
        m_Ctrl.images[45].sprite = UITool.GetLotterySprite("img_lottery_guang1");
        m_Ctrl.images[46].sprite = UITool.GetLotterySprite("img_lottery_guang1");
        // The stored language code chooses between localized variants at indexes 47, 52 and 65.
        // Exactly "tcn" picks the tn sprite; any other value picks the cn sprite.
        string str = LocalStore.GetStringValue(LocalName.Language, 0L);
        m_Ctrl.images[47].sprite = str == "tcn" ? UITool.GetLotterySprite("img_lottery_zhijielingqutn") : UITool.GetLotterySprite("img_lottery_zhijielingqucn");
        m_Ctrl.images[48].sprite = UITool.GetLotterySprite("img_lottery_kuang4");
        m_Ctrl.images[49].sprite = UITool.GetLotterySprite("img_lottery");
        m_Ctrl.images[50].sprite = UITool.GetLotterySprite("img_lottery3");
        m_Ctrl.images[51].sprite = UITool.GetLotterySprite("img_lottery_biaotidi");
        m_Ctrl.images[52].sprite = str == "tcn" ? UITool.GetLotterySprite("img_lottery_shiqitn") : UITool.GetLotterySprite("img_lottery_shiqicn");
        m_Ctrl.images[53].sprite = UITool.GetLotterySprite("img_lottery_hongsedi2");
        m_Ctrl.images[54].sprite = UITool.GetLotterySprite("img_lottery_hongsedi3");
        m_Ctrl.images[55].sprite = UITool.GetLotterySprite("img_lottery2");
        m_Ctrl.images[56].sprite = UITool.GetLotterySprite("img_lottery2");
        m_Ctrl.images[57].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.images[58].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.images[59].sprite = UITool.GetLotterySprite("img_lottery_kuang3");
        m_Ctrl.images[60].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_99");

        // The luck-progress block under image 61 is shown only when the luck count is positive.
        // OnRoleInfo uses the same test, which also keeps its modulo and division away from zero.
        if (SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount() > 0)
        {
            m_Ctrl.images[61].sprite = UITool.GetLotterySprite("xyz_di_zise");
            m_Ctrl.images[62].sprite = UITool.GetLotterySprite("xyz_di_zhuzi");
            m_Ctrl.images[63].sprite = UITool.GetLotterySprite("xyz_yellow");
            m_Ctrl.images[64].sprite = UITool.GetLotterySprite("xyz_baitiao");
            m_Ctrl.images[65].sprite = str == "tcn" ? UITool.GetLotterySprite("xyz_tn") : UITool.GetLotterySprite("xyz_cn");
            m_Ctrl.images[61].SetActiveEx(true);
        }
        else
        {
            m_Ctrl.images[61].SetActiveEx(false);
        }


        // The window opens in the start state, the only state in which the one- and ten-draw
        // buttons respond.
        lotteyType = global::lotteyType.start;
        InitScreen();
        InitEvent();
        OnRoleInfo(role.roleAttr.rid);
    }
    /// <summary>
    /// Wires the buttons and the server and message events. Each state-dependent handler checks
    /// lotteyType first and ignores clicks that do not fit the current state. Every event and
    /// message listener added here is removed again in OnClose.
    /// </summary>
    private void InitEvent()
    {
        EventManager.OnRoleInfo.AddEventListener(OnRoleInfo);
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnOne.onClick.AddListener(() =>
        {
            if (lotteyType == global::lotteyType.start)
            {
                // Stops any countdown left over before a new draw, so DataTime cannot send action
                // 3 in the middle of the draw.
                if (scheduler != null)
                {
                    scheduler.StopScheduler();
                }
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
                // A single draw needs at least one of item 71863. Without it, only a tip is shown
                // and the state stays start.
                if (Singleton<ItemLogic>.Instance.GetItemCount(71863L) >= 1)
                {
                    // SetOneTen switches to the lottery state before the request is sent, so
                    // repeated clicks are ignored while the response is pending.
                    SetOneTen();
                    startScreen.Start();
                    ClientSendProtocolMsg.SendLotteryBegin(1);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71144L));
                }
            }
        });

        m_Ctrl.btnTen.onClick.AddListener(() =>
        {
            if (lotteyType == global::lotteyType.start)
            {
                if (scheduler != null)
                {
                    scheduler.StopScheduler();
                }
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
                // Ten draws need at least ten of item 71863; holding nine, for example, only shows
                // the tip.
                if (Singleton<ItemLogic>.Instance.GetItemCount(71863L) >= 10)
                {
                    SetOneTen();
                    // Before sending, every gift screen gets SetHong(true) and the background and
                    // light animation turn on. OnLotteryBegin turns them off one second after the
                    // response arrives.
                    foreach (UILotteryGiftScreen giftScreen in giftScreens)
                    {
                        giftScreen.SetHong(true);
                    }
                    m_Ctrl.beijing.SetActiveEx(true);
                    m_Ctrl.deng.SetBool("shanquan", true);
                    ClientSendProtocolMsg.SendLotteryBegin(10);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71144L));
                }
            }
        });

        // Doubling is accepted only in the Double state. It moves to bigSmall, swaps the double
        // button for the big/small buttons with the dice sprite, and restarts the 30-second
        // countdown so the guess can also time out.
        m_Ctrl.btnDouble.onClick.AddListener(() =>
        {
            if (lotteyType == global::lotteyType.Double)
            {
                lotteyType = global::lotteyType.bigSmall;
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
                m_Ctrl.btnDouble.SetActiveEx(false);
                m_Ctrl.btnBig.SetActiveEx(true);
                m_Ctrl.point.sprite = SingletonTemplate<AssetsBundleManager>.Instance.LoadLotteryAsset("lottery_touzi1");
                m_Ctrl.point.SetActiveEx(true);
                m_Ctrl.btnSmall.SetActiveEx(true);
                m_Ctrl.result.SetActiveEx(false);
                if (scheduler != null)
                {
                    scheduler.StopScheduler();
                }
                time = 30;
                scheduler = Scheduler.Get(ctrl, 30, 1f, DataTime).StartScheduler();
            }
        });
        // Big opens the dice screen with parameter 2, and Small with parameter 1. SetBigSmall
        // first moves to shaizi, so a second click on either button is ignored.
        m_Ctrl.btnBig.onClick.AddListener(() =>
        {
            if (lotteyType == global::lotteyType.bigSmall)
            {
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
                SetBigSmall();
                SingletonMono<GameUIManager>.Instance.OpenUI<UILotterySaiziScreen>(new UILotterySaiziScreenParameter(2));
            }

        });
        // Same as btnBig, but opens the dice screen with parameter 1.
        m_Ctrl.btnSmall.onClick.AddListener(() =>
        {
            if (lotteyType == global::lotteyType.bigSmall)
            {
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
                SetBigSmall();
                SingletonMono<GameUIManager>.Instance.OpenUI<UILotterySaiziScreen>(new UILotterySaiziScreenParameter(1));
            }
        });

        // Opens the shop for item 71863. The callback asks DataManager about _num times
        // priceDefaultInit diamonds (5 items at 20 each means 200) and only sends the purchase
        // when that check passes.
        m_Ctrl.btnLottery.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
            SingletonMono<GameUIManager>.Instance.OpenUI<UICommonShopScreen>(new UICommonShopScreenParameter(71863, (_num, shop) =>
            {
                if (SingletonTemplate<DataManager>.Instance.GetCurrency(ECurrecyType.Diamond, _num * shop.priceDefaultInit))
                {
                    ClientSendProtocolMsg.SendBuyShopMallItem(shop.ID, _num, itemId: shop.goodsId);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678L));
                }
            }));
        });

        m_Ctrl.btnLog.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryLogScreen>();
        });
        m_Ctrl.btnKnapsack.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryKnapsackScreen>();
        });
        // Collecting is allowed while a double or big/small choice is open. It resets the window
        // locally, then sends action 3, the same action the countdown sends on timeout.
        m_Ctrl.btnGet.onClick.AddListener(() =>
        {
            if (lotteyType == global::lotteyType.bigSmall || lotteyType == global::lotteyType.Double)
            {
                if (scheduler != null)
                {
                    scheduler.StopScheduler();
                }
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
                InitButton();
                ClientSendProtocolMsg.SendLotteryBigOrSmall(3);
            }
        });

        m_Ctrl.tips.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryTipsScreen>();
        });


        // Draw results arrive through these listeners; ItemInfoResponse refreshes the ticket
        // counts whenever item info comes in.
        EventManager.OnLottery.AddEventListener(OnLottery);
        EventManager.OnflyLottery.AddEventListener(OnflyLottery);
        EventManager.RegSprotoEvent<Lottery_LotteryBegin.response>(OnLotteryBegin);
        EventManager.RegSprotoEvent<Lottery_LotteryBigOrSmall.response>(OnLotteryBigOrSmall);
        MessageRoute.Reg(typeof(Item_ItemInfo.request), ItemInfoResponse);
        EventManager.OnLotteryLuckey.AddEventListener(OnLotteryLuckey);
    }

    /// <summary>
    /// lotterys keeps only config entries with an ID of 1000 or more, in config order. That order
    /// is the index later used by ShowItem, OnLottery and GetGiftIndex, so it must be built before
    /// ShowItem runs.
    /// </summary>
    private void InitScreen()
    {
        startScreen = CreateSubScreen<UILotteryStartScreen>(m_Ctrl.startCtrl, new UILotteryStartScreenParameter(m_Ctrl.items));
        List<LotteryDefine> ls = Common.m_Configs.Lottery;
        lotterys = new List<LotteryDefine>();
        foreach (LotteryDefine lottery in ls)
        {
            if (lottery.ID >= 1000)
            {
                lotterys.Add(lottery);
            }
        }

        ShowItem();
        // The reward strip has 15 reusable cells of UILotteryItemScreen, each filled from imgs by
        // OnUpdateItem.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILotteryItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 15;
        InitButton();
        m_Ctrl.point.SetActiveEx(false);
    }

    private void ShowLottery()
    {
        // Both labels show the held count of item 71863 against the cost of one and of ten draws.
        m_Ctrl.txtOne.text = StringUtil.GetItemCountAndNum(71863, 1);
        m_Ctrl.txtTen.text = StringUtil.GetItemCountAndNum(71863, 10);
    }

    /// <summary>
    /// 初始化按钮状态
    /// </summary>
    public void InitButton()
    {
        // Clearing imgs and then rebuilding empties every reward cell, since OnUpdateItem shows
        // null past imgs.Count. This also resets the count that OnflyLottery compares with
        // listCount.
        imgs.Clear();
        m_Ctrl.reuseLayout.Rebuild(true);
        ShowLottery();
        m_Ctrl.btnOne.SetActiveEx(true);
        m_Ctrl.btnTen.SetActiveEx(true);
        m_Ctrl.btnDouble.SetActiveEx(false);
        m_Ctrl.btnGet.SetActiveEx(false);
        m_Ctrl.btnBig.SetActiveEx(false);
        m_Ctrl.btnSmall.SetActiveEx(false);
        m_Ctrl.result.SetActiveEx(false);
        m_Ctrl.timeObj.SetActive(false);
        lotteyType = global::lotteyType.start;
    }
    /// <summary>
    /// 设置大小状态
    /// </summary>
    private void SetBigSmall()
    {
        // shaizi matches no state check in the draw, double, guess or collect handlers. Only the
        // delayed reveal in OnLotteryBigOrSmall moves the state on again, through ShowDouble or
        // InitButton.
        lotteyType = global::lotteyType.shaizi;
        m_Ctrl.result.SetActiveEx(false);
        m_Ctrl.btnBig.SetActiveEx(false);
        m_Ctrl.btnGet.SetActiveEx(false);
        m_Ctrl.btnSmall.SetActiveEx(false);
        m_Ctrl.point.SetActiveEx(false);
        // Stopping the countdown here keeps it from sending action 3 while the guess is being
        // resolved.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        m_Ctrl.timeObj.SetActive(false);
    }
    /// <summary>
    /// 设置 10连抽 抽取状态
    /// </summary>
    private void SetOneTen()
    {
        // The lottery state blocks the draw, double, guess and collect buttons until the results
        // arrive.
        lotteyType = global::lotteyType.lottery;
        m_Ctrl.btnOne.SetActiveEx(false);
        m_Ctrl.btnTen.SetActiveEx(false);
        m_Ctrl.result.SetActiveEx(false);
        m_Ctrl.point.SetActiveEx(false);
        // Clears the highlight left on every gift from the previous round.
        foreach (UILotteryGiftScreen giftScreen in giftScreens)
        {
            giftScreen.SetSelect(false, null);
        }
    }

    /// <summary>
    /// 初始化礼物界面
    /// </summary>
    private void ShowItem()
    {
        // One gift sub-screen is created per control in m_Ctrl.items and given the lotterys entry
        // at the same index, so lotterys needs at least that many entries. giftScreens keeps this
        // order, and OnLottery and OnLotteryLuckey index into it.
        for (int i = 0; i < m_Ctrl.items.Count; i++)
        {
            UILotteryGiftScreen giftScreen = CreateSubScreen<UILotteryGiftScreen>(m_Ctrl.items[i]);
            giftScreen.Updata(lotterys[i]);
            giftScreens.Add(giftScreen);
        }
    }

    /// <summary>
    /// 奖励格子
    /// </summary>
    /// <param name="screenBase"></param>
    /// <param name="index"></param>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UILotteryItemScreen item = screenBase as UILotteryItemScreen;
        // Cells beyond the rewards received so far are shown empty. With 3 rewards, for example,
        // cells 0 to 2 show them and cells 3 to 14 get null.
        if (imgs.Count > index)
        {
            item.Updata(imgs[index]);
        }
        else
        {
            item.Updata(null);
        }
    }

    /// <summary>
    /// 中奖显示
    /// </summary>
    /// <param name="gift"></param>
    /// <param name="lotteryReward"></param>
    private void OnLottery(int gift, LotteryRewardInfo lotteryReward)
    {
        // gift is a position in giftScreens, the same as the position in lotterys, not a config
        // ID; GetGiftIndex converts IDs to positions.
        giftScreens[gift].SetSelect(true, lotteryReward);
    }

    /// <summary>
    /// 展示或一次抽翻倍
    /// </summary>
    private void ShowDouble()
    {
        // Opens the double/collect choice: both buttons are shown, the old countdown is stopped
        // and a fresh one started, and the state becomes Double, so only btnDouble and btnGet
        // respond.
        m_Ctrl.btnDouble.SetActiveEx(true);
        m_Ctrl.btnGet.SetActiveEx(true);
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        time = 30;
        scheduler = Scheduler.Get(ctrl, 30, 1f, DataTime).StartScheduler();
        m_Ctrl.timeObj.SetActive(true);
        this.lotteyType = global::lotteyType.Double;
    }
    /// <summary>
    /// 倒计时
    /// </summary>
    private void DataTime()
    {
        // Each one-second tick lowers time before showing it, so the first tick after a reset to
        // 30 shows 29. At 0 the round is collected automatically with action 3 and the window
        // resets.
        time -= 1;
        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70916L, time);
        if (time <= 0)
        {
            if (scheduler != null)
            {
                scheduler.StopScheduler();
            }
            ClientSendProtocolMsg.SendLotteryBigOrSmall(3);
            InitButton();
        }
    }

    /// <summary>
    /// 飞行
    /// </summary>
    /// <param name="lotteryReward"></param>
    /// <param name="vec"></param>
    private void OnflyLottery(LotteryRewardInfo lotteryReward, Vector3 vec)
    {
        // The copy is created before the item lookup, and the reward counts toward imgs only when
        // a matching item config exists.
        Image image = UnityEngine.Object.Instantiate<Image>(m_Ctrl.image, m_Ctrl.layout);
        ItemDefine item = Common.m_Configs.GetItemByID(lotteryReward.itemId);
        if (item != null)
        {
            int sound = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("506"));
            // Sound 506 is stopped after one second. The delay is kept in filys so a dice response
            // or closing the window can cancel it.
            Scheduler sp = Scheduler.DaleyScheduler(1f, () =>
            {
                SingletonMono<GameMusicMgr>.Instance.StopUISound(sound);
            });
            filys.Add(sp);
            image.sprite = UITool.GetItemSprite(item.imageId);
            image.SetNativeSize();
            image.transform.position = vec;
            image.gameObject.SetActiveEx(true);
            // imgs also counts the rewards that have flown so far; ShowMove uses that count to
            // pick the target cell.
            imgs.Add(lotteryReward);
            ShowMove(image);

            // The last expected reward, when imgs.Count reaches the listCount set in
            // OnLotteryBegin, schedules the choice. About 1.5 s later the double/collect buttons
            // open and the strip is rebuilt, and one second after that the flown copies under
            // layout are deleted. In a ten-draw with 10 rewards, this triggers on the tenth fly.
            if (listCount == imgs.Count)
            {
                Scheduler delayScheduler= Scheduler.DaleyScheduler(1.5f, () =>
                {
                    ShowDouble();
                    m_Ctrl.reuseLayout.Rebuild(true);
                    Scheduler.DaleyScheduler(1f, () =>
                    {
                        GameObjectEx.DelChildren(m_Ctrl.layout);
                    });
                });
                filys.Add(delayScheduler);
            } 
        }
    }

    /// <summary>
    /// 中奖展示
    /// </summary>
    /// <param name="gift"></param>
    /// <param name="luckey"></param>
    /// <param name="lotteryReward"></param>
    void OnLotteryLuckey(int gift, int luckey, LotteryRewardInfo lotteryReward)
    {
        // Forwards the lucky index, the reward and the light animator m_Ctrl.deng to the gift
        // screen at position gift.
        giftScreens[gift].SelectLuckey(luckey, lotteryReward, m_Ctrl.deng);

    }
    /// <summary>
    /// 飞行
    /// </summary>
    /// <param name="obj"></param>
    private void ShowMove(Image obj)
    {
        UILotteryItemScreen item = null;
        // The target is the cell for the newest reward: with imgs.Count at 4, the copy flies to
        // cell 3. Once rewards outnumber the cells, every further copy flies to the last cell.
        if (imgs.Count <= m_Ctrl.reuseLayout.subScreenList.Count)
        {
            item = m_Ctrl.reuseLayout.subScreenList[imgs.Count - 1] as UILotteryItemScreen;
        }
        else
        {
            item = m_Ctrl.reuseLayout.subScreenList[m_Ctrl.reuseLayout.subScreenList.Count - 1] as UILotteryItemScreen;
        }
        // The one-second tween ends before the 1.2-second delay that stops sound 507. That delay
        // is kept in Moves so it can be cancelled.
        obj.transform.DOMove(item.GetTransform.position, 1f);
        int sound = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("507"));
        Scheduler sp = Scheduler.DaleyScheduler(1.2f, () =>
        {
            SingletonMono<GameMusicMgr>.Instance.StopUISound(sound);
        });
        Moves.Add(sp);
    }

    /// <summary>
    /// 普通抽奖
    /// </summary>
    /// <param name="response"></param>
    private void OnLotteryBegin(Lottery_LotteryBegin.response response)
    {
        // listCount must be set before any reward flies, because OnflyLottery compares imgs
        // against it to find the last one.
        listCount = response.lotteryReward.Count;
        if (response.times == 1)
        {

            // For a single draw, goodluckyRule 0 lets the start sub-screen show each reward at its
            // targetId. Any other rule hands the whole list to GoodLuckey.
            if (response.goodluckyRule == 0)
            {
                foreach (LotteryRewardInfo lotteryRewardInfo in response.lotteryReward)
                {
                    startScreen.SetGift(lotteryRewardInfo.targetId, lotteryRewardInfo);
                }
            }
            else
            {
                startScreen.GoodLuckey(response.goodluckyRule, new List<LotteryRewardInfo>(response.lotteryReward));
            }
        }
        else
        {
            // A pending ten-draw reveal is cancelled so only this response's delay runs. After one
            // second, the ten-draw visuals set by btnTen are turned off and every reward is marked
            // on its gift by config ID.
            if (Begin != null)
            {
                Begin.StopScheduler();
            }
            Begin = Scheduler.DaleyScheduler(1f, () =>
            {
                m_Ctrl.beijing.SetActiveEx(false);
                m_Ctrl.deng.SetBool("shanquan", false);
                foreach (UILotteryGiftScreen item in giftScreens)
                {
                    item.SetHong(false);
                }
                foreach (LotteryRewardInfo lotteryRewardInfo in response.lotteryReward)
                {
                    OnLottery(GetGiftIndex(lotteryRewardInfo.targetId), lotteryRewardInfo);

                }
            });
        }

    }
    /// <summary>
    /// 获取礼物index
    /// </summary>
    /// <param name="lotteryId"></param>
    /// <returns></returns>
    private int GetGiftIndex(long lotteryId)
    {
        // Linear search over the filtered list, so the returned index matches giftScreens; an ID
        // with no entry yields 999.
        for (int i = 0; i < lotterys.Count; i++)
        {
            if (lotterys[i].ID == lotteryId)
            {
                return i;
            }
        }
        return 999;
    }
    /// <summary>
    /// 大小骰子
    /// </summary>
    /// <param name="response"></param>
    private void OnLotteryBigOrSmall(Lottery_LotteryBigOrSmall.response response)
    {
        // A response with action 3 reveals nothing. Any other response schedules the reveal six
        // seconds out, replacing any reveal still pending.
        if (response != null && response.action != 3)
        {
            if (BigOrSmall != null)
            {
                BigOrSmall.StopScheduler();
            }

            BigOrSmall = Scheduler.DaleyScheduler(6f, () =>
            {
                // The dice face sprite name is built from the result; result 5, for example, loads
                // lottery_touzi5.
                m_Ctrl.point.sprite = SingletonTemplate<AssetsBundleManager>.Instance.LoadLotteryAsset("lottery_touzi" + response.result);
                m_Ctrl.point.SetActiveEx(true);
                imgs.Clear();
                // A correct guess replaces imgs with the server's reward list and reopens the
                // double/collect choice. A wrong one resets to start, which empties the strip.
                if (response.isCorrect)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryResultScreen>(new UILotteryResultScreenParameter(1));
                    ShowDouble();
                    imgs = new List<LotteryRewardInfo>(response.lotteryReward);
                    m_Ctrl.reuseLayout.Rebuild(true);
                }
                else
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryResultScreen>(new UILotteryResultScreenParameter(2));
                    InitButton();
                }
                // Results of 3 or less use message 70918 and higher results use 70917, each
                // formatted with the result.
                if (response.result <= 3)
                {
                    m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(70918L, response.result);
                }
                else
                {
                    m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(70917L, response.result);
                }
                m_Ctrl.result.SetActiveEx(true);
            });
        }
        // This runs for every response, action 3 included: pending fly and move sound delays are
        // stopped and both lists are emptied.
        foreach (Scheduler sp in filys)
        {
            if (sp != null)
            {
                sp.StopScheduler();
            }
        }
        foreach (Scheduler item in Moves)
        {
            if (item != null)
            {
                item.StopScheduler();
            }
        }
        filys.Clear();
        Moves.Clear();
    }



    private void ItemInfoResponse(MessageRouteArg arg)
    {
        // Item info can change the ticket count, so the button labels are rebuilt.
        ShowLottery();
    }

    /// <summary>
    /// 进度
    /// </summary>
    /// <param name="rid"></param>
    void OnRoleInfo(long rid)
    {
        // Only updates for the current role are applied.
        if (rid == role.roleAttr.rid)
        {
            if (SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount() > 0)
            {
                // Progress is the total draw count modulo the luck count. For example, 23 draws
                // with a count of 10 give 3, a fill of 0.3 and the text 3/10.
                float tol = role.roleAttr.lotteryAllTimes % SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount();
                m_Ctrl.imgJD.fillAmount = ((float)tol / SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount());

                m_Ctrl.txtJD.text = tol + "/" + SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount();
            }
        }

    }

    /// <summary>
    /// Clicking the mask does nothing on this screen.
    /// </summary>
    protected override void OnClickMask()
    {

    }
    /// <summary>
    /// Sends the same action 3 that btnGet uses to collect. It then removes every event and message
    /// listener added in InitEvent, unloads the lottery assets and sounds, and stops the schedulers
    /// held in this screen's fields.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        ClientSendProtocolMsg.SendLotteryBigOrSmall(3);
        EventManager.OnLottery.RemoveListener(OnLottery);
        EventManager.OnflyLottery.RemoveListener(OnflyLottery);
        SingletonTemplate<AssetsBundleManager>.Instance.UnLoadLotteryAsset();
        EventManager.OnRoleInfo.RemoveListener(OnRoleInfo);
        SingletonTemplate<SoundBgmManager>.Instance.UnloadLotterySoundAsset();
        EventManager.UnRegSprotoEvent<Lottery_LotteryBegin.response>(OnLotteryBegin);
        EventManager.OnLotteryLuckey.RemoveListener(OnLotteryLuckey);
        EventManager.UnRegSprotoEvent<Lottery_LotteryBigOrSmall.response>(OnLotteryBigOrSmall);
        MessageRoute.UnReg(typeof(Item_ItemInfo.request), ItemInfoResponse);
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        foreach (Scheduler sp in filys)
        {
            if (sp != null)
            {
                sp.StopScheduler();
            }
        }
        if (BigOrSmall != null)
        {
            BigOrSmall.StopScheduler();
        }
        if (Begin != null)
        {
            Begin.StopScheduler();
        }
        foreach (Scheduler item in Moves)
        {
            if (item != null)
            {
                item.StopScheduler();
            }
        }
    }
}
