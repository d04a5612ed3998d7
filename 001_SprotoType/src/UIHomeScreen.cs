/*
 * Builds the main in-game HUD screen and connects it to the game's global managers. The base
 * screen first calls OnInit, which creates the five sub-panels and opens the shared companion
 * screens. It also hooks trade-depot and manor-fight events and, depending on the current map,
 * asks the server for fight or PK status. OnLoadSuccessed stores the typed controller, swaps
 * sprites and overlays onto the prefab, and binds the buttons. OnShow syncs the depot button with
 * the role's flag. OnClose removes the listeners and registrations added earlier and closes the
 * timer screens this screen keeps open.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHomeScreen : ScreenBase
{
    /// <summary>
    /// Typed view of the base class's ctrl. It is assigned only in OnLoadSuccessed, and every
    /// method that touches a widget reads it, so it must be set before they run.
    /// </summary>
    private UIHomeCtrl m_Ctrl;

    /// <summary>
    /// Sub-screens built by InitSubScreen from the matching sub-controllers in m_Ctrl.
    /// </summary>
    private UserBaseInfoScreen userBaseInfo;
    private TaskPanelScreen taskPanel;
    private MapPanelScreen mapPanel;
    private PhoneInfoPanelScreen phoneInfoPanel;
    private BottomModulePanelScreen bottomModulePanel;
    public UIHomeScreen(ScreenParameter parameter) : base("UIHome", parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Paired with the false broadcast in OnClose, so listeners can track whether this screen
        // is open.
        EventManager.OnUIhome.BroadcastMessage(true);

        // InitSubScreen reads sub-controllers from m_Ctrl, so this call depends on OnLoadSuccessed
        // having already assigned it.
        InitSubScreen();

        //聊天
        if (SingletonMono<GameUIManager>.Instance.GetUI<ChatPanelScreen>() == null)
        {
            // Each companion screen here is opened only when GetUI returns null, so a screen that
            // is already open is left as it is.
            SingletonMono<GameUIManager>.Instance.OpenUI<ChatPanelScreen>();
        }

        if (SingletonMono<GameUIManager>.Instance.GetUI<UIFunctionsScreen>() == null)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFunctionsScreen>();
        }

        if (SingletonMono<GameUIManager>.Instance.GetUI<TopModulePanelScreen>() == null)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<TopModulePanelScreen>();
        }

        if (SingletonMono<GameUIManager>.Instance.GetUI<UIBuffScreen>() == null)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBuffScreen>();
        }

        if (SingletonMono<GameUIManager>.Instance.GetUI<UICurrencyFlyScreen>() == null)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UICurrencyFlyScreen>();
        }

        UITool.ShowHideBulletin(true);


        // Added here and removed in OnClose. It lets the depot button follow flag changes while
        // the screen is up.
        EventManager.OnTradeDepotFlgChange.AddEventListener(OnReFreshRole);

        // Registered before the request below is sent, so the manor-fight status reply reaches
        // OnSendManorFightStatus. OnClose unregisters it.
        EventManager.RegSprotoEvent<SprotoType.NewManor_SendManorFightStatus.request>(OnSendManorFightStatus);

        //有庄园战宣战 并且玩家在庄园战地图   请求庄园战时间
        if (Singleton<MapLogic>.Instance.isManorFightMap(Singleton<Role>.Instance.roleAttr.map))
        {
            // The answer does not come back from this call. It arrives later as a
            // NewManor_SendManorFightStatus request, handled by OnSendManorFightStatus.
            ClientSendProtocolMsg.SendGetManorFightStatus();
        }


        if (Singleton<MapLogic>.Instance.isRandomPkMap(Singleton<Role>.Instance.roleAttr.map))
        {
            Debug.Log("sssssssssssss");
            if (SingletonMono<GameUIManager>.Instance.GetUI<UIMeleeTimeScreen>() == null)
            {
                // Only opened when not already present. OnClose closes it again.
                SingletonMono<GameUIManager>.Instance.OpenUI<UIMeleeTimeScreen>();
            }
        }

        // All three must hold: map 1005, the Battle state, and status not 1. Any
        // other case closes UILuanDouTimeScreen, including every other map.
        if (Singleton<Role>.Instance.roleAttr.map == 1005 && StateMachine.Instance.CurrentState.GetStateId == (int)SceneState.Battle && Singleton<Role>.Instance.roleAttr.status!=(long)RoleStatus.OUT_BATTLE)
        {
            // Only the request goes out here. This method neither opens nor closes
            // UILuanDouTimeScreen on this branch.
            ClientSendProtocolMsg.SendNewGetRandomPkRoleStatus();
        }
        else
        {
            SingletonMono<GameUIManager>.Instance.CloseUI<UILuanDouTimeScreen>();
        }
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The `as` cast gives null if ctrl is not a UIHomeCtrl. Every widget access below would
        // then fail.
        m_Ctrl = ctrl as UIHomeCtrl;

        // Sprites and overlays are applied before InitButtonEvent binds the click handlers.
        OnHuanPi();

        InitButtonEvent();
    }

    private void OnHuanPi()
    {
        // Slots are filled by position, 0 through 32, so huanPi.images needs at least 33 entries
        // in this order. Reordering the list in the prefab moves sprites onto the wrong images.
        // Each sprite comes from either the uispr_uihome or the uispr_public bundle.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_touxiang_dikuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_white");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_28");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_taskblack");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_lock");
        // Slots 7 to 12 alternate img_touxiang_dibu and img_touxiang from the uispr_public bundle,
        // giving three pairs.
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_taskblack2");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_taskblack");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_taskblack");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_caidai-zhili");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_red-1");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_31");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_32");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_30");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_27");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_chuangsong");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_diqiu");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_ditu");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_52");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_51");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_36");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_dianci");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_38");

        // The animation prefab is created as a child of btnBumpEnemy2. The null check skips
        // positioning when instantiation yields nothing.
        GameObject objBumpEnemy2 = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_cancel"), m_Ctrl.btnBumpEnemy2.transform);
        if (objBumpEnemy2)
        {
            objBumpEnemy2.transform.localPosition = Vector3.zero;
            objBumpEnemy2.transform.localScale = Vector3.one;
            // As the first sibling it is drawn before, and so behind, the button's other UI
            // children. Zero position and unit scale centre it at the parent's size.
            objBumpEnemy2.transform.SetAsFirstSibling();
            objBumpEnemy2.SetActive(true);
        }

        // Same overlay pattern, this time under geRenChangKu with the uispr_zhongzhuan prefab.
        GameObject objZhognZhuan = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_zhongzhuan"), m_Ctrl.geRenChangKu.transform);
        if (objZhognZhuan)
        {
            objZhognZhuan.transform.localPosition = Vector3.zero;
            objZhognZhuan.transform.localScale = Vector3.one;
            objZhognZhuan.transform.SetAsFirstSibling();
            objZhognZhuan.SetActive(true);
        }

        // Same overlay pattern under btnAssA with the uispr_waigua prefab.
        GameObject objWaiGua = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_waigua"), m_Ctrl.btnAssA.transform);
        if (objWaiGua)
        {
            objWaiGua.transform.localPosition = Vector3.zero;
            objWaiGua.transform.localScale = Vector3.one;
            objWaiGua.transform.SetAsFirstSibling();
            objWaiGua.SetActive(true);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The depot button is resynced from roleAttr.tradeDepotFlg every time the screen is shown.
        // OnReFreshRole keeps it current between showings.
        InitRoleTradeDepot(Singleton<Role>.Instance.roleAttr.tradeDepotFlg);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnUIhome.BroadcastMessage(false);
        // Clears the click handlers added in InitButtonEvent, so a later load does not stack a
        // second copy of each.
        m_Ctrl.btnSwitchRole.onClick.RemoveAllListeners();
        m_Ctrl.btnBumpEnemy.onClick.RemoveAllListeners();
        m_Ctrl.btnHead.onClick.RemoveAllListeners();
        m_Ctrl.btnBumpEnemy2.onClick.RemoveAllListeners();
        m_Ctrl.geRenChangKu.onClick.RemoveAllListeners();
        EventManager.OnTradeDepotFlgChange.RemoveListener(OnReFreshRole);
        // Undoes the registration from OnInit. Without it, manor status messages would still call
        // this closed screen.
        EventManager.UnRegSprotoEvent<SprotoType.NewManor_SendManorFightStatus.request>(OnSendManorFightStatus);

        // Undoes the subscription made in InitButtonEvent.
        EventManager.OnRoleLoopBattleFlg.RemoveListener(OnLoopBattleFlgResponse);

        // Both timer screens are closed whatever map the player is on.
        SingletonMono<GameUIManager>.Instance.CloseUI<UIMeleeTimeScreen>();
        SingletonMono<GameUIManager>.Instance.CloseUI<UILuanDouTimeScreen>();
    }

    private void OnReFreshRole(long rid, bool showDepot)
    {
        // Events for other role ids are ignored. For example, a flag change for rid 42 while
        // curLoginRid is 7 leaves the button as it is.
        if (rid == Role.curLoginRid)
        {
            InitRoleTradeDepot(showDepot);
        }
    }

    public UIHomeCtrl GetUiHomeCtrl()
    {
        // Returns null until OnLoadSuccessed has assigned the controller.
        return m_Ctrl;
    }

    private void InitRoleTradeDepot(bool showDepot)
    {
        // The personal depot button is visible exactly when showDepot is true.
        m_Ctrl.geRenChangKu.SetActiveEx(showDepot);
    }

    private void InitButtonEvent()
    {
        // Subscribed here, when the widgets exist, because the handler toggles buttons on m_Ctrl.
        EventManager.OnRoleLoopBattleFlg.AddEventListener(OnLoopBattleFlgResponse);

        //切换角色
        m_Ctrl.btnSwitchRole.onClick.AddListener(() =>
        {
            // A missing wgFunctionOpen entry and a false showFlg both fall through to
            // UISwitchRoleScreen. Only an entry with showFlg true opens UINewSwitchRoleScreen.
            var configNew = Common.m_Configs.GetUiManagerByID("wgFunctionOpen");
            if (configNew != null)
            {
                if (configNew.showFlg)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UINewSwitchRoleScreen>();
                }
                else
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UISwitchRoleScreen>();
                }
            }
            else
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UISwitchRoleScreen>();
            }
            
        });
        m_Ctrl.btnHead.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleShowScreen>();
        });

        m_Ctrl.btnBumpEnemy.onClick.AddListener(OnClickBumpEnemy);
        // Initial state from autoEncountFlag: when true, only btnBumpEnemy2 shows; when false,
        // only btnBumpEnemy shows. After this, OnLoopBattleFlgResponse keeps the pair swapped.
        m_Ctrl.btnBumpEnemy.SetActiveEx(!Singleton<Role>.Instance.roleAttr.autoEncountFlag);

        m_Ctrl.btnBumpEnemy2.SetActiveEx(Singleton<Role>.Instance.roleAttr.autoEncountFlag);
        m_Ctrl.btnBumpEnemy2.onClick.AddListener(OnClickUnLoopBattle);

        m_Ctrl.geRenChangKu.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UITradingWarehouseScreen>();
        });

        m_Ctrl.btnAssA.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIModifierScreen>();
        });
    }

    private void OnClickBumpEnemy()
    {
        // The buttons are not swapped here. They change when the server's flag arrives through
        // OnLoopBattleFlgResponse.
        ClientSendProtocolMsg.SendRoleLoopBattle(0);
        // Cancels the current path and then the main role's movement after the loop-battle request
        // is sent.
        Singleton<MainLogic>.Instance.CancleXunRoad();
        Singleton<MainLogic>.Instance.m_MainRoleScript.CancleMove(false, true);
    }

    private void InitSubScreen()
    {
        // Each sub-screen is bound to its own sub-controller on m_Ctrl and stored in the matching
        // field.
        userBaseInfo = CreateSubScreen<UserBaseInfoScreen>(m_Ctrl.userBaseInfoCtrl);

        taskPanel = CreateSubScreen<TaskPanelScreen>(m_Ctrl.taskPanelCtrl);

        mapPanel = CreateSubScreen<MapPanelScreen>(m_Ctrl.mapPanelCtrl);

        phoneInfoPanel = CreateSubScreen<PhoneInfoPanelScreen>(m_Ctrl.phoneInfoPanelCtrl);

        bottomModulePanel = CreateSubScreen<BottomModulePanelScreen>(m_Ctrl.bottomModulePanelCtrl);
    }

    /// <summary>
    /// 随机遇敌
    /// </summary>
    private void OnClickUnLoopBattle()
    {
        // Sends the logged-in role's id. The button swap waits for the OnRoleLoopBattleFlg
        // response, as with btnBumpEnemy.
        ClientSendProtocolMsg.SendRoleUnLoopBattle(Role.curLoginRid);
    }

    //有庄园战宣战 并且玩家在庄园战地图   请求庄园战时间返回
    private void OnSendManorFightStatus(SprotoType.NewManor_SendManorFightStatus.request request)
    {
        // The map is checked again when the reply arrives, so a player who left the manor map gets
        // UIClanWarsScreen closed. If the screen is already open, it is not reopened, and the new
        // status and leftTime are not passed to it.
        if (Singleton<MapLogic>.Instance.isManorFightMap(Singleton<Role>.Instance.roleAttr.map))
        {
            if (SingletonMono<GameUIManager>.Instance.GetUI<UIClanWarsScreen>() == null)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIClanWarsScreen>(new UIClanWarsScreenParameter((int)request.status, request.leftTime));
            }
        }
        else
        {
            SingletonMono<GameUIManager>.Instance.CloseUI<UIClanWarsScreen>();
        }
    }

    private void OnLoopBattleFlgResponse(bool isLooping,long rid)
    {
        Debug.LogError(" arg.result:" + isLooping.ToString());

        // Flags for any role other than the logged-in one are dropped before the buttons are
        // touched.
        if (Role.curLoginRid != rid)
        {
            return;
        }

        // When isLooping is true, looping is on, so only the stop button shows.
        m_Ctrl.btnBumpEnemy2.SetActiveEx(isLooping);
        m_Ctrl.btnBumpEnemy.SetActiveEx(!isLooping);
    }
}
