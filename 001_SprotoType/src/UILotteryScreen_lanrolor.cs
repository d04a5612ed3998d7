/*
 * Runs the lottery screen built on the "NewChouKa" prefab. After loading, OnHuanPi swaps bundle
 * sprites into the huanPi images. OnInit then shows the count of item 71863, registers button and
 * network handlers, and draws the progress bar. A draw button works only in the ChouKaType.Init
 * state and only with enough of item 71863. It sets the state, spawns the "newchouka"+count
 * animation object and sends SendLotteryBegin. OnLotteryBegin fills that object's ChouKaLottery
 * slots with the rewards, and skipAni resets the state and destroys the object. OnClose removes
 * the handlers and recycles the "uispr_newchouka" bundle.
 */
using SprotoType;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UILotteryScreen_lanrolor : ScreenBase
{
    private UILotteryCtrl_lanrolor m_Ctrl;

    //抽卡相关
    public List<LotteryRewardInfo> lotteryRewardInfo = new List<LotteryRewardInfo>();
    /// <summary>
    /// Gates the three draw buttons. A draw sets it to One, Five or Ten, and only the skipAni
    /// handler sets it back to Init.
    /// </summary>
    private ChouKaType chouKaType;
    private Role role = Singleton<Role>.Instance;
    private LotteryRewardInfo choukaReward;
    /// <summary>
    /// Current draw animation instance. OnAni replaces it, skipAni destroys it, and OnLotteryBegin
    /// reads its ChouKaLottery component.
    /// </summary>
    private GameObject objAni = new GameObject();
    /// <summary>
    /// Full width of the progress bar in UI units. At 3 of 10 draws the bar is 0.3 × 328 = 98.4
    /// wide.
    /// </summary>
    public const float width = 328f;
    /// <summary>
    /// Number of reward slots the next response should fill. OnAni sets it and OnLotteryBegin
    /// clears it.
    /// </summary>
    private int choukaNum = 0;
    public UILotteryScreen_lanrolor(ScreenParameter parameter) : base("NewChouKa", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // m_Ctrl is assigned only here, so every later use of m_Ctrl relies on this having run.
        m_Ctrl = ctrl as UILotteryCtrl_lanrolor;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns fixed sprites by position, so huanPi.images needs at least 15 entries. Entries 11 to
    /// 14 all receive the same "icon_card" sprite.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_luckycard");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "line_1");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "line_2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_99");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "btn_bag");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "btn_pick_1");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "btn_pick_5");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "btn_pick_10");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "btn_data");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "btn_buy");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "icon_card");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "icon_card");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "icon_card");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "icon_card");
    }

    protected override void OnInit()
    {
        base.OnInit();

        InitScreen();
        InitEvent();

        // Draws the progress bar at once for the current role instead of waiting for a role event.
        OnRoleInfo(role.roleAttr.rid);
    }

    private void InitScreen()
    {
        m_Ctrl.imgMask.SetActiveEx(false);

        m_Ctrl.txtKaPianShuLiang.text = Singleton<ItemLogic>.Instance.GetItemCount(71863).ToString();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Each of these three registrations is undone in OnClose.
        EventManager.RegSprotoEvent<Lottery_LotteryBegin.response>(OnLotteryBegin);
        EventManager.OnRoleInfo.AddEventListener(OnRoleInfo);
        EventManager.OnItemInfo.AddEventListener(OnJiangPiaoChange);


        // Skipping hides the mask, redraws progress, reopens the draw buttons and destroys the
        // animation. If the response arrives afterwards, it finds no animation object to fill.
        m_Ctrl.skipAni.onClick.AddListener(() =>
        {
            m_Ctrl.imgMask.SetActiveEx(false);
            OnRoleInfo(role.roleAttr.rid);
            chouKaType = ChouKaType.Init;
            GameObject.DestroyImmediate(objAni);
        });

        // Clicks during a running draw are ignored. The sound plays before the count check, so a
        // click without enough items still plays it. State and animation are set up before the
        // request is sent, so OnLotteryBegin finds objAni and choukaNum ready.
        m_Ctrl.btn1.onClick.AddListener(() =>
        {
            if (chouKaType == ChouKaType.Init)
            {
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
                if (Singleton<ItemLogic>.Instance.GetItemCount(71863) >= 1)
                {
                    choukaReward = null;
                    chouKaType = ChouKaType.One;
                    OnAni(1);
                    ClientSendProtocolMsg.SendLotteryBegin(1);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71144), true);
                }
            }
        });

        // Same flow as the single draw, but it needs 5 of item 71863 and spawns the five-card
        // animation.
        m_Ctrl.btn5.onClick.AddListener(() =>
        {
            if (chouKaType == ChouKaType.Init)
            {
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
                if (Singleton<ItemLogic>.Instance.GetItemCount(71863) >= 5)
                {
                    choukaReward = null;
                    chouKaType = ChouKaType.Five;
                    OnAni(5);
                    ClientSendProtocolMsg.SendLotteryBegin(5);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71144), true);
                }
            }
        });

        // Same flow again, with 10 items and the ten-card animation.
        m_Ctrl.btn10.onClick.AddListener(() =>
        {
            if (chouKaType == ChouKaType.Init)
            {
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
                if (Singleton<ItemLogic>.Instance.GetItemCount(71863) >= 10)
                {
                    choukaReward = null;
                    chouKaType = ChouKaType.Ten;
                    OnAni(10);
                    ClientSendProtocolMsg.SendLotteryBegin(10);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71144), true);
                }
            }
        });

        // The next three buttons play the same sound and only open another screen.
        m_Ctrl.btnRiZhi.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChouKaRiZhiScreen>();
        });

        m_Ctrl.btnCangKu.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChouKaCangKuScreen>();
        });

        m_Ctrl.btnWanFaShuoMing.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChouKaWanFaShuoMingScreen>();
        });
        
        m_Ctrl.btnYiJianGouMai.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));
            // The purchase screen calls back with a quantity and a shop row. The Diamond check
            // uses quantity × priceDefaultInit, for example 3 × 100 = 300. The buy request is sent
            // only when that check returns true; otherwise tip 70678 is shown.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChouKaGouMaiScreen>(new UIChouKaGouMaiScreenParameter(71863, (_num, shop) =>
            {
                if (SingletonTemplate<DataManager>.Instance.GetCurrency(ECurrecyType.Diamond, _num * shop.priceDefaultInit))
                {
                    ClientSendProtocolMsg.SendBuyShopMallItem(shop.ID, _num, 0, shop.goodsId);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                }
            }));
        });
    }

    /// <summary>
    /// The mask is shown while the animation plays. The prefab name comes from the count, so 5
    /// gives "newchouka5", and it is instantiated under m_Ctrl.parent at local zero.
    /// </summary>
    private void OnAni( int count )
    {
        m_Ctrl.imgMask.SetActiveEx(true);
        string type = "newchouka" + count;
        objAni = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), type), m_Ctrl.parent);
        if (objAni != null)
        {
            objAni.transform.localPosition = Vector3.zero;
        }
        choukaNum = count;

    }

    /// <summary>
    /// Fills the first choukaNum slots in reward order, so the reward list and chouKaItems must
    /// each hold at least that many entries. A destroyed objAni compares equal to null under
    /// Unity's overloaded ==, so after a skip nothing is filled. SendLotteryBigOrSmall(3) is still
    /// sent in every case.
    /// </summary>
    private void OnLotteryBegin(Lottery_LotteryBegin.response response)
    {
        lotteryRewardInfo = response.lotteryReward;
        Debug.Log(objAni);
        ChouKaLottery chouKaLottery = objAni != null ? objAni.GetComponent<ChouKaLottery>() : null;
        for (int i = 0; chouKaLottery != null && i < choukaNum; i++)
        {
            Data.ItemDefine item = Common.m_Configs.GetItemByID(lotteryRewardInfo[i].itemId);
            chouKaLottery.chouKaItems[i].imgIcon.sprite = UITool.GetItemSprite(item.imageId);
            chouKaLottery.chouKaItems[i].LotteryName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(lotteryRewardInfo[i].itemId);
            chouKaLottery.chouKaItems[i].LotteryCount.text = "×" + lotteryRewardInfo[i].itemNum;
            chouKaLottery.chouKaItems[i].isPlayTeXiao = true; 
        }
        // Cleared so that a repeated response fills no slots.
        choukaNum = 0;
        ClientSendProtocolMsg.SendLotteryBigOrSmall(3);
    }

    /// <summary>
    /// Only the shown role is handled. Progress is lotteryAllTimes modulo the luck count: 23 draws
    /// with a count of 10 give current 3, text "3/10" and a bar 98.4 wide. A count of 0 skips the
    /// update, which avoids modulo and division by zero.
    /// </summary>
    private void OnRoleInfo(long rid)
    {
        if (rid == role.roleAttr.rid)
        {
            if (SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount() > 0)
            {
                float current = role.roleAttr.lotteryAllTimes % SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount();
                m_Ctrl.imgXingYun.rectTransform.sizeDelta = new Vector2(current / SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount() * width, m_Ctrl.imgXingYun.rectTransform.sizeDelta.y);
                m_Ctrl.txtXingYun.text = current + "/" + SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount();
            }
        }
    }


    /// <summary>
    /// Refreshes the count of item 71863 when an item event arrives for the shown role.
    /// </summary>
    private void OnJiangPiaoChange(long rid )
    {
        if (role.roleAttr.rid == rid)
        {
            m_Ctrl.txtKaPianShuLiang.text = Singleton<ItemLogic>.Instance.GetItemCount(71863).ToString();
        }
    }

    /// <summary>
    /// Removes the handlers added in InitEvent and hands the "uispr_newchouka" bundle back to
    /// UIAtlasManager.
    /// </summary>
    protected override void OnClose()
    {
        EventManager.UnRegSprotoEvent<Lottery_LotteryBegin.response>(OnLotteryBegin);
        EventManager.OnRoleInfo.RemoveListener(OnRoleInfo);
        EventManager.OnItemInfo.RemoveListener(OnJiangPiaoChange);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"));
    }
}
