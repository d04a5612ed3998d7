/*
 * Collects a buyer's name, email and phone in a popup and passes them on through an event. When
 * the UI asset loads, the control reference is cached and sprites are swapped onto the skin slots.
 * On init, the fields are filled from local storage and the buttons are wired. OK checks that no
 * field is empty, broadcasts the three values and closes the screen; close and cancel only close
 * it.
 */
using TMPro;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIPaymentInfoCtrl : UICtrlBase
{
    public TMP_InputField inputName;
    public TMP_InputField inputEmail;
    public TMP_InputField inputPhone;
    public Button btnClose;
    public Button btnCancal;
    public Button btnOk;
    public UIImgHuanPi huanPi;
}

public class UIPaymentInfoScreen :ScreenBase
{
    private UIPaymentInfoCtrl m_Ctrl;

    public UIPaymentInfoScreen(ScreenParameter parameter) : base("UIPaymentInfo", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPaymentInfoCtrl;

        // Skins are applied right after the control reference is cached, because OnHuanPi reads
        // it.
        OnHuanPi();
    }

    /// <summary>
    /// Sprites are assigned by fixed index in huanPi.images, so the prefab's slot order must match
    /// indices 0 to 7. Slots 3 to 5 share one sprite for the three input backgrounds.
    /// </summary>
    private void OnHuanPi()
    {
        // bg
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        // inputbg
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        //btncolse , btncancel
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        //input
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        //ok
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        //cancel
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    /// <summary>
    /// Reads m_Ctrl, which OnLoadSuccessed sets, so the load must have completed first.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        InitScreen();
        InitEvent();
    }

    private void InitScreen()
    {   
        // Prefills the fields with the values stored under these keys.
        m_Ctrl.inputName.text = LocalStore.GetStringValue(LocalName.BuyName);
        m_Ctrl.inputEmail.text = LocalStore.GetStringValue(LocalName.Buyemail);
        m_Ctrl.inputPhone.text = LocalStore.GetStringValue(LocalName.Buymobile);
    }

    private void InitEvent()
    {
        // Close and cancel both just close the screen; nothing typed is sent.
        RegisterScreenClose(m_Ctrl.btnClose);
        RegisterScreenClose(m_Ctrl.btnCancal);
        m_Ctrl.btnOk.onClick.AddListener(OnClickBtnOk);
    }

    /// <summary>
    /// Checks name, then email, then phone. The first empty field shows its tip and stops the
    /// handler, so a click shows at most one tip. Whitespace-only text counts as filled.
    /// </summary>
    private void OnClickBtnOk()
    {
        string name = m_Ctrl.inputName.text;
        string email = m_Ctrl.inputEmail.text;
        string phone = m_Ctrl.inputPhone.text;
        if (string.IsNullOrEmpty(name))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70872));
            return;
        }
        else if (string.IsNullOrEmpty(email))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70873));
            return;
        }
        else if (string.IsNullOrEmpty(phone))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70874));
            return;
        }
        StringUtil.StringLenght(11, 11, phone);
        // Listeners receive the values in name, email, phone order before the screen closes.
        EventManager.OnPayInfo.BroadcastMessage(name, email, phone);
        CloseSelf();
    }
}
