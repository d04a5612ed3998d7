/*
 * Recharge screen. On load it reskins its images from asset bundles; the user can then submit a
 * card code or open a purchase link. OnLoadSuccessed sets m_Ctrl, which OnInit and the button
 * handlers depend on.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Widget references for the screen. huanPi holds the images swapped in OnHuanPi, and trans is the
/// parent for the animation object.
/// </summary>
public class UIPayCNCtrl : UICtrlBase
{
    public UnityEngine.UI.Button btnClose;
    public TMP_InputField inputField;
    public UnityEngine.UI.Button btnOk;
    public UnityEngine.UI.Button btnBuy;
    public Transform trans;
    public UIImgHuanPi huanPi;
}

public class UIPayCNScreen : ScreenBase
{
    private UIPayCNCtrl m_Ctrl;

    public UIPayCNScreen(ScreenParameter parameter) : base("UIPayCN", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPayCNCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Replaces the sprites at huanPi.images 0 to 5 by bundle and sprite name, so the prefab needs
    /// at least six entries. It then instantiates an animation prefab under trans, resets its
    /// position and scale, and moves it to first sibling so it draws beneath the other children.
    /// </summary>
    private void OnHuanPi()
    {

        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "btn_100");

        var obj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_dianji2"), m_Ctrl.trans);

        // Unity's bool conversion skips this block when the instance is null or destroyed.
        if (obj)
        {
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            obj.transform.SetAsFirstSibling();
            obj.SetActive(true);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        RegisterScreenClose(m_Ctrl.btnClose);

        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            // Empty input sends nothing.
            if (!String.IsNullOrEmpty(m_Ctrl.inputField.text))
            {
                ClientSendProtocolMsg.SendRechargeCard(m_Ctrl.inputField.text);
            }
        });

        m_Ctrl.btnBuy.onClick.AddListener(() =>
        {
            // Recharge config 1 supplies the purchase links. One is picked with Random.Range,
            // whose int upper bound is exclusive, and opened with Application.OpenURL.
            var reCharge = Common.m_Configs.GetTradeReChargeByID(1L, null);
            if (reCharge != null && reCharge.buyUrlList.Count > 0)
            {
                var index = UnityEngine.Random.Range(0, reCharge.buyUrlList.Count);
                Application.OpenURL(reCharge.buyUrlList[index]);
            }
        });
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
