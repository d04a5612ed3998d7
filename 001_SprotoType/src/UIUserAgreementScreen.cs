/*
 * Shows the user agreement text with a close button and sizes the text area to fit the content. At
 * load it counts the rendered lines with GetTextInfo, then sets the height to 27 units per line
 * and keeps the width. For example, 40 lines give a height of 1080. The close button is registered
 * through RegisterScreenClose, and OnClose only calls the base.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class UIUserAgreementScreen : ScreenBase
{
    private UIUserAgreementCtrl m_Ctrl;

    public UIUserAgreementScreen(ScreenParameter parameter) : base("UIUserAgreement", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIUserAgreementCtrl;
        OnHuanPi();
        RegisterScreenClose(m_Ctrl.btnClose);
        int row= m_Ctrl.mTxtContent.GetTextInfo(m_Ctrl.mTxtContent.text).lineCount;
        m_Ctrl.mTxtContent.rectTransform().sizeDelta = new Vector2(m_Ctrl.mTxtContent.rectTransform().sizeDelta.x, 27*row);
    }
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
