/*
 * Payment screen for one product. It lists every UIPayPlatformType in a reuse layout, shows the
 * price in the chosen platform's currency, applies an optional coupon and requests a recharge URL.
 * OnLoadSuccessed sets the controller and reskins the images, then OnInit wires the handlers and
 * fills the view. Platform and coupon choices arrive as EventManager events and update type,
 * couponInfo and price, which the recharge button reads. OnClose removes the event and response
 * listeners.
 */
using Sproto;
using SprotoType;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

public class UIPayScreen : ScreenBase
{
    private UIPayCtrl m_Ctrl;
    private UIPayScreenParameter m_Param;
    private List<UIPayPlatformType> payPlatform;
    /// <summary>
    /// Current price in TWD: the parameter price, minus the coupon value once a coupon is chosen.
    /// OnClickPay converts it for display.
    /// </summary>
    private float price;
    private List<ItemInfo> couponInfos;
    /// <summary>
    /// Chosen platform. It holds the enum's zero value until OnClickPay runs.
    /// </summary>
    private UIPayPlatformType type;
    /// <summary>
    /// Selected coupon, or null. Its itemIndex is sent with the recharge request.
    /// </summary>
    private ItemInfo couponInfo;

    public UIPayScreen(ScreenParameter parameter) : base("UIPay", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPayCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Sets the sprites of huanPi.images 0 to 10 from bundles, so the prefab needs at least eleven
    /// entries. Entries 7 and 8 use the same sprite.
    /// </summary>
    private void OnHuanPi()
    {
        // bg
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_bg15");
        // btnClose
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        // txtTitle
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        //img_bgzidongdi
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "renwutu");
        //img_bgguo
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "renwutu3");
        //img_ee_711
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "ee_711");
        // huihuatouxiang
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        //add
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "btn_96");
        //sen
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "btn_96");
        //gou
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_gougou");
        //btnbuy
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "btn_6");
}

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIPayScreenParameter;
        // Paired with the unregister in OnClose.
        EventManager.RegSprotoEvent<Other_GetRechargeUrl.response>(OnGetRechargeUrl);
        InitEvent();
        InitScreen();
    }

    /// <summary>
    /// Only a response carrying a URL starts the payment; any other response is ignored.
    /// </summary>
    private void OnGetRechargeUrl(Other_GetRechargeUrl.response response)
    {
        if (response.HasUrl)
        {
            // 请求充值接口
            ReChargeLogic.ReChargeRequestGpay(response.url, response.tradeId, (int)response.payMode);
        }
    }
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnRecharge.onClick.AddListener(onClickBtnRecharge);
        m_Ctrl.btnKims.onClick.AddListener(onClickBtnKims);
        m_Ctrl.btnBuyInfo.onClick.AddListener(onClickBtnBuyInfo);
        m_Ctrl.btn.onClick.AddListener(onClickStatement);
        EventManager.OnClickPay.AddEventListener(OnClickPay);
        EventManager.OnClickCoupon.AddEventListener(OnClickCoupon);
        EventManager.OnPayInfo.AddEventListener(OnPayInfo);
    }

    private void InitScreen()
    {
        m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(m_Param.nameId);
        // One cell per enum value, in the order Enum.GetValues returns them, which is sorted by
        // underlying value.
        payPlatform = Enum.GetValues(typeof(UIPayPlatformType)).Cast<UIPayPlatformType>().ToList();
        price = m_Param.Price;
        // Coupons fetched for this price; only their count is shown here.
        couponInfos = NetDataManager.Instance.GetCouponInfos(m_Param.Price);
        // Initial explanation in TWD, shown before any platform is chosen.
        m_Ctrl.txtExplain.text = LanguageUtil.GetLanguageMsgByID(71057, StringUtil.CurrecyUnitToString(EWorldCurrency.TWD, m_Param.Price));

        m_Ctrl.txtTitleNum.text = m_Param.Price.ToString();
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPayItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateItem;
        m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;
        m_Ctrl.reuseLayout.cellCount = payPlatform.Count;

        m_Ctrl.txtHas.text = LanguageUtil.GetLanguageMsgByID(71058, couponInfos.Count);
        m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(71059);
        m_Ctrl.txtKims.text = LanguageUtil.GetLanguageMsgByID(71060);

        // Selects the first platform cell through a coroutine. Selection runs OnSelectCell, which
        // calls the item's OnClick.
        CoroutineMgr.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0));
    }

    // 充值
    private void onClickBtnRecharge()
    {
        UnityEngine.Debug.Log("onClickBtnRecharge");
        // Coupon index 0 is sent when no coupon is chosen.
        int id = 0;
        if (couponInfo != null)
            id = (int)couponInfo.itemIndex;
        ClientSendProtocolMsg.SendGetRechargeUrl(m_Param.Id, (int)type, id);
    }

    // 免费领取
    private void onClickBtnKims()
    {
        UnityEngine.Debug.Log("onClickBtnKims");
        GameUIManager.Instance.OpenUI<UISelectCouponScreen>();
    }

    // 购买资讯
    private void onClickBtnBuyInfo()
    {
        UnityEngine.Debug.Log("onClickBtnBuyInfo");
        GameUIManager.Instance.OpenUI<UIPaymentInfoScreen>();
    }

    // 声明
    private void onClickStatement()
    {
        UnityEngine.Debug.Log("onClickStatement");
        GameUIManager.Instance.OpenUI<UIStatementScreen>();
    }

    /// <summary>
    /// Both callbacks assume the cells are UIPayItemScreen, as set through cellScreenBase.
    /// </summary>
    private void OnSelectCell(SubScreenBase _subScreen)
    {
        (_subScreen as UIPayItemScreen).OnClick();
    }

    private void OnUpdateItem(SubScreenBase _subScreen, int _index)
    {
        (_subScreen as UIPayItemScreen).onUpdateScreen(payPlatform[_index]);
    }

    /// <summary>
    /// Converts the TWD price for display: HKPAY shows HKD, WeiXin and ZFB show RMB, and every
    /// other platform shows TWD. The converted amount is for display only; price itself stays in
    /// TWD.
    /// </summary>
    private void OnClickPay(UIPayPlatformType _type)
    {
        type = _type;
        if (type == UIPayPlatformType.HKPAY)
        {
            float localPrice = MathUtil.TWToWorldCurrency(EWorldCurrency.HKD, price);
            m_Ctrl.txtExplain.text = LanguageUtil.GetLanguageMsgByID(71057, StringUtil.CurrecyUnitToString(EWorldCurrency.HKD, localPrice));
        }
        else if (type == UIPayPlatformType.WeiXin || type == UIPayPlatformType.ZFB)
        {
            float localPrice = MathUtil.TWToWorldCurrency(EWorldCurrency.RMB, price);
            m_Ctrl.txtExplain.text = LanguageUtil.GetLanguageMsgByID(71057, StringUtil.CurrecyUnitToString(EWorldCurrency.RMB, localPrice));
        }
        else
        {
            float localPrice = MathUtil.TWToWorldCurrency(EWorldCurrency.TWD, price);
            m_Ctrl.txtExplain.text = LanguageUtil.GetLanguageMsgByID(71057, StringUtil.CurrecyUnitToString(EWorldCurrency.TWD, localPrice));
        }
    }

    /// <summary>
    /// Applies a coupon. The item config's first argument is parsed as its TWD value and subtracted
    /// from the original parameter price, so a second coupon replaces the first instead of
    /// stacking. For example, price 300 and arg "50" leave 250. The explanation is then redrawn for
    /// the current platform.
    /// </summary>
    private void OnClickCoupon(ItemInfo _itemInfo)
    {
        couponInfo = _itemInfo;

        m_Ctrl.txtHas.text = LanguageUtil.GetLanguageMsgByID(71055);
        var itemDefine = Common.m_Configs.GetItemByID(couponInfo.itemId);
        // float.Parse throws if arg[0] is not a number.
        price = m_Param.Price - float.Parse(itemDefine.arg[0]);

        m_Ctrl.txtKims.text = LanguageUtil.GetLanguageMsgByID(71056, StringUtil.CurrecyUnitToString(EWorldCurrency.TWD, float.Parse(itemDefine.arg[0])));

        OnClickPay(type);
    }

    /// <summary>
    /// Saves the entered contact details locally and switches the info label.
    /// </summary>
    private void OnPayInfo(string name, string email, string phone)
    {
        m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(71054);

        LocalStoreUtil.SavePaymentInfo(name, email, phone);
    }

    /// <summary>
    /// Removes the listeners added in InitEvent and OnInit.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnClickPay.RemoveListener(OnClickPay);
        EventManager.OnClickCoupon.RemoveListener(OnClickCoupon);
        EventManager.OnPayInfo.RemoveListener(OnPayInfo);
        EventManager.UnRegSprotoEvent<Other_GetRechargeUrl.response>(OnGetRechargeUrl);
    }
}
