/*
 * Runs a cash recharge screen and a coupon picker. UIPayNTScreen keeps the entered amount in input
 * and the amount to convert in price, and lists the open pay platforms. It reacts to broadcasts:
 * OnInputNumber sets the amount, OnClickPay picks the platform and redraws the converted amount,
 * OnClickCoupon applies a discount, and OnPayInfo saves buyer details. The recharge button checks
 * limits and sends a URL request, and an Other_RechargeCashUrl response hands any URL to
 * ReChargeLogic. UISelectCouponScreen lists items of type 500, and each row broadcasts
 * OnClickCoupon, then closes the picker.
 */
using System;
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIPayNTScreen : ScreenBase
{
    private UIPayNTCtrl m_Ctrl;
    /// <summary>
    /// Ids of TradeReChargeUrl rows whose closeFlg is false, in config order; row index i shows
    /// payPlatform[i].
    /// </summary>
    List<UIPayPlatformType> payPlatform = new List<UIPayPlatformType>();
    List<ItemInfo> couponInfos;
    /// <summary>
    /// Currently chosen platform; before any OnClickPay it holds the enum's default value.
    /// </summary>
    UIPayPlatformType type;
    /// <summary>
    /// Chosen coupon, or null; its itemIndex is sent with the recharge request.
    /// </summary>
    ItemInfo couponInfo;
    /// <summary>
    /// Amount fed to currency conversion: equal to input, or input minus the coupon value after
    /// OnClickCoupon.
    /// </summary>
    float price;
    /// <summary>
    /// Amount the player entered, capped at 99999999 by SetInput.
    /// </summary>
    long input;

    public UIPayNTScreen(ScreenParameter parameter) : base("UIPayNT", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = (UIPayNTCtrl)ctrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_dikuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu2");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "ee_711");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu3");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu3");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_touming");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_gougou");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Registered here and unregistered in OnClose; RechargeCashUrl handles each
        // Other_RechargeCashUrl response.
        EventManager.RegSprotoEvent<Other_RechargeCashUrl.response>(RechargeCashUrl);
        if(Common.isTaiwanServer())
        {
            m_Ctrl.txtNT.text = "NT元";
        }
        else
        {
            m_Ctrl.txtNT.text = "元";
        }

        // SetInput(0) runs before InitEvent and InitScreen. So input is 0 when InitScreen fetches
        // coupons and writes the explanation, and its OnClickPay call uses the default type.
        SetInput(0);
        InitEvent();
        InitScreen();

    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnRecharge.onClick.AddListener(onClickBtnRecharge);
        m_Ctrl.btnKims.onClick.AddListener(onClickBtnKims);
        m_Ctrl.btnBuyInfo.onClick.AddListener(onClickBtnBuyInfo);
        m_Ctrl.btn.onClick.AddListener(onClickStatement);
        m_Ctrl.btnInput.onClick.AddListener(OnClickBtnInput);
        EventManager.OnClickPay.AddEventListener(OnClickPay);
        EventManager.OnClickCoupon.AddEventListener(OnClickCoupon);
        EventManager.OnPayInfo.AddEventListener(OnPayInfo);
        EventManager.OnInputNumber.AddEventListener(SetInput);
    }

    void InitScreen()
    {
        // Closed platforms are left out, so cell count and row indices follow only the open ones.
        foreach (var platform in Common.m_Configs.TradeReChargeUrl)
        {
            if (!platform.closeFlg)
            {
                payPlatform.Add((UIPayPlatformType)(int)platform.ID);
            }
        }
        // Coupons are fetched for (int)input, which is 0 at this point.
        couponInfos = NetDataManager.Instance.GetCouponInfos((int)input);

        m_Ctrl.txtExplain.text = LanguageUtil.GetLanguageMsgByID(71057L, StringUtil.CurrecyUnitToString(EWorldCurrency.TWD, input));
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPayItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateItem;
        m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;
        m_Ctrl.reuseLayout.cellCount = payPlatform.Count;
        m_Ctrl.txtHas.text = LanguageUtil.GetLanguageMsgByID(71058L, couponInfos.Count);
        // The info text shows whether name, mobile and email are all stored; OnPayInfo repeats
        // this check after saving.
        if (!isOkNameEmail())
        {
            m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(71059L);
        }
        else
        {
            m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(71054L);
        }
        m_Ctrl.txtKims.text = LanguageUtil.GetLanguageMsgByID(71060L);

        // SelectCell is a coroutine; it is started through CoroutineMgr under EWorkType.Geming to
        // select row 0.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0, true));
    }

    private void RechargeCashUrl(Other_RechargeCashUrl.response response)
    {
        Debug.Log("RechargeCashUrl");

        // A response without a URL is only logged; with one, the URL and payMode go to
        // ReChargeLogic.ReChargeRequestPayCash.
        if (response.HasUrl)
        {
            Debug.Log(response.url);
            ReChargeLogic.ReChargeRequestPayCash(response.url, (int)response.payMode);
        }
    }

    void SetInput(long amount)
    {
        input = amount;
        // Caps the amount, e.g. 123456789 becomes 99999999. price is reset to the capped input, so
        // a coupon discount applies again only through OnClickCoupon. OnClickPay then redraws the
        // converted amount for the current type.
        if (input > 99999999) input = 99999999;
        price = input;
        m_Ctrl.txtInput.text = input.ToString();
        OnClickPay(type);
    }

    private void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        (subScreen as UIPayItemScreen).onUpdateScreen(payPlatform[index]);
    }

    private void OnSelectCell(SubScreenBase subScreen)
    {
        (subScreen as UIPayItemScreen).OnClick();
    }

    void onClickBtnRecharge()
    {
        // When Common.isTaiwanServer() is true, all three buyer fields must be stored and input
        // must be 200 to 30000 inclusive, each failure with its own tip; e.g. 150 shows the range
        // tip and sends nothing. Otherwise input must be 0 to 3000 inclusive, and out-of-range
        // input returns with no tip.
        if(Common.isTaiwanServer())
        {
            if (!isOkNameEmail())
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71265), true);
                return;
            }
            else
            {
                if (input < 200 || input > 30000)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71264), true);
                    return;
                }
            }
        }
        else
        {
            if (input < 0 || input > 3000)
            {
                return;
            }
        }
        // Coupon id 0 is sent when no coupon has been chosen.
        int id = 0;
        if (couponInfo != null)
        {
            id = (int)couponInfo.itemIndex;
        }
        // Sends the entered input, not the discounted price, together with the platform as an int
        // and the coupon index.
        ClientSendProtocolMsg.SendGetRechargeCashUrl(input, (int)type, id);
    }

    void onClickBtnKims()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UISelectCouponScreen>(null, true);
    }

    void onClickBtnBuyInfo()
    {
        Debug.Log("onClickBtnBuyInfo");
        SingletonMono<GameUIManager>.Instance.OpenUI<UIPaymentInfoScreen>(null, true);
    }

    void onClickStatement()
    {
        Debug.Log("onClickStatement");
        SingletonMono<GameUIManager>.Instance.OpenUI<UIStatementScreen>(null, true);
    }

    void OnClickPay(UIPayPlatformType _type)
    {
        type = _type;
        // price is taken as TWD and converted per platform: HKPAY to HKD, WeiXin and ZFB to RMB,
        // and any other type stays TWD. The result is formatted into message 71057.
        if (type == UIPayPlatformType.HKPAY)
        {
            var money = MathUtil.TWToWorldCurrency(EWorldCurrency.HKD, price);
            m_Ctrl.txtExplain.text = LanguageUtil.GetLanguageMsgByID(71057L, StringUtil.CurrecyUnitToString(EWorldCurrency.HKD, money));
        }
        else if (type == UIPayPlatformType.WeiXin || type == UIPayPlatformType.ZFB)
        {
            var money = MathUtil.TWToWorldCurrency(EWorldCurrency.RMB, price);
            m_Ctrl.txtExplain.text = LanguageUtil.GetLanguageMsgByID(71057L, StringUtil.CurrecyUnitToString(EWorldCurrency.RMB, money));
        }
        else
        {
            var money = MathUtil.TWToWorldCurrency(EWorldCurrency.TWD, price);
            m_Ctrl.txtExplain.text = LanguageUtil.GetLanguageMsgByID(71057L, StringUtil.CurrecyUnitToString(EWorldCurrency.TWD, money));
        }
    }

    void OnClickCoupon(ItemInfo _itemInfo)
    {
        couponInfo = _itemInfo;
        m_Ctrl.txtHas.text = LanguageUtil.GetLanguageMsgByID(71055L);

        var define = Common.m_Configs.GetItemByID(couponInfo.itemId);
        // The coupon value is the item config's first arg parsed as a float, subtracted from
        // input; e.g. input 1000 and arg[0] "100" give price 900. float.Parse throws if arg[0] is
        // not a number.
        price = input - float.Parse(define.arg[0]);
        m_Ctrl.txtKims.text = LanguageUtil.GetLanguageMsgByID(71056L, StringUtil.CurrecyUnitToString(EWorldCurrency.TWD, float.Parse(define.arg[0])));
        // Redraws the explanation with the discounted price for the current platform.
        OnClickPay(type);
    }


    private bool isOkNameEmail()
    {
        // True only when the stored BuyName, Buymobile and Buyemail values all differ from the
        // empty string.
        if (LocalStore.GetStringValue(LocalName.BuyName) != "" && LocalStore.GetStringValue(LocalName.Buymobile) != "" && LocalStore.GetStringValue(LocalName.Buyemail) != "")
        {
            return true;
        }
        return false;
    }

    void OnPayInfo(string name, string email, string phone)
    {
        // Saves first so the check below reads the new values.
        LocalStoreUtil.SavePaymentInfo(name, email, phone);
        if (!isOkNameEmail())
        {
            m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(71059L);
        }
        else
        {
            m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(71054L);
        }
    }
    void OnClickBtnInput()
    {
        // Only opens the number popup; the amount itself changes only when OnInputNumber reaches
        // SetInput.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(false), true);
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Removes the four EventManager listeners and the protocol handler added in OnInit and
        // InitEvent, so the closed screen stops updating.
        EventManager.OnClickPay.RemoveListener(OnClickPay);
        EventManager.OnClickCoupon.RemoveListener(OnClickCoupon);
        EventManager.OnPayInfo.RemoveListener(OnPayInfo);
        EventManager.OnInputNumber.RemoveListener(SetInput);
        EventManager.UnRegSprotoEvent<Other_RechargeCashUrl.response>(RechargeCashUrl);

    }
}

public class UISelectCouponCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}

public class UISelectCouponScreen : ScreenBase
{

    UISelectCouponCtrl m_Ctrl;
    List<ItemInfo> itemInfos;

    public UISelectCouponScreen(ScreenParameter parameter = null) : base("UISelectCoupon", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = (UISelectCouponCtrl)ctrl;
        OnHuanPi();
    }
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_lock");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();
        RegisterScreenClose(m_Ctrl.btnClose);
        // Coupons are the player's items of type 500; row i shows itemInfos[i].
        itemInfos = NetDataManager.Instance.GetItemInfosByType(500);
        InitScreen();
    }
    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISelectCouponItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = itemInfos.Count;
    }

    void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        (subScreen as UISelectCouponItemScreen).onUpdateScreen(itemInfos[index]);
    }
}

public class UISelectCouponItemCtrl : UISubCtrlBase
{
    public Button btnSelect;
    public UICommonItemCtrl CommonItem;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtDes;
    public TextMeshProUGUI txtTime;
}

public class UISelectCouponItemScreen : SubScreenBase
{
    UISelectCouponItemCtrl m_Ctrl;
    ItemInfo info;
    public UISelectCouponItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UISelectCouponItemCtrl)ctrl;
        // Clearing first keeps a single OnClickSelect on the button even if OnInit runs again on
        // the same recycled control.
        m_Ctrl.btnSelect.onClick.RemoveAllListeners();
        m_Ctrl.btnSelect.onClick.AddListener(OnClickSelect);
    }

    void OnClickSelect()
    {
        // UIPayNTScreen listens for this broadcast and applies the coupon; the picker then closes.
        EventManager.OnClickCoupon.BroadcastMessage(info);
        SingletonMono<GameUIManager>.Instance.CloseUI<UISelectCouponScreen>();
    }

    public void onUpdateScreen(ItemInfo _info)
    {
        info = _info;
        var itemDataDefine = Common.m_Configs.GetItemByID(info.itemId);
        var commonItemScreen = new UICommonItemScreen(m_Ctrl.CommonItem);
        commonItemScreen.UpdateItemByInfo(info, 0);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(info.itemId);
        m_Ctrl.txtDes.text = SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(info.itemId);
        // A limitTime of 0 or below leaves the time text empty. A positive value is compared with
        // UnifiedStandardTimeSeconds: the expiry date is shown while time remains, and message
        // 10000274 once it has passed.
        if (info.limitTime > 0)
        {
            if (info.limitTime - TimeUtil.Instance.UnifiedStandardTimeSeconds > 0)
            {
                m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(31171L, TimeUtil.ConvertUnixTimeToString(info.limitTime));
            }
            else
            {
                m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(10000274);
            }
        }
        else
        {
            m_Ctrl.txtTime.text = "";
        }
    }
}

public class UISelectCoupon_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    /// <summary>
    /// Sets this component's one skin sprite when it awakes.
    /// </summary>
    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "renwutu_00");
    }
}
