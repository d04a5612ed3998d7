/*
 * Runs a tabbed payment screen. Once the view loads, it puts sprites from atlas asset bundles onto
 * its images and shows or hides the daily tab from a config entry. On init it wires events, opens
 * a pay-type header screen, shows the role's cashPoint balance and picks a starting tab. A tab
 * toggle turning on goes through SetScreen, which builds that tab's sub-screen on first use,
 * caches it and shows only its container. The shared role starts as Role.Instance and is swapped
 * by pay-type header messages, which also refresh the balance and every sub-screen created so far.
 */
using Data;
using UnityEngine;

public class UIStonePayScreen : ScreenBase
{
    /// <summary>
    /// Typed view of the base ctrl, assigned in OnLoadSuccessed with an as-cast, so a ctrl of
    /// another type leaves it null; every other method dereferences it and so depends on that cast
    /// having run.
    /// </summary>
    private UIStonePayCtrl m_Ctrl;
    /// <summary>
    /// One sub-screen per tab; each stays null until SetScreen first shows its tab and is then
    /// reused, which is why OnMessageHead checks each one for null before passing it a role.
    /// </summary>
    private UIPayFristScreen fristScreen;
    private UIPayPayScreen payScreen;
    private UIPayPowerScreen powerScreen;
    private UIStoneTopUpScreen topUpScreen;
    private UIStoneDayScreen dayScreen;
    /// <summary>
    /// Role whose data the screen shows. It starts as the Role.Instance singleton and is replaced
    /// in OnMessageHead. OnCurrencyChange compares event ids against its rid, so balance updates
    /// follow whichever role was set last.
    /// </summary>
    public Role role = Role.Instance;

    /// <summary>
    /// Passes the fixed name UIStonePay and the caller's parameter to ScreenBase; all setup waits
    /// for OnLoadSuccessed and OnInit.
    /// </summary>
    public UIStonePayScreen(ScreenParameter parameter) : base("UIStonePay", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The cast must come first because OnHunaPi and InitBtn both read m_Ctrl right after it.
        m_Ctrl = ctrl as UIStonePayCtrl;
        OnHunaPi();
        InitBtn();
    }

    /// <summary>
    /// For each slot, resolves a bundle name through GetABName, loads the named sprite from that
    /// bundle and assigns it to a fixed index of huanPi.images. The array must hold at least 75
    /// entries. Slots 6, 7, 61, 62, 69 and 70 are not assigned here and keep whatever sprite the
    /// view already has.
    /// </summary>
    private void OnHunaPi()
    {
        // Most sprites come from uispr_uipaycn, the only bundle OnClose recycles; the others come
        // from uispr_public, uispr_animation, uispr_uibourse, uispr_uiselectriding and
        // uispr_public_big.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_biaoti");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_bg12");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "jinger");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_anse");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        // Slots 8 to 17 alternate between two sprites: renwutu on the even slots 8, 10, 12, 14 and
        // 16, and renwutu3 on the odd slots 9, 11, 13, 15 and 17.
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu3");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu3");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu3");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu3");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu3");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_touming");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_tishi1");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_kuang");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_79");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_shouchongbeijing");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_126");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_79");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_80");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_shouchong_kuang");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zhanlingdikuang");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_79");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zhanlingdikuang");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_79");
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_79");
        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_chengzhangjijing");
        m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_tishi2");
        m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_yueka");
        m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_126");
        m_Ctrl.huanPi.images[46].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_79");
        m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_80");
        m_Ctrl.huanPi.images[48].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[49].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_nianka");
        m_Ctrl.huanPi.images[50].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_126");
        m_Ctrl.huanPi.images[51].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_79");
        m_Ctrl.huanPi.images[52].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_80");
        m_Ctrl.huanPi.images[53].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[54].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_libao_tequan");
        m_Ctrl.huanPi.images[55].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_touming");
        m_Ctrl.huanPi.images[56].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_beijing");
        m_Ctrl.huanPi.images[57].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_126");
        m_Ctrl.huanPi.images[58].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_shitou");
        m_Ctrl.huanPi.images[59].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[60].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[63].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_touming");
        m_Ctrl.huanPi.images[64].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_beijing2");
        m_Ctrl.huanPi.images[65].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_126");
        m_Ctrl.huanPi.images[66].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_shitou");
        m_Ctrl.huanPi.images[67].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[68].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
        // Slots 71 to 74 all receive the same img_lineshitou20 sprite from uispr_public_big.
        m_Ctrl.huanPi.images[71].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[72].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[73].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[74].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // InitEvent runs before the starting tab is picked below, so the toggle listeners are
        // already attached when a toggle's NewIsOn is set.
        InitEvent();

        // The header screen is opened with HeadType.pay only if GameUIManager has none open, so
        // initialising again does not open a second one.
        if (SingletonMono<GameUIManager>.Instance.GetUI<UIWuKaiScreen>() == null)
            SingletonMono<GameUIManager>.Instance.OpenUI<UIWuKaiScreen>(new UIWuKaiScreenParameter(HeadType.pay, null), true);

        // The initial balance comes from the role held at this moment, which is Role.Instance
        // unless a header message has already replaced it.
        m_Ctrl.balance.text = role.roleAttr.cashPoint.ToString();

        // Picks the starting tab: the Frist tab when firstReChargeReward is false, otherwise the
        // Pay tab.
        if (!role.roleAttr.firstReChargeReward)
        {      
            bool isOne = false;
            if (role.roleAttr.monthCardTime > 0|| role.roleAttr.rechargeDenar > 0|| role.roleAttr.jiCardTime > 0)
                isOne = true;
            if (isOne)
                m_Ctrl.togFrist.NewIsOn = true;
            else
                m_Ctrl.togFrist.NewIsOn = true;
        }
        else
            m_Ctrl.togPay.NewIsOn = true;
    }

    protected override void OnClose()
    {
        // Undoes OnInit: both EventManager listeners are removed, so a closed screen gets no more
        // currency or header callbacks. The header screen is then closed and the uispr_uipaycn
        // bundle is handed back to the atlas manager.
        base.OnClose();
        EventManager.OnCurrencyChange.RemoveListener(OnCurrencyChange);
        SingletonMono<GameUIManager>.Instance.CloseUI<UIWuKaiScreen>();
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"));
    }

    /// <summary>
    /// Currency events carry a role id, and only an event for the role currently shown rewrites the
    /// balance text. Example: after OnMessageHead switches role to rid 7, an event for rid 5 leaves
    /// the text unchanged.
    /// </summary>
    void OnCurrencyChange(long rid)
    {
        if (role.roleAttr.rid == rid)
            m_Ctrl.balance.text = role.roleAttr.cashPoint.ToString();
    }

    /// <summary>
    /// Shows or hides the daily tab toggle from the showFlg of the EverydayRechargeBtn config
    /// entry. When no entry is found, the toggle keeps the active state the view gave it.
    /// </summary>
    private void InitBtn()
    {
        var uiManagerdefine = Common.m_Configs.GetUiManagerByID("EverydayRechargeBtn");
        if (uiManagerdefine != null)  m_Ctrl.togDay.SetActiveEx(uiManagerdefine.showFlg);
    }

    private void InitEvent()
    {
        // btnClose is handed to the base class's close registration, and the other buttons and
        // toggles are wired directly below.
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.OnCurrencyChange.AddEventListener(OnCurrencyChange);
        // Removing OnMessageHead before adding it keeps a single subscription even if InitEvent
        // runs more than once on the same instance.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);
        // Each toggle listener ignores the off transition, so only a toggle turning on calls
        // SetScreen, with the mode tied to that toggle.
        m_Ctrl.togPay.onValueChanged.AddListener((v) => { if (v) SetScreen(UIStonePayShowMode.Pay); });
        m_Ctrl.togPower.onValueChanged.AddListener((v) => { if (v) SetScreen(UIStonePayShowMode.Power); });
        m_Ctrl.togFrist.onValueChanged.AddListener((v) => { if (v) SetScreen(UIStonePayShowMode.Frist); });
        m_Ctrl.togTopUp.onValueChanged.AddListener((v) => { if (v) SetScreen(UIStonePayShowMode.TopUp); });
        m_Ctrl.togDay.onValueChanged.AddListener((v) => { if (v) SetScreen(UIStonePayShowMode.Day); });
        m_Ctrl.btnGift.onClick.AddListener(OnClickBtnGift);
        // btnRecharge opens UIPayNTScreen with no parameter. btnGift instead goes through
        // OnClickBtnGift, which passes the current role.
        m_Ctrl.btnRecharge.onClick.AddListener(()=> { SingletonMono<GameUIManager>.Instance.OpenUI<UIPayNTScreen>(null, true); });
    }

    /// <summary>
    /// Creates the requested sub-screen inside its container from m_Ctrl the first time that mode
    /// is asked for and stores it in its field. It then shows that container and hides the other
    /// four.
    /// </summary>
    private void SetScreen(UIStonePayShowMode showMode)
    {
        switch (showMode)
        {
            case UIStonePayShowMode.Frist:
                // The Frist sub-screen gets no role here; OnMessageHead is the only place its
                // SetRole is called.
                if (fristScreen == null)
                    fristScreen = this.CreateSubScreen<UIPayFristScreen>(m_Ctrl.Frist, null);
                break;
            case UIStonePayShowMode.Pay:
                // Pay and Power receive the role only when they are first created; later role
                // changes reach them through OnMessageHead.
                if (payScreen == null)
                {
                    payScreen = this.CreateSubScreen<UIPayPayScreen>(m_Ctrl.Pay, null);
                    payScreen.SetRole(role);
                }
                break;
            case UIStonePayShowMode.Power:
                if (powerScreen == null)
                {
                    powerScreen = this.CreateSubScreen<UIPayPowerScreen>(m_Ctrl.Power, null);
                    powerScreen.SetRole(role);
                }
                break;
            case UIStonePayShowMode.TopUp:
                // Unlike Pay and Power, TopUp and Day are given the current role every time they
                // are switched to, not only at creation.
                if (topUpScreen == null)
                    topUpScreen = this.CreateSubScreen<UIStoneTopUpScreen>(m_Ctrl.topUpCtrl, null);
                topUpScreen.SetRole(role);
                break;
            case UIStonePayShowMode.Day:
                if (dayScreen == null)
                    dayScreen = this.CreateSubScreen<UIStoneDayScreen>(m_Ctrl.dayCtrl, null);
                dayScreen.SetRole(role);
                break;
        }

        // Each container compares showMode with its own mode, so at most one stays active.
        // Example: SetScreen(Day) after Pay hides Pay's container and shows dayCtrl, while
        // payScreen stays cached for the next switch back.
        m_Ctrl.Frist.SetActiveEx(showMode == UIStonePayShowMode.Frist);
        m_Ctrl.Pay.SetActiveEx(showMode == UIStonePayShowMode.Pay);
        m_Ctrl.Power.SetActiveEx(showMode == UIStonePayShowMode.Power);
        m_Ctrl.topUpCtrl.SetActiveEx(showMode == UIStonePayShowMode.TopUp);
        m_Ctrl.dayCtrl.SetActiveEx(showMode == UIStonePayShowMode.Day);
    }

    /// <summary>
    /// Lets outside code pick a tab by setting the Pay, Power and Frist toggles so that only the
    /// matching one is on. The onValueChanged listeners from InitEvent call SetScreen for a toggle
    /// that turns on. Passing TopUp or Day sets all three off and leaves togTopUp and togDay as
    /// they are.
    /// </summary>
    public void SetMode(UIStonePayShowMode showMode)
    {
        m_Ctrl.togPay.NewIsOn = showMode == UIStonePayShowMode.Pay;
        m_Ctrl.togPower.NewIsOn = showMode == UIStonePayShowMode.Power;
        m_Ctrl.togFrist.NewIsOn = showMode == UIStonePayShowMode.Frist;
    }

    /// <summary>
    /// The popup receives the role held when the button is clicked, so a role swapped in by
    /// OnMessageHead is the one passed.
    /// </summary>
    private void OnClickBtnGift()=> SingletonMono<GameUIManager>.Instance.OpenUI<UIStonePayGiftPopupScreen>(new UIStonePayGiftPopupScreenParameter(role), true);


    /// <summary>
    /// Header messages of any type other than pay are ignored. For pay, the role is looked up by
    /// rid through MultiDataMgr&lt;Role&gt;.GetEx and made the screen's role, the balance is
    /// refreshed and the role is pushed to each sub-screen already created. Sub-screens built later
    /// pick it up then: Pay and Power at creation, TopUp and Day each time they are shown, and
    /// Frist only on a later message.
    /// </summary>
    private void OnMessageHead(long rid, GameObject obj, HeadType type)
    {
        if (type != HeadType.pay)
            return;

        role = MultiDataMgr<Role>.GetEx(rid);
        m_Ctrl.balance.text = role.roleAttr.cashPoint.ToString();

        if (fristScreen != null)
            fristScreen.SetRole(role);
        if (payScreen != null)
            payScreen.SetRole(role);
        if (powerScreen != null)
            powerScreen.SetRole(role);
        if (dayScreen != null)
            dayScreen.SetRole(role);
        if (topUpScreen != null)
            topUpScreen.SetRole(role); 
        
    }
}
