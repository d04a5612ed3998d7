/*
 * Sets up the home screen's function buttons for the yh skin. Awake loads sprites into the skin
 * image slots and places a hidden animation object under the family button. It then wires the
 * global events and button clicks and sets visibility for the current scene state. Three global
 * events keep state current: manor-fight state drives the animation and a stored flag, the family
 * red point drives Imgtishi and a second flag, and state-machine changes re-run the visibility
 * logic. The switch button opens one of two role screens depending on config, and OnDestroy
 * removes the three event subscriptions.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIFunctions_yh : MonoBehaviour
{
    /// <summary>
    /// Holds the skin images that Awake fills by fixed index, so its images collection needs at
    /// least 11 entries (indices 0 to 10).
    /// </summary>
    public UIImgHuanPi_yh huanPi_Yh;

    public Button btnSwitch; //切换角色按钮

    public Button btnMore; //更多菜单按钮

    public Button btnTeam; //队伍信息按钮按钮 ET

    public Button btnShouJi; //手机按钮

    public Button btnRank; //排行按钮

    public Button btnFamly; //家族按钮

    public Image Imgtishi; //家族小红点红

    public Button btnBag; //背包按钮

    public Button btnSetting; //设置按钮

    public Button btnWaigua;//外挂按钮

    /// <summary>
    /// Last value received from OnRedPointFamily; OnClickFamly passes it to the family panel when
    /// the player belongs to a guild.
    /// </summary>
    private bool tishi;//家族红点
    /// <summary>
    /// Animation instance parented under btnFamly. It stays null when instantiation in Awake yields
    /// nothing, which is why SendManorFightIsOpen uses a null-conditional call on it.
    /// </summary>
    private GameObject Zuzhan;//家族组战动画
    /// <summary>
    /// Last value received from SendManorFightIsOpen; OnClickFamly passes it to the family screen
    /// when the player has no guild.
    /// </summary>
    private bool zhuzhan;//家族组战是否开启 true开启 false未开启

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_change1");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_50-2");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_37");
        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_shouji");
        huanPi_Yh.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_paihang");
        huanPi_Yh.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_42");
        huanPi_Yh.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_41");
        huanPi_Yh.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_40");
        huanPi_Yh.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_39");
        huanPi_Yh.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_chajian");
        // Slot 10 is the only slot that takes its sprite from the public atlas; the other slots
        // use the home atlas.
        huanPi_Yh.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");


        // The prefab is instantiated as a child of btnFamly, so it moves and hides together with
        // the family button.
        GameObject zuzhan = Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_zhankuang"), btnFamly.transform);
        if (zuzhan)
        {
            zuzhan.transform.localPosition = Vector3.zero;
            zuzhan.transform.localScale = Vector3.one;
            // Moving the animation to the first sibling makes Unity UI draw it before the button's
            // other children, so it appears behind them.
            zuzhan.transform.SetAsFirstSibling();
            Zuzhan = zuzhan;
            Zuzhan.GetComponent<Animator>().enabled = true;
            // The animation starts hidden and appears only when SendManorFightIsOpen receives
            // true.
            Zuzhan.SetActive(false);
        }
        // Events are wired before UpdateScreen runs, so later state changes reach this component.
        InitEvent();
        UpdateScreen();
    }

    private void InitEvent()
    {
        // Each listener is removed before it is added again, so a repeated InitEvent call keeps
        // one registration per handler.
        EventManager.SendManorFightIsOpen.RemoveListener(SendManorFightIsOpen);
        EventManager.SendManorFightIsOpen.AddEventListener(SendManorFightIsOpen);
        EventManager.OnRedPointFamily.RemoveListener(SetTishi);
        EventManager.OnRedPointFamily.AddEventListener(SetTishi);
        EventManager.OnChangeStateMachine.RemoveListener(OnChangeStateMachine);
        EventManager.OnChangeStateMachine.AddEventListener(OnChangeStateMachine);
        btnSwitch.onClick.RemoveAllListeners();
        btnSwitch.onClick.AddListener(delegate ()//切换角色界面
        {
            // The screen is chosen from config "wgFunctionOpen". A present entry with showFlg set
            // opens UIQieHuanRoleScreen; a missing entry or a cleared flag opens
            // UISwitchRoleScreen.
            Data.UiManagerDefine UiShowWg = Common.m_Configs.GetUiManagerByID("wgFunctionOpen");
            if (UiShowWg != null)
            {
                if (UiShowWg.showFlg)
                {
                    GameUIManager.Instance.OpenUI<UIQieHuanRoleScreen>(null, true);
                }
                else
                {
                    GameUIManager.Instance.OpenUI<UISwitchRoleScreen>(null, true);
                }
            }
            else
            {
                GameUIManager.Instance.OpenUI<UISwitchRoleScreen>(null, true);
            }
        });

        btnMore.onClick.RemoveAllListeners();
        btnMore.onClick.AddListener(OnClickMore);

        btnTeam.onClick.RemoveAllListeners();
        btnTeam.onClick.AddListener(OnClickTeam);

        btnShouJi.onClick.RemoveAllListeners();
        btnShouJi.onClick.AddListener(delegate ()//手机界面
        {
            GameUIManager.Instance.OpenUI<UIShouJiScreen>(null, true);
        });

        btnRank.onClick.RemoveAllListeners();
        btnRank.onClick.AddListener(OnClickRank);

        btnFamly.onClick.AddListener(OnClickFamly);

        btnBag.onClick.RemoveAllListeners();
        btnBag.onClick.AddListener(delegate () { GameUIManager.Instance.OpenUI<UIBagPanelScreen>(new UIBagPanelScreenParam(EUIBagMode.Bag), true); });

        btnSetting.onClick.RemoveAllListeners();
        btnSetting.onClick.AddListener(delegate () { GameUIManager.Instance.OpenUI<UISettingScreen>(new UISettingScreenParam(ESettingMode.Graphics), true); });

        btnWaigua.onClick.RemoveAllListeners();
        btnWaigua.onClick.AddListener(delegate ()
        {
            GameUIManager.Instance.OpenUI<UIModifierScreen>(null, true);
        });
    }

    private void OnClickMore()
    {
        // The server check picks between two different "more" screens; every other server gets
        // UIConvenientScreen.
        if (Common.isTaiwanServer())
        {
            GameUIManager.Instance.OpenUI<UIConvenientTnScreen>(null, true);
        }
        else
        {
            GameUIManager.Instance.OpenUI<UIConvenientScreen>(null, true);
        }
    }

    private void OnClickTeam()
    {
        GameUIManager.Instance.OpenUI<UINewTeamScreen>(new UINewTeamParam(ETeamMode.Team), true);
    }

    private void OnClickRank()
    {
        GameUIManager.Instance.OpenUI<UIBillboardScreen>(null, true);
    }

    private void OnClickFamly()
    {
        // A guildId above zero counts as guild membership. Zero or a negative id opens the family
        // screen with the stored manor-fight flag.
        if (Role.Instance.roleAttr.guildId > 0)
        {
            GameUIManager.Instance.OpenUI<UIFamilyPanelScreen>(new UIFamilyPanelScreenParameter(tishi), true);
        }
        else
        {
            GameUIManager.Instance.OpenUI<UIFamilyScreen>(new UIFamilyScreenParameter(true, zhuzhan), true);
        }
    }
    /// <summary>
    /// 家族组战是否开启
    /// </summary>
    /// <param name="flg"></param>
    private void SendManorFightIsOpen(bool flg)
    {
        zhuzhan = flg;
        // Zuzhan is null when the animation was not created in Awake; the flag is still stored for
        // OnClickFamly.
        Zuzhan?.SetActive(flg);
    }
    private void SetTishi(bool show)
    {
        tishi = show;
        Imgtishi.SetActiveEx(show);
    }

    /// <summary>
    /// Both state arguments are ignored, because UpdateScreen reads the current state from the
    /// state machine singleton.
    /// </summary>
    private void OnChangeStateMachine(IState previousState, IState currentState)
    {
        UpdateScreen();
    }

    private void UpdateScreen()
    {
        // Only Gaming, Battle and WatchBattle change button visibility. Other states keep the
        // previous result, though handleWg still runs.
        if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Gaming)
        {
            SetMode(EShowMode.Game);
        }
        else if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
        {
            SetMode(EShowMode.Battle);
        }
        else if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.WatchBattle)
        {
            SetMode(EShowMode.WatchBattle);
        }
        this.handleWg();
    }

    /// <summary>
    /// The visibility of btnWaigua is decided in two steps. It is first shown if "wgFunctionOpen"
    /// has showFlg set. Outside Battle, a "wgBtnHome" entry, when present, overrides that result.
    /// For example, in Gaming with wgFunctionOpen on and wgBtnHome off the button ends hidden.
    /// </summary>
    private void handleWg()
    {
        this.btnWaigua.SetActiveEx(false);
        Data.UiManagerDefine showWgFunction = Common.m_Configs.GetUiManagerByID("wgFunctionOpen");
        if (showWgFunction != null && showWgFunction.showFlg)
        {
            this.btnWaigua.SetActiveEx(true);
        }

        if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId != (int)SceneState.Battle)
        {
            Data.UiManagerDefine showWg = Common.m_Configs.GetUiManagerByID("wgBtnHome");
            if (showWg != null)
            {
                this.btnWaigua.SetActiveEx(showWg.showFlg);
            }
        }
    }

    /// <summary>
    /// btnBag is shown only while the Bag module is enabled and the mode is not WatchBattle. More
    /// and ShouJi are always hidden, while Rank and Family show only in Game. btnSwitch, btnTeam
    /// and btnSetting are not touched here.
    /// </summary>
    private void SetMode(EShowMode mode)
    {
        btnBag.SetActiveEx(SingletonTemplate<ModuleManager>.Instance.IsModuleEnable(ModuleType.Bag) && mode != EShowMode.WatchBattle);

        btnMore.SetActiveEx(false);

        btnShouJi.SetActiveEx(false);
        btnRank.SetActiveEx(mode == EShowMode.Game);
        btnFamly.SetActiveEx(mode == EShowMode.Game);
    }


    /// <summary>
    /// All three global subscriptions are removed so EventManager no longer calls into this
    /// destroyed component.
    /// </summary>
    private void OnDestroy()
    {
        EventManager.SendManorFightIsOpen.RemoveListener(SendManorFightIsOpen);
        EventManager.OnRedPointFamily.RemoveListener(SetTishi);
        EventManager.OnChangeStateMachine.RemoveListener(OnChangeStateMachine);
    }
}
