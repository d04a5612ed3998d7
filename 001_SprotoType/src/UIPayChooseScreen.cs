/*
 * Shows the checkout panel for the recharge entry in the screen parameter. It skins the panel from
 * asset bundles, builds one UIPayChooseItemScreen per item control and auto-clicks the first, and
 * those items write the chosen pay type, currency and rate back into its public fields. The pay
 * button opens a loading screen and sends a PayPal or PayerMax request depending on pay. The
 * PayerMax response closes that screen and, when it carries a URL, renders it as a QR texture.
 * Requests go out only while gou is set, and the scroll position toggles the up and down arrows.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using System;
using LitJson;
using Data;
using SprotoType;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;


public class UIPayChooseScreen : ScreenBase
{

    private UIPayChooseCtrl m_Ctrl;
    private UIPayChooseScreenParameter m_Param;

    /// <summary>
    /// Pay type copied from the selected item; only 1 and 3 lead to a request in the pay button
    /// handler.
    /// </summary>
    public int pay=0;
    /// <summary>
    /// Currency string sent with the PayerMax request; set together with currecy but kept raw,
    /// while SetCurrecy relabels a local copy of currecy for display.
    /// </summary>
    public string m_currecy;
    public string currecy;
    /// <summary>
    /// Multiplier applied to the entry price; zero or below makes SetCurrecy blank the price text.
    /// </summary>
    public float changeRate=0;

    /// <summary>
    /// Checkbox state toggled by btnGou; starts checked, and while false the pay button shows a tip
    /// instead of sending anything.
    /// </summary>
    private bool gou = true;

    /// <summary>
    /// Filled in InitScreen in the order of m_Ctrl.itemCtrls; SetSelect walks it to clear every
    /// highlight.
    /// </summary>
    private List<UIPayChooseItemScreen> itemScreens = new List<UIPayChooseItemScreen>();

    public UIPayChooseScreen(ScreenParameter parameter):base("UIPayChoose", parameter)
    {
    }

    /// <summary>
    /// imgQRCode falls back to a child named imgQRCode when the inspector field is empty, and stays
    /// null if no such child exists.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPayChooseCtrl;
        if (m_Ctrl.imgQRCode == null)
        {
            m_Ctrl.imgQRCode = m_Ctrl.transform.Find("imgQRCode")?.GetComponent<RawImage>();
        }
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // huanPi.images needs at least 35 entries, indexes 0 to 34, each given a fixed sprite.
        // From index 4 to 31 the slots repeat in groups of four: btn_zanzhu, btn_zanzhu2, one
        // distinct sprite, then img_touxiang_zhujiemian.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "pay_choose");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_kuang2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu2");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "ee_paypal");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu2");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "ee_paywisa");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu2");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "ee_payguge");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu2");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "ee_payapple");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu2");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "ee_paymore");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu2");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "hongkong1");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_zanzhu2");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "taiwan1");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_chongwu-kuang");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_gougou");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");

        // The same arrow prefab goes under both holders; the up copy is mirrored by a y scale of
        // -1 so it points the opposite way to the down copy.
        GameObject upArrow = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.up);
        if (upArrow)
        {
            upArrow.transform.localPosition = Vector3.zero;
            upArrow.transform.localScale = new Vector3(1, -1, 1);
        }

        GameObject downArrow = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down);
        if (downArrow)
        {
            downArrow.transform.localPosition = Vector3.zero;
            downArrow.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// m_Param must be set before InitScreen reads m_Param.ka. ShowGou syncs the checkbox image
    /// with the starting gou value. The final call puts the arrows in the top-of-list state,
    /// showing down and hiding up.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIPayChooseScreenParameter;
        ShowGou();
        InitEvent();
        InitScreen();
        OnValueChanged(new Vector2(0,1));
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Registered here and removed in OnClose, so PayerMax responses reach this screen only
        // while it is open.
        EventManager.RegSprotoEvent<ReCharge_SetPayerMax.response>(OnSetPayerMax);
        m_Ctrl.btnGou.onClick.AddListener(() =>
        {
            gou = !gou;
            ShowGou();
        });

        m_Ctrl.btnYuedu.onClick.AddListener(() =>
        {
        });

        // With gou set, pay 1 and pay 3 each open UIPayLoadingScreen before sending. PayerMax also
        // gets m_currecy and the recharge explanation for the entry ID. Any other pay value does
        // nothing. With gou cleared, language message 34099 is shown instead.
        m_Ctrl.btnZF.onClick.AddListener(() =>
        {
            if (gou)
            {
                if (pay == 1)
                {
                    GameUIManager.Instance.OpenUI<UIPayLoadingScreen>();
                    ClientSendProtocolMsg.SendSetPayPalPay(m_Param.ka.ID);

                }
                else if (pay == 3)
                {
                    GameUIManager.Instance.OpenUI<UIPayLoadingScreen>();
                    ClientSendProtocolMsg.SendSetPayerMaxPay(m_Param.ka.ID, m_currecy, SingletonTemplate<DataManager>.Instance.GetRechargeExplan(m_Param.ka.ID));
                }
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(34099));
            }

        });
        // Scroll changes drive OnValueChanged with the normalized scroll position.
        m_Ctrl.scrollRect.onValueChanged.AddListener(OnValueChanged);
    }

    /// <summary>
    /// The price text set here is only a fallback. The itemScreens[0].OnClick call at the end runs
    /// SetCurrecy, which overwrites it with the converted price or an empty string.
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), m_Param.ka.img);
        m_Ctrl.imgIcon.SetNativeSize();
        if (m_Param.ka.price > 0)
            m_Ctrl.txtPrice.text = LanguageUtil.GetLanguageMsgByID(33095) + m_Param.ka.price;
        else
        {
            m_Ctrl.txtPrice.text = "";
        }
        m_Ctrl.txtGet.text = m_Param.ka.getDenar.ToString();

        foreach (var item in m_Ctrl.itemCtrls)
        {
            UIPayChooseItemScreen itemScreen = CreateSubScreen<UIPayChooseItemScreen>(item);
            itemScreens.Add(itemScreen);
        }
        // Requires at least one item control. Clicking the first one from code gives pay, currecy
        // and changeRate a value before the user chooses.
        itemScreens[0].OnClick();
    }

    void ShowGou()
    {
        m_Ctrl.imgGou.SetActiveEx(gou);
    }


    /// <summary>
    /// Called by an item before it highlights itself, so after a click only the clicked item stays
    /// highlighted.
    /// </summary>
    public void SetSelect()
    {
        foreach (var item in itemScreens)
        {
            item.OnSelect(false);
        }
    }


    /// <summary>
    /// ScrollRect reports y as 1 at the top and 0 at the bottom. At the top only the down arrow
    /// shows, at the bottom only the up arrow, and in between both are hidden. The initial call
    /// with (0,1) gives the top state.
    /// </summary>
    private void OnValueChanged(Vector2 pos)
    {
        m_Ctrl.down.SetActiveEx(pos.y >= 1);
        m_Ctrl.up.SetActiveEx(pos.y <= 0);
    }


    /// <summary>
    /// Rounds the converted price up and appends a relabelled currency: TWD becomes NTD, wxpay or
    /// alipay become RMB, and other codes pass through unchanged. Example: price 10, changeRate
    /// 7.25 and currecy alipay give 72.5, ceiling 73, text "73 RMB".
    /// </summary>
    public void SetCurrecy()
    {
        string currencyLabel = currecy;

        if (currencyLabel == "TWD")
            currencyLabel = "NTD";
        if (currencyLabel == "wxpay" || currencyLabel == "alipay")
            currencyLabel = "RMB";

        if(changeRate > 0)
            m_Ctrl.txtPrice.text =Math.Ceiling(m_Param.ka.price * changeRate) + " "+ currencyLabel;
        else
            m_Ctrl.txtPrice.text = "";
    }


    /// <summary>
    /// Encodes content as a ZXing QR code at the given pixel size, with a margin of 1 and UTF-8
    /// text. It then copies the returned Color32 array into a new texture built with the same width
    /// and height, so the pixel array lines up. Apply uploads the pixels so the texture can be
    /// displayed.
    /// </summary>
    private Texture2D GenerateQRImageConstantSize(string content, int width, int height)
    {
        EncodingOptions encodingOptions = null;

        BarcodeWriter writer = new BarcodeWriter();

        encodingOptions = new EncodingOptions
        {
            Width = width,
            Height = height,
            Margin = 1
        };

        encodingOptions.Hints.Add(ZXing.EncodeHintType.CHARACTER_SET, "UTF-8");
        writer.Format = BarcodeFormat.QR_CODE;
        writer.Options = encodingOptions;

        Color32[] pixels = writer.Write(content);

        Texture2D texture = new Texture2D(width, height);
        texture.SetPixels32(pixels);
        texture.Apply();

        return texture;
    }



    /// <summary>
    /// Closes the loading screen on every response, success or not. The QR image is filled and
    /// shown only when the response is OK and carries a non-empty url, rendered at 256 by 256.
    /// </summary>
    private void OnSetPayerMax(ReCharge_SetPayerMax.response response)
    {
        if (response != null && response.isOK)
        {
            if(!string.IsNullOrEmpty(response.url))
            {
                Texture2D qr = GenerateQRImageConstantSize(response.url, 256, 256);
                m_Ctrl.imgQRCode.texture = qr;
                m_Ctrl.imgQRCode.gameObject.SetActive(true);
            }
        }

        GameUIManager.Instance.CloseUI<UIPayLoadingScreen>();
    }


    /// <summary>
    /// Drops the PayerMax handler registered in InitEvent so a closed screen no longer receives
    /// responses.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<ReCharge_SetPayerMax.response>(OnSetPayerMax);
    }
}
