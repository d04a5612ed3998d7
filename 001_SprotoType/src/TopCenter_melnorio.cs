/*
 * Builds a collapsible row of top-bar buttons when the component wakes. Awake assigns six sprites
 * from asset bundles and parents an animated prefab behind four buttons. It then sets four buttons
 * visible or hidden from UI config and wires clicks and event subscriptions in InitEvent. Clicks
 * open screens through GameUIManager. The trading button first checks the role's trade ban and
 * passes along the last alert flag sent by the server. OnGaming switches the Object container
 * during play, and OnDestroy undoes the event registrations made in InitEvent.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Data;

/// <summary>
/// Top-bar panel for the melnorio skin. It opens the shop-related screens and tracks the trading alert.
/// </summary>
public class TopCenter_melnorio : MonoBehaviour
{
    public Button btnOpen;
    public GameObject topFunctions;
    public Button btnPay;
    public Button btnStore;
    public Button btnActivity;
    public Button btnLottery;
    public GameObject Object;
    public Button btnJys;
    public Image jysTiShi;
    public Button btnXuanShang;
    public Button btnaiHangBang;
    public UIImgHuanPi_melnorio huanPi_Melnorio;
    /// <summary>
    /// Last hasTip value from Other_NewShopSendRedTip. It stays false until the first message
    /// arrives and is read when the trading screen opens.
    /// </summary>
    private bool tiShi;
    private void Awake()
    {
        // Sprites are assigned by index 0 to 5, so huanPi_Melnorio.images needs at least six entries.
        huanPi_Melnorio.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), "btn_30");
        huanPi_Melnorio.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), "btn_27");
        huanPi_Melnorio.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), "btn_49");
        huanPi_Melnorio.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), "btn_42");
        huanPi_Melnorio.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tishi");
        huanPi_Melnorio.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), "btn_paihang");
        // Each effect becomes a child of its button and is reset to the button's centre at unit
        // scale. It is then moved to first sibling, so uGUI draws it before the button's other
        // children, that is, behind them. The Unity bool check skips this setup when the instance
        // is missing.
        var PayObj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_pig"),btnPay.transform);
        if (PayObj)
        {
            PayObj.transform.localPosition = Vector3.zero;
            PayObj.transform.localScale = Vector3.one;
            PayObj.transform.SetAsFirstSibling();
            PayObj.SetActive(true);
        }
        var actObj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_activity"), btnActivity.transform);
        if (actObj)
        {
            actObj.transform.localPosition = Vector3.zero;
            actObj.transform.localScale = Vector3.one;
            actObj.transform.SetAsFirstSibling();
            actObj.SetActive(true);
        }
        var ChouObj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_choujiang"), btnLottery.transform);
        if (ChouObj)
        {
            ChouObj.transform.localPosition = Vector3.zero;
            ChouObj.transform.localScale = Vector3.one;
            ChouObj.transform.SetAsFirstSibling();
            ChouObj.SetActive(true);
        }
        var xuanShangObj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_xuanshang"), btnXuanShang.transform);
        if (xuanShangObj)
        {
            xuanShangObj.transform.localPosition = Vector3.zero;
            xuanShangObj.transform.localScale = Vector3.one;
            xuanShangObj.transform.SetAsFirstSibling();
            xuanShangObj.SetActive(true);
        }
        BtnHandle();
        InitEvent();
    }

    private void BtnHandle()
    {
        // A missing config entry leaves the button in whatever active state the prefab gave it.
        // Only a found entry decides visibility, through showFlg.
        Data.UiManagerDefine ActivityBtn = Common.m_Configs.GetUiManagerByID("ActivtyBtn");
        if (ActivityBtn != null)
        {
            btnActivity.gameObject.SetActiveEx(ActivityBtn.showFlg);
        }
        Data.UiManagerDefine btnJysDefine = Common.m_Configs.GetUiManagerByID("ShopBoothUpBtn");
        if (btnJysDefine != null)
        {
            btnJys.gameObject.SetActiveEx(btnJysDefine.showFlg);
        }
        Data.UiManagerDefine btnXuanShangDefine = Common.m_Configs.GetUiManagerByID("wtaskMarketFunctionOpen");
        if (btnXuanShangDefine != null)
        {
            btnXuanShang.gameObject.SetActiveEx(btnXuanShangDefine.showFlg);
        }
        // TopCenter_yh has no counterpart to this SponsorBtn check, so there the pay button keeps
        // its prefab state.
        Data.UiManagerDefine PayObj = Common.m_Configs.GetUiManagerByID("SponsorBtn");
        if (PayObj != null)
        {
            btnPay.gameObject.SetActiveEx(PayObj.showFlg);
        }
    }

    private void InitEvent()
    {
        // Paired with the UnRegSprotoEvent call in OnDestroy, which uses the same method group.
        EventManager.RegSprotoEvent<SprotoType.Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);
        // RemoveAllListeners clears the runtime listeners first. Running InitEvent again therefore
        // leaves one handler per button instead of stacking duplicates.
        btnOpen.onClick.RemoveAllListeners();
        btnOpen.onClick.AddListener(OnClickOpen);
        // The handler is removed before it is added, keeping one subscription to OnGaming if this
        // runs again.
        EventManager.OnGaming.RemoveListener(OnGaming);
        EventManager.OnGaming.AddEventListener(OnGaming);
        // Sets the starting visibility: active only when the current state machine state is
        // Battle. OnGaming changes it after that.
        Object?.SetActive(SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle);
        btnPay.onClick.RemoveAllListeners();
        btnPay.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>();
        });
        btnStore.onClick.RemoveAllListeners();
        btnStore.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewStoreScreen>();
        });
        btnActivity.onClick.RemoveAllListeners();
        btnActivity.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIActivityScreen>();
        });
        btnLottery.onClick.RemoveAllListeners();
        btnLottery.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryScreen>();
        });
        btnJys.onClick.RemoveAllListeners();
        btnJys.onClick.AddListener(() =>
        {
            // With a trade ban the click is ignored and no screen opens.
            if (Role.Instance.roleAttr.banTrade) return;
            // tiShi is read at click time, so the screen gets the most recent alert flag.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBourseScreen>(new UIBourseScreenParameter(tiShi));
        });
        btnXuanShang.onClick.RemoveAllListeners();
        btnXuanShang.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewXuanShangScreen>();
        });
        btnaiHangBang.onClick.RemoveAllListeners();
        btnaiHangBang.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBillboardScreen>();
        });
    }

    private void OnClickOpen()
    {
        // Uses activeSelf, so each click flips the container's own flag even while a parent is
        // inactive.
        topFunctions.SetActive(!topFunctions.activeSelf);
    }

    private void OnNewShopSendRedTip(SprotoType.Other_NewShopSendRedTip.request request)
    {
        // A null request changes neither the alert image nor tiShi.
        if (request != null)
        {
            jysTiShi.gameObject.SetActiveEx(request.hasTip);
            tiShi = request.hasTip;
        }
    }


    private void OnGaming(bool flg)
    {
        // The flag from the OnGaming event drives the container directly, replacing the Battle
        // check made in InitEvent.
        Object?.SetActive(flg);
    }


    private void OnDestroy()
    {
        // Undoes the three registrations made in InitEvent, so no handler runs on this destroyed
        // component.
        btnOpen.onClick.RemoveListener(OnClickOpen);
        EventManager.OnGaming.RemoveListener(OnGaming);
        EventManager.UnRegSprotoEvent<SprotoType.Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);
    }
}
