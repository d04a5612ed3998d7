/*
 * Shows one payment-method entry in a list and keeps a single entry selected. UIPayItemCtrl holds
 * the row's button, highlight image, icon and two labels. UIPayItemScreen caches that control and
 * the list parameter on init, then wires the button. onUpdateScreen stores a platform type, loads
 * that type's icon and name, and reapplies the stored highlight. A click broadcasts the type,
 * clears the highlight on every other screen in the shared layout, and highlights this one.
 */
using TMPro;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIPayItemCtrl : UISubCtrlBase
{
    public Button togSelect;
    public Image select;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtContent;
}

public class UIPayItemScreen : SubScreenBase
{
    /// <summary>
    /// Set in OnInit; every method below reads it, so OnInit must run before any of them.
    /// </summary>
    private UIPayItemCtrl m_Ctrl;
    /// <summary>
    /// Cell parameter whose reuseLayout lists the sibling screens that OnClick deselects.
    /// </summary>
    private ScrollCellParameter m_Param;

    /// <summary>
    /// Last type passed to onUpdateScreen. OnClick broadcasts it, so before any update it holds the
    /// enum's default value.
    /// </summary>
    private UIPayPlatformType type;
    /// <summary>
    /// Selection state kept apart from the highlight image, so it survives content refreshes in
    /// onUpdateScreen.
    /// </summary>
    private bool isSelect;

    public UIPayItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIPayItemCtrl;
        m_Param = param as ScrollCellParameter;

        // Listeners are cleared first, so a repeated init leaves exactly one OnClick handler and
        // one click broadcasts once.
        m_Ctrl.togSelect.onClick.RemoveAllListeners();
        m_Ctrl.togSelect.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        // The event goes out before the highlights change, so listeners run while the previous
        // selection is still shown.
        EventManager.OnClickPay.BroadcastMessage(type);
        // Each entry is cast to UIPayItemScreen, so the layout is expected to hold only pay items.
        // This item is skipped by reference comparison.
        foreach (SubScreenBase subScreen in m_Param.reuseLayout.subScreenList)
        {
            UIPayItemScreen itemScreen = subScreen as UIPayItemScreen;
            if (itemScreen != this)
            {
                itemScreen.SetSelect(false);
            }
        }

        // This runs after the loop, so the item ends highlighted even though it is also in the
        // list.
        SetSelect(true);
    }

    public void onUpdateScreen(UIPayPlatformType _type)
    {
        type = _type;
        // Every case loads its icon from the same bundle and sets the same description message;
        // only the icon and name differ. A type with no case keeps the icon and texts that were
        // set earlier.
        switch (type)
        {
            case UIPayPlatformType.ELEVEN:
                m_Ctrl.imgIcon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                                        UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "ee_711");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70575);
                m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33292);
                break;
            case UIPayPlatformType.ATM:
                m_Ctrl.imgIcon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                                        UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "ee_ATM");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70576);
                m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33292);
                break;
            case UIPayPlatformType.FLAMY:
                m_Ctrl.imgIcon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                                        UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "ee_famlily");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70572);
                m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33292);
                break;
            case UIPayPlatformType.MILIFE:
                m_Ctrl.imgIcon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                                        UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "ee_laifuer");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70577);
                m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33292);
                break;
            case UIPayPlatformType.OKMART:
                m_Ctrl.imgIcon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                                        UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "ee_okshop");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70578);
                m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33292);
                break;
            case UIPayPlatformType.HKPAY:
                m_Ctrl.imgIcon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                                        UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "ee_paypal");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70574);
                m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33292);
                break;
            case UIPayPlatformType.TWPAY:
                m_Ctrl.imgIcon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                                        UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "ee_paypaltw");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70573);
                m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33292);
                break;
            case UIPayPlatformType.WeiXin:
                m_Ctrl.imgIcon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                                        UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "wechat");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(20000000423);
                m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33292);
                break;
            case UIPayPlatformType.ZFB:
                m_Ctrl.imgIcon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                                        UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "alipay");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(20000000424);
                m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33292);
                break;
        }

        // Reapplies the stored state so the highlight matches isSelect after content changes. For
        // example, a selected item refreshed with a new type stays selected.
        SetSelect(isSelect);
    }

    /// <summary>
    /// Toggles the highlight image and records the same value, which onUpdateScreen reads back.
    /// </summary>
    private void SetSelect(bool selected)
    {
        m_Ctrl.select.SetActiveEx(selected);
        isSelect = selected;
    }
}
