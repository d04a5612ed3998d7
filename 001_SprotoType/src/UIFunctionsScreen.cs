/*
 * Drives a bar of function buttons. Once the prefab loads, it gives nineteen button images their
 * sprites from atlas bundles, attaches three effect objects, wires click handlers and sets which
 * buttons show for the current scene state. OnInit then subscribes to game and server events and
 * sends requests whose replies switch the brawl and manor-fight effects, the newspaper button and
 * the shop tip. OnClose removes those subscriptions and clears click listeners from twelve of the
 * buttons. Button visibility comes from the scene state mapped to an EShowMode, module enable
 * flags and UI config entries looked up by ID. It is recomputed on every state-machine change.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIFunctionsScreen : ScreenBase
{
    /// <summary>
    /// Assigned from ctrl in OnLoadSuccessed; every widget this screen touches is reached through
    /// it.
    /// </summary>
    private UIFunctionsCtrl m_Ctrl;
    /// <summary>
    /// Applied to funcTF before being flipped, so it holds the visibility the next btnShow click
    /// will apply.
    /// </summary>
    bool isShow = false;
    /// <summary>
    /// Last hasTip from the new-shop red-tip message; handed to the bourse screen when btnTrading
    /// is clicked.
    /// </summary>
    private bool jysTiShi;
    /// <summary>
    /// Last value raised by OnRedPointFamily; passed to the family panel when the role has a guild.
    /// </summary>
    bool tishi = false;
    /// <summary>
    /// Effect parented under images[11]; shown or hidden by the manor-fight open flag.
    /// </summary>
    GameObject Zuzhan;
    /// <summary>
    /// Effect parented under images[3]; shown or hidden by random PK status and info replies.
    /// </summary>
    GameObject luanDouEffect;
    /// <summary>
    /// Last manor-fight open flag; passed to UIFamilyScreen when the role has no guild.
    /// </summary>
    private bool zhuzhan;
    private ShakeAnimation shakeAnimation;

    public UIFunctionsScreen(ScreenParameter parameter) : base("UIFunctions", parameter) { }

    /// <summary>
    /// m_Ctrl must be assigned before the three calls, because each of them dereferences it.
    /// UpdateScreen runs last so its mode-based visibility is applied after the buttons are wired.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UIFunctionsCtrl;

        OnHuanPi();

        InitButtonEvent();

        UpdateScreen();
    }

    /// <summary>
    /// Sets sprites on huanPi.images 0 through 18, then parents three effect objects under
    /// images[3], images[11] and zhanBao.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_qianghua");

        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_shouji");

        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_chajian");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_luandou");

        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_zhankuang");

        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_50-2");

        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_45");

        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_37");

        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_paihang");

        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_42");

        // Indices 10 and 12 take the same sprite from the public atlas; every other index uses the
        // home atlas.
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");

        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_41");

        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");

        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_50");

        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_40");

        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_44");

        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_39");

        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_30");

        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_27");

        // The parent is images[3], whose sprite was set above, so the effect moves with that
        // button.
        var luandouObj = Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_luandou"), m_Ctrl.huanPi.images[3].image.transform);

        // The Unity object truth test guards the transform setup and the field assignment, which
        // leaves luanDouEffect null if the check fails.
        if (luandouObj)
        {
            var luandouTf = luandouObj.transform;
            luandouTf.localPosition = Vector3.zero;
            // Shrunk to 0.4 of the prefab scale on every axis, unlike the other two effects, which
            // keep scale one.
            luandouTf.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            // As first sibling it is drawn before, and so beneath, the other children of the
            // button image.
            luandouTf.SetAsFirstSibling();
            luanDouEffect = luandouObj;
            // Stays hidden until a random PK status or info message turns it on.
            luanDouEffect.SetActive(false);
        }

        var zhankuangObj = Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_zhankuang"), m_Ctrl.huanPi.images[11].image.transform);

        if (zhankuangObj)
        {
            var zhankuangTf = zhankuangObj.transform;
            zhankuangTf.localPosition = Vector3.zero;
            zhankuangTf.localScale = Vector3.one;
            zhankuangTf.SetAsFirstSibling();
            Zuzhan = zhankuangObj;
            // The Animator is enabled before the object is hidden, so it plays as soon as
            // SendManorFightIsOpen activates the object.
            Zuzhan.GetComponent<Animator>().enabled = true;
            Zuzhan.SetActive(false);
        }

        var zhanbaoObj = Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(
SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_zhanbao"), m_Ctrl.zhanBao.transform);

        if (zhanbaoObj)
        {
            var zhanbaoTf = zhanbaoObj.transform;
            zhanbaoTf.localPosition = Vector3.zero;
            zhanbaoTf.localScale = Vector3.one;
            zhanbaoTf.SetAsFirstSibling();
            // This effect is left active; whether it shows depends on the zhanBao button, which
            // OnInit hides and OnManorFightNewsPaper shows.
            zhanbaoObj.SetActive(true);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The null-conditional calls tolerate m_Ctrl or luanDouEffect not yet being assigned; if
        // m_Ctrl is null, the whole zhanBao chain is skipped.
        luanDouEffect?.SetActive(false);
        m_Ctrl?.zhanBao.SetActiveEx(false);

        // The apply-count request is sent only when CheckIsLeaderOrElder passes with these
        // arguments.
        if (Singleton<GuildLogic>.Instance.CheckIsLeaderOrElder(false, true))
        {
            ClientSendProtocolMsg.SendGetGuildApplyRoleNum();
        }
        // Listeners are added before the requests below are sent. OnClose removes each of them, so
        // the same handlers are not stacked across repeated inits.
        EventManager.OnManorFightNewsPaper.AddEventListener(OnManorFightNewsPaper);
        EventManager.SendManorFightIsOpen.AddEventListener(SendManorFightIsOpen);
        EventManager.OnChangeStateMachine.AddEventListener(OnChangeStateMachine);
        EventManager.OnMapDrawOk.AddEventListener(OnMapDrawOk);
        ClientSendProtocolMsg.SendGetManorFightIsOpent();
        EventManager.RegSprotoEvent<RandomPkRec_RandomPkSendStatus.request>(OnRandomPkSendStatus);
        EventManager.RegSprotoEvent<RandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);
        EventManager.RegSprotoEvent<Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);
        // Requests the current brawl state; the reply arrives through OnGetRandomPkInfo, which
        // sets the effect from isBegin.
        ClientSendProtocolMsg.SendGetRandomPkInfo();
        ClientSendProtocolMsg.SendNewShopGetRedTip();
        Debug.Log("UIFunctionsScreen OnInit");
    }

    private void OnMapDrawOk(long mapId)
    {
    }

    void OnRandomPkSendStatus(RandomPkRec_RandomPkSendStatus.request request)
    {
        // Only status 1 shows the effect; any other value hides it.
        luanDouEffect?.SetActive(request.status == 1);
    }

    void OnGetRandomPkInfo(RandomPkRec_GetRandomPkInfo.response response)
    {
        luanDouEffect?.SetActive(response.isBegin);
    }

    /// <summary>
    /// Stores the flag for OnClickFamly as well as toggling the effect, so the flag survives even
    /// when Zuzhan is null.
    /// </summary>
    void SendManorFightIsOpen(bool flg)
    {
        zhuzhan = flg;
        Zuzhan?.SetActive(flg);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // SetTishi was added in InitButtonEvent rather than OnInit, but it is removed here with
        // the rest.
        EventManager.OnRedPointFamily.RemoveListener(SetTishi);
        EventManager.SendManorFightIsOpen.RemoveListener(SendManorFightIsOpen);
        EventManager.OnManorFightNewsPaper.RemoveListener(OnManorFightNewsPaper);
        EventManager.OnChangeStateMachine.RemoveListener(OnChangeStateMachine);
        EventManager.OnMapDrawOk.RemoveListener(OnMapDrawOk);
        EventManager.UnRegSprotoEvent<RandomPkRec_RandomPkSendStatus.request>(OnRandomPkSendStatus);
        EventManager.UnRegSprotoEvent<RandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);
        EventManager.UnRegSprotoEvent<Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);

        m_Ctrl.btnShow.onClick.RemoveAllListeners();
        m_Ctrl.btnTeam.onClick.RemoveAllListeners();
        m_Ctrl.btnTask.onClick.RemoveAllListeners();
        m_Ctrl.btnFamly.onClick.RemoveAllListeners();
        m_Ctrl.btnMore.onClick.RemoveAllListeners();
        m_Ctrl.btnRank.onClick.RemoveAllListeners();
        m_Ctrl.btnRide.onClick.RemoveAllListeners();
        m_Ctrl.btnZuZhan.onClick.RemoveAllListeners();
        m_Ctrl.btnVideo.onClick.RemoveAllListeners();
        m_Ctrl.btnTrading.onClick.RemoveAllListeners();
        m_Ctrl.btnBag.onClick.RemoveAllListeners();
        m_Ctrl.luanDou.onClick.RemoveAllListeners();
    }

    /// <summary>
    /// Both states are ignored; UpdateScreen reads the current state from the StateMachine
    /// singleton itself.
    /// </summary>
    void OnChangeStateMachine(IState previousState, IState currentState)
    {
        UpdateScreen();
    }

    void OnManorFightNewsPaper()
    {
        m_Ctrl?.zhanBao.SetActiveEx(true);
    }

    /// <summary>
    /// Gaming, Battle and WatchBattle map to the three modes. For any other state SetMode is not
    /// called and the buttons keep their previous visibility, but handleWg still runs.
    /// </summary>
    void UpdateScreen()
    {
        if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Gaming)
        {
            this.SetMode(EShowMode.Game);
        }
        else if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
        {
            this.SetMode(EShowMode.Battle);
        }
        else if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.WatchBattle)
        {
            this.SetMode(EShowMode.WatchBattle);
        }
        handleWg();
    }

    public UIFunctionsCtrl GetUiFunctionCtrl()
    {
        return m_Ctrl;
    }

    /// <summary>
    /// Shows btnWaigua only when the wgFunctionOpen entry exists with showFlg true. Outside Battle,
    /// an existing wgBtnHome entry then overrides that result. Example: wgFunctionOpen true, state
    /// Gaming, wgBtnHome false leaves the button hidden. In Battle, only wgFunctionOpen decides.
    /// </summary>
    void handleWg()
    {
        // Hidden first so that a missing wgFunctionOpen entry leaves the button off.
        m_Ctrl.btnWaigua.SetActiveEx(false);
        var wgFunctionOpen = Common.m_Configs.GetUiManagerByID("wgFunctionOpen");    //外挂开关功能
        if (wgFunctionOpen != null && wgFunctionOpen.showFlg)
        {
            m_Ctrl.btnWaigua.SetActiveEx(true);
        }


        if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId != (int)SceneState.Battle)
        {
            var wgBtnHome = Common.m_Configs.GetUiManagerByID("wgBtnHome");  //外挂在主城按钮隐藏功能
            if (wgBtnHome != null)
            {
                // This replaces the result above in both directions, so it can also show the
                // button when wgFunctionOpen is absent or false.
                m_Ctrl.btnWaigua.SetActiveEx(wgBtnHome.showFlg);
            }
        }
    }

    /// <summary>
    /// 初始化按钮事件
    /// </summary>
    private void InitButtonEvent()
    {
        // It runs here and again in UpdateScreen right after, so the final btnWaigua state depends
        // on the scene state at that later call.
        handleWg();
        var luanDou = Common.m_Configs.GetUiManagerByID("RandPkBtn");    //乱斗按钮开关功能
        // When the RandPkBtn entry is missing, the luanDou button keeps whatever active state it
        // already has.
        if (luanDou != null)
        {
            m_Ctrl.luanDou.SetActiveEx(luanDou.showFlg);
        }

        //红点
        EventManager.OnRedPointFamily.AddEventListener(SetTishi);

        //显示
        m_Ctrl.btnShow.onClick.AddListener(OnClickShow);

        //队伍
        m_Ctrl.btnTeam.onClick.AddListener(OnClickTeam);

        //任务
        m_Ctrl.btnTask.onClick.AddListener(OnClickTask);

        //背包
        m_Ctrl.btnBag.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBagPanelScreen>(new UIBagPanelScreenParam(EUIBagMode.Bag));
        });
        m_Ctrl.zhanBao.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewspaperScreen>();
            // Hidden after the newspaper opens; it returns only on the next OnManorFightNewsPaper
            // event.
            m_Ctrl?.zhanBao.SetActiveEx(false);
        });
        m_Ctrl.luanDou.onClick.AddListener(()=> 
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIMeleeScreen>();
        });

        //家族
        m_Ctrl.btnFamly.onClick.AddListener(OnClickFamly);

        //更多
        m_Ctrl.btnMore.onClick.AddListener(OnClickMore);

        //排行
        m_Ctrl.btnRank.onClick.AddListener(OnClickRank);

        //宠物骑乘
        m_Ctrl.btnRide.onClick.AddListener(OnClickRide);

        //设置
        m_Ctrl.btnSetting.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UISettingScreen>(new UISettingScreenParam(ESettingMode.Graphics));
        });

        //交易
        m_Ctrl.btnTrading.onClick.AddListener(() =>
        {
            // The lambda reads jysTiShi when the button is clicked, so it passes the latest tip
            // state, not the value at registration time.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBourseScreen>(new UIBourseScreenParameter(jysTiShi));
        });

        //视频
        m_Ctrl.btnVideo.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIVideoScreen>(new UIVideoScreenParam(EVideoMode.Famly));
        });

        //家族战
        m_Ctrl.btnZuZhan.onClick.AddListener(() =>
        {
            // The family video screen opens only while the role's current map is not a manor-fight
            // map; otherwise the click does nothing.
            if (!Singleton<MapLogic>.Instance.isManorFightMap(Singleton<Role>.Instance.roleAttr.map))
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyVideoScreen>();
            }
        });
        //外挂
        m_Ctrl.btnWaigua.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIModifierScreen>();
        });
        //首页收集
        m_Ctrl.btnShouJi.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIShouJiScreen>();
        });

        //强化精炼
        m_Ctrl.btnQinghua.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIItemQianghuaScreen>();
        });

        m_Ctrl.btnZuZhan.onClick.AddListener(() =>
        {
            if (!Singleton<MapLogic>.Instance.isManorFightMap(Singleton<Role>.Instance.roleAttr.map))
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyVideoScreen>();
            }
        });

        //每日任务
        m_Ctrl.btnMeiriRw.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIMeiRiRenWuScreen>();
        });
    }

    //宠物骑乘
    private void OnClickRide()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetPanelScreen>(new UIPetPanelScreenParam(EUIPetMode.Pet, -1));
    }

    //排行榜
    private void OnClickRank()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIBillboardScreen>();
    }

    //更多
    private void OnClickMore()
    {
        // Selects between two convenience screens based on Common.isTaiwanServer.
        if (Common.isTaiwanServer())
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConvenientTnScreen>();
        }
        else
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConvenientScreen>();
        }
       
    }

    //队伍
    private void OnClickTeam()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UITeamScreen>(new UITeamScreenParam(ETeamMode.Team));
    }

    //任务
    private void OnClickTask()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UITaskDetailsScreen>();
    }

    //显示
    private void OnClickShow()
    {
        Debug.Log("isShow:" + isShow);
        // Applies the stored flag, then inverts it. The first click, with isShow false, hides
        // funcTF, and the next click shows it again.
        m_Ctrl.funcTF.SetActiveEx(isShow);
        isShow = !isShow;
    }

    /// <summary>
    /// Caches the red-point state for OnClickFamly and mirrors it on the tishi indicator.
    /// </summary>
    void SetTishi(bool show)
    {
        tishi = show;
        m_Ctrl.tishi.SetActiveEx(show);
    }

    //家族
    private void OnClickFamly()
    {
        // A guildId above zero opens the family panel with the red-point flag. Zero or below opens
        // UIFamilyScreen with true and the cached manor-fight flag.
        if (Singleton<Role>.Instance.roleAttr.guildId > 0)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyPanelScreen>(new UIFamilyPanelScreenParameter(tishi));
        }
        else
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyScreen>(new UIFamilyScreenParameter(true, zhuzhan));
        }
    }

    void OnNewShopSendRedTip(Other_NewShopSendRedTip.request request)
    {
        // A null request is ignored, which leaves both the indicator and the cached flag
        // unchanged.
        if (request != null)
        {
            m_Ctrl.jysTiShi.SetActiveEx(request.hasTip);
            jysTiShi = request.hasTip;
        }
    }

    /// <summary>
    /// Each button is shown only when its module is enabled and the mode allows it. btnTask and
    /// btnVideo are always hidden. btnSetting depends only on its module. btnShouJi and btnQinghua
    /// follow config flags regardless of mode.
    /// </summary>
    public void SetMode(EShowMode mode)
    {
        // Bag, team and ride buttons show in Game and Battle when their module is enabled, but
        // never in WatchBattle.
        m_Ctrl.btnBag.SetActiveEx(SingletonTemplate<ModuleManager>.Instance.IsModuleEnable(ModuleType.Bag) && mode != EShowMode.WatchBattle);
        m_Ctrl.btnTask.SetActiveEx(false);
        m_Ctrl.btnTeam.SetActiveEx(SingletonTemplate<ModuleManager>.Instance.IsModuleEnable(ModuleType.Team) && mode != EShowMode.WatchBattle);
        // The family, trading and more buttons need Game mode, so Battle and WatchBattle both hide
        // them.
        m_Ctrl.btnFamly.SetActiveEx(SingletonTemplate<ModuleManager>.Instance.IsModuleEnable(ModuleType.Famly) && mode == EShowMode.Game && mode != EShowMode.WatchBattle);
        m_Ctrl.btnRank.SetActiveEx(mode == EShowMode.Game);
        m_Ctrl.btnRide.SetActiveEx(SingletonTemplate<ModuleManager>.Instance.IsModuleEnable(ModuleType.Ride) && mode != EShowMode.WatchBattle);
        // Defaults to open, so a missing ShopBoothDownBtn entry does not hide trading. An entry
        // with showFlg false hides it in every mode.
        var isOpen = true;
        var shopBooth = Common.m_Configs.GetUiManagerByID("ShopBoothDownBtn");
        if (shopBooth != null)
            isOpen = shopBooth.showFlg;
        m_Ctrl.btnTrading.SetActiveEx(isOpen && SingletonTemplate<ModuleManager>.Instance.IsModuleEnable(ModuleType.Trading) && mode == EShowMode.Game && mode != EShowMode.WatchBattle);
        m_Ctrl.btnSetting.SetActiveEx(SingletonTemplate<ModuleManager>.Instance.IsModuleEnable(ModuleType.Setting));
        m_Ctrl.btnMore.SetActiveEx(mode == EShowMode.Game && mode != EShowMode.WatchBattle);
        //家族战
        m_Ctrl.btnVideo.SetActiveEx(false);
        m_Ctrl.btnShouJi.SetActiveEx(Common.m_Configs.GetConfig().openPetCollect);   //首页按钮是否显示
        m_Ctrl.btnQinghua.SetActiveEx(Common.m_Configs.GetConfig().openItemlevelUpBtn);  //强化精炼开关
    }
}
