/*
 * Redeem-code screen. Once the prefab loads, it caches the typed control block and reskins five
 * images from asset bundles. On init it binds the close button and an exchange button. A click
 * sends whatever is in the input field as a redemption request, and does nothing when the field is
 * null or empty. InitEvent reads m_Ctrl, so it relies on OnLoadSuccessed having assigned it before
 * OnInit runs.
 */
using UnityEngine;
using DG.Tweening;

public class UICDKEYScreen : ScreenBase
{
    private UICDKEYCtrl m_Ctrl;

    public UICDKEYScreen(ScreenParameter parameter)
        : base("UICDKEY", parameter)
    {

    }


    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UICDKEYCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Sprites are assigned by fixed slot, so the prefab's huanPi.images list must hold at least
    /// five entries in this order.
    /// </summary>
    private void OnHuanPi()
    {
        // 替换皮肤
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");

    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
    }
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.exchange.onClick.AddListener(() => {
            if (!string.IsNullOrEmpty(m_Ctrl.input.text))
            {
                // 发送兑换兑换码
                ClientSendProtocolMsg.SendRoleCDKEY(m_Ctrl.input.text);
            }
        });
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
}
