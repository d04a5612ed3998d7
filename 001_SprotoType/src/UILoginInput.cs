/*
 * Drives the login entry screen. Once loaded, it reskins the buttons and wires exit to close the
 * screen. Enter opens the server panel, and the notice button opens the announcement window.
 * OnClose releases the login sprite bundle.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILoginInputCtrl : UICtrlBase
{
    public Button mBtnEnter;
    public Button mBtnExit;
    public Button mBtnNotice;
    public Button mBtnVideo;
    public UIImgHuanPi huanPi;
}

public class UILoginInputScreen : ScreenBase
{
    private UILoginInputCtrl m_Ctrl;
    public UILoginInputScreen(ScreenParameter parameter)
        : base("LoginInput", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UILoginInputCtrl;
        OnHuanPi();
        // The exit button closes this screen through the base class.
        RegisterScreenClose(m_Ctrl.mBtnExit);
        m_Ctrl.mBtnEnter.onClick.AddListener(() =>
        {
            // Opens the server selection panel with no parameter.
            SingletonMono<GameUIManager>.Instance.OpenUI<UISvrPanelScreen>(null);
        });
        m_Ctrl.mBtnNotice.onClick.AddListener(()=>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIGameAnnouncementScreen>();
        });
    }

    private void OnHuanPi()
    {
        // Fills the five image slots in prefab order, all from the same login bundle.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tothegame"), "img_black_newto");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tothegame"), "img_baoshi1");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tothegame"), "btn_26");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tothegame"), "btn_25");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tothegame"), "btn_zhuche_yellow");
    }

    private void GetAuthToken(bool success, string msg)
    {
        // A failed result does nothing; on success the player sees tip message 71082 before the
        // server panel opens.
        if (success)
        {
            UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71082));
            SingletonMono<GameUIManager>.Instance.OpenUI<UISvrPanelScreen>(null);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Releases the bundle that every sprite in OnHuanPi came from.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tothegame"));
    }
}
