/*
 * Sets up the yh skin of the top-bar buttons when the component wakes. Awake loads four sprites
 * and attaches an animated prefab behind five buttons. It applies UI config visibility to three
 * buttons and calls InitEvent to bind clicks and events. Each click opens a screen through
 * GameUIManager. The trading click is blocked for a trade-banned role and forwards the alert flag
 * kept from the server. OnGaming toggles Object, and OnDestroy removes the registrations.
 */
using Data;
using System;
using UnityEngine;
using UnityEngine.UI;

public class TopCenter_yh : MonoBehaviour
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
    /// <summary>
    /// Awake writes images[0] through images[3], so this list needs at least four entries.
    /// </summary>
    public UIImgHuanPi_yh huanPi_Yh;

    /// <summary>
    /// Mirrors the latest hasTip from the shop red-tip message and is handed to the trading screen
    /// when it opens. It is false before any message.
    /// </summary>
    private bool tiShi;

    private void Awake()
    {
        // Indexes 0 to 2 come from the "uispr_uihome" bundle and index 3 from "uispr_public".
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), "btn_30");
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), "btn_27");
        huanPi_Yh.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), "btn_49");
        huanPi_Yh.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tishi");
        // Each animation is instantiated under its button and centred at unit scale. It is placed
        // first in sibling order so it renders beneath the button's other children. The bool check
        // skips setup if the instance is missing.
        var PayObj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_pig"), btnPay.transform);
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
        // This skin also decorates the trading button, which the melnorio panel does not.
        var jiaoYiObj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiaoyi"), btnJys.transform);
        if (jiaoYiObj)
        {
            jiaoYiObj.transform.localPosition = Vector3.zero;
            jiaoYiObj.transform.localScale = Vector3.one;
            jiaoYiObj.transform.SetAsFirstSibling();
            jiaoYiObj.SetActive(true);
        }
        var xuanShangObj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_xuanshang"), btnXuanShang.transform);
        if (xuanShangObj)
        {
            xuanShangObj.transform.localPosition = Vector3.zero;
            xuanShangObj.transform.localScale = Vector3.one;
            xuanShangObj.transform.SetAsFirstSibling();
            xuanShangObj.SetActive(true);
        }
        // Unlike the melnorio panel, visibility of the pay button is not set from config here.
        BtnHandle();
        InitEvent();
    }

    private void BtnHandle()
    {
        // When a config entry is not found, the button keeps the active state set in the prefab.
        // Otherwise showFlg decides it.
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
    }

    private void InitEvent()
    {
        // Paired with UnRegSprotoEvent in OnDestroy.
        EventManager.RegSprotoEvent<SprotoType.Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);
        // Clearing runtime listeners before adding keeps exactly one handler per button if
        // InitEvent runs again.
        btnOpen.onClick.RemoveAllListeners();
        btnOpen.onClick.AddListener(OnClickOpen);
        EventManager.OnGaming.RemoveListener(OnGaming);
        EventManager.OnGaming.AddEventListener(OnGaming);
        // Object starts active only when the current state is Battle. Later OnGaming calls
        // override this.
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
            // Opens UINewLotteryScreen, not the UILotteryScreen used by the melnorio panel.
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewLotteryScreen>();
        });
        btnJys.onClick.RemoveAllListeners();
        btnJys.onClick.AddListener(() =>
        {
            // A trade-banned role gets no response from this button.
            if (Role.Instance.roleAttr.banTrade) return;
            // tiShi is captured at click time, so the latest alert flag reaches the screen.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBourseScreen>(new UIBourseScreenParameter(tiShi));
        });
        btnXuanShang.onClick.RemoveAllListeners();
        btnXuanShang.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewXuanShangScreen>();
        });
    }

    private void OnClickOpen()
    {
        // Toggles the container's own active flag, so clicks alternate between showing and hiding
        // it.
        topFunctions.SetActive(!topFunctions.activeSelf);
    }

    private void OnNewShopSendRedTip(SprotoType.Other_NewShopSendRedTip.request request)
    {
        // Null requests are ignored, leaving both the alert image and tiShi unchanged.
        if (request != null)
        {
            jysTiShi.gameObject.SetActiveEx(request.hasTip);
            tiShi = request.hasTip;
        }
    }


    private void OnGaming(bool flg)
    {
        // The event's flag sets the container's visibility directly.
        Object?.SetActive(flg);
    }


    private void OnDestroy()
    {
        // Removes the registrations made in InitEvent.
        btnOpen.onClick.RemoveListener(OnClickOpen);
        EventManager.OnGaming.RemoveListener(OnGaming);
        EventManager.UnRegSprotoEvent<SprotoType.Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);
    }

}
