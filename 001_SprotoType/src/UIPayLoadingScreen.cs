/*
 * Shows a pay-loading popup. It skins its button, places an animation object under the screen,
 * closes only through that button, and does nothing when the mask is tapped.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIPayLoadingCtrl : UICtrlBase
{
    public Button btn;
    public UIImgHuanPi huanPi;
}

public class UIPayLoadingScreen : ScreenBase
{
    private UIPayLoadingCtrl m_Ctrl;
    public UIPayLoadingScreen(ScreenParameter parameter) : base("UIPayLoading", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = (UIPayLoadingCtrl)ctrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // The animation prefab is instantiated under ctrl.transform. If the result is falsy, no
        // placement is done; otherwise it sits at local (-100, 0, 0) with unit scale.
        var obj = MonoBehaviour.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_tiaozhuan"), ctrl.transform);
        if (obj)
        {
            obj.transform.localPosition = new Vector3(-100, 0, 0);
            obj.transform.localScale = Vector3.one;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        RegisterScreenClose(m_Ctrl.btn);
    }

    /// <summary>
    /// Empty override that does not call base, so a mask tap runs no base mask handling.
    /// </summary>
    protected override void OnClickMask()
    {
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
}
