/*
 * Shows a statement popup that closes from either of two buttons. It shows txtContent when the
 * stored language is "scn" and txtContentTN for any other value.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class UIStatementCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btn;
    public GameObject txtContent;
    public GameObject txtContentTN;
    public UIImgHuanPi huanPi;
}
public class UIStatementScreen : ScreenBase
{
    UIStatementCtrl m_Ctrl;

    public UIStatementScreen(ScreenParameter parameter) : base("UIStatement", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = (UIStatementCtrl)ctrl;
        OnHuanPi();
    }
    /// <summary>
    /// Skins slots 0 to 3 and 5; slot 4 is not assigned here, so it keeps whatever sprite the
    /// prefab has.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();
        RegisterScreenClose(m_Ctrl.btnClose);
        RegisterScreenClose(m_Ctrl.btn);
        var language = LocalStore.GetStringValue(LocalName.Language);
		// Exactly one content object ends up active, since the two SetActive calls use opposite
		// conditions.
		m_Ctrl.txtContent.SetActive( language=="scn");
		m_Ctrl.txtContentTN.SetActive( language!="scn");
    }
}
