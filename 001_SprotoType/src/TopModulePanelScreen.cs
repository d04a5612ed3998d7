/*
 * Builds the top button panel. Once the layout loads, it skins the panel's images, puts an
 * animation prefab under each of seven buttons, sets three buttons' visibility from UI config, and
 * asks the server for the new-shop red tip. OnInit wires every button to open its screen and
 * registers for the Gaming event and the Other_NewShopSendRedTip message. The red-tip handler
 * caches hasTip in jysTiShi, which a btnJys click later passes to UIBourseScreen. The panel is
 * active only while the state machine is in the Gaming state, and OnClose drops the btnOpen,
 * Gaming and red-tip handlers.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Playables;
using PathCreation;

// 顶部模式
public class TopModulePanelScreen : ScreenBase
{
    /// <summary>
    /// Cast of the base ctrl, assigned in OnLoadSuccessed; OnInit and every handler below
    /// dereference it, and it is null if the loaded ctrl is not a TopModulePanelCtrl.
    /// </summary>
    private TopModulePanelCtrl m_Ctrl;
    /// <summary>
    /// Last hasTip value received from Other_NewShopSendRedTip. It stays false until the first
    /// message arrives and is forwarded to UIBourseScreen on btnJys clicks.
    /// </summary>
    private bool jysTiShi;

    public TopModulePanelScreen(ScreenParameter parameter)
            : base("TopCenter", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Must come before OnHuanPi and BtnHandle, which both use m_Ctrl.
        m_Ctrl = ctrl as TopModulePanelCtrl;
        OnHuanPi();
        BtnHandle();
        // Requests the red-tip state; the tip reaches the panel through OnNewShopSendRedTip, which
        // OnInit registers.
        ClientSendProtocolMsg.SendNewShopGetRedTip();
    }

    /// <summary>
    /// Shows or hides three optional buttons from UI manager config entries looked up by ID. When
    /// an entry is missing, that button keeps the active state it already has.
    /// </summary>
    private void BtnHandle()
    {
        Data.UiManagerDefine ui;
        ui = Common.m_Configs.GetUiManagerByID("ActivtyBtn");
        if (null != ui)
        {
            m_Ctrl.btnActivity.SetActiveEx(ui.showFlg);
        }
        ui = Common.m_Configs.GetUiManagerByID("ShopBoothUpBtn");
        if (null != ui)
        {
            m_Ctrl.btnJys.SetActiveEx(ui.showFlg);
        }
        ui = Common.m_Configs.GetUiManagerByID("wtaskMarketFunctionOpen");
        if (null != ui)
        {
            m_Ctrl.btnXuanShang.SetActiveEx(ui.showFlg);
        }
    }

    /// <summary>
    /// Assigns sprites to huanPi.images slots 0 to 5 from the named bundles, so the array needs at
    /// least six entries; slots 4 and 5 get the same sprite.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_30");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_27");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_49");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_zi_xinyun_jianti");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_zi_xinyun_jianti");
        // Each prefab is parented to its button, reset to zero local offset and unit scale, and
        // made first sibling so UGUI draws it beneath the button's other children. The same
        // pattern repeats for every button below.
        var pay = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_pig"), m_Ctrl.btnPay.transform);
        // Unity's object bool check is false for a null or destroyed object, and then setup is
        // skipped.
        if (pay)
        {
            pay.transform.localPosition = Vector3.zero;
            pay.transform.localScale = Vector3.one;
            pay.transform.SetAsFirstSibling();
            pay.SetActive(true);
        }
        var vip = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_vipanimation"), m_Ctrl.btnVIP.transform);
        if (vip)
        {
            vip.transform.localPosition = Vector3.zero;
            vip.transform.localScale = Vector3.one;
            vip.transform.SetAsFirstSibling();
            vip.SetActive(true);
        }
        var act = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_activity"), m_Ctrl.btnActivity.transform);
        if (act)
        {
            act.transform.localPosition = Vector3.zero;
            act.transform.localScale = Vector3.one;
            act.transform.SetAsFirstSibling();
            act.SetActive(true);
        }
        var lottery = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_choujiang"), m_Ctrl.btnLottery.transform);
        if (lottery)
        {
            lottery.transform.localPosition = Vector3.zero;
            lottery.transform.localScale = Vector3.one;
            lottery.transform.SetAsFirstSibling();
            lottery.SetActive(true);
        }
        // niuniu gets the same uispr_choujiang prefab as btnLottery.
        var zhen = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_choujiang"), m_Ctrl.niuniu.transform);
        if (zhen)
        {
            zhen.transform.localPosition = Vector3.zero;
            zhen.transform.localScale = Vector3.one;
            zhen.transform.SetAsFirstSibling();
            zhen.SetActive(true);
        }
        var jys = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiaoyi"), m_Ctrl.btnJys.transform);
        if (jys)
        {
            jys.transform.localPosition = Vector3.zero;
            jys.transform.localScale = Vector3.one;
            jys.transform.SetAsFirstSibling();
            jys.SetActive(true);
        }
        var xsTf = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_xuanshang"), m_Ctrl.btnXuanShang.transform);
        if (xsTf)
        {
            xsTf.transform.localPosition = Vector3.zero;
            xsTf.transform.localScale = Vector3.one;
            xsTf.transform.SetAsFirstSibling();
            xsTf.SetActive(true);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Pairs with the red-tip request sent in OnLoadSuccessed; unregistered in OnClose.
        EventManager.RegSprotoEvent<SprotoType.Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);
        m_Ctrl.btnOpen.onClick.AddListener(OnClickOpen);
        EventManager.OnGaming.AddEventListener(OnGaming);
        // Sets the starting visibility: the whole panel is active only if the current state is
        // Gaming, and OnGaming keeps it in sync after that.
        m_Ctrl?.Object?.SetActive(SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Gaming);
        m_Ctrl.btnPay.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIStonePayScreen>(null, true);
        });
        m_Ctrl.btnStore.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIStoreScreen>(null, true);
        });
        m_Ctrl.btnActivity.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIActivityScreen>(null, true);
        });
        m_Ctrl.btnVIP.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIVIPScreen>(null, true);
        });
        m_Ctrl.btnLottery.onClick.AddListener(() =>
        {
            // Loads the lottery asset before UILotteryScreen opens.
            SingletonTemplate<AssetsBundleManager>.Instance.LoadLotteryAsset("230001");
            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryScreen>(null, true);
        });
        m_Ctrl.niuniu.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UISheLongMenScreen>(null, true);
        });
        m_Ctrl.btnJys.onClick.AddListener(() =>
        {
            // When trade is banned for the role, the click does nothing.
            if (Role.Instance.roleAttr.banTrade) return;
            // Passes the cached jysTiShi flag, so the opened screen receives the last hasTip
            // value.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBourseScreen>(new UIBourseScreenParameter(jysTiShi), true);
        });
        m_Ctrl.btnXuanShang.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIXuanShangScreen>(null, true);
        });
    }

    private void OnGaming(bool flg)
    {
        m_Ctrl?.Object?.SetActive(flg);
    }

    /// <summary>
    /// Removes the btnOpen, Gaming and red-tip registrations made in OnInit.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        m_Ctrl.btnOpen.onClick.RemoveListener(OnClickOpen);
        EventManager.OnGaming.RemoveListener(OnGaming);
        EventManager.UnRegSprotoEvent<SprotoType.Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);
    }

    /// <summary>
    /// Flips topFunctions on each click: active becomes inactive, and inactive becomes active.
    /// </summary>
    private void OnClickOpen()
    {
        m_Ctrl.topFunctions.SetActive(!m_Ctrl.topFunctions.activeSelf);
    }

    /// <summary>
    /// Ignores a null message; otherwise hasTip drives the jysTiShi indicator and is cached for the
    /// btnJys click.
    /// </summary>
    private void OnNewShopSendRedTip(SprotoType.Other_NewShopSendRedTip.request request)
    {
        if (null != request)
        {
            m_Ctrl.jysTiShi.SetActiveEx(request.hasTip);
            this.jysTiShi = request.hasTip;
        }
    }
}
