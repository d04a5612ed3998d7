/*
 * A static panel that skins its images on load and, each time it is initialised, shows exactly one
 * image picked at random from its images list. OnLoadSuccessed assigns m_Ctrl, which OnInit then
 * uses, so loading must finish before initialising.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UIWeChatCtrl : UICtrlBase
{
    public Button btnClose;
    public List<Image> images;
    public UIImgHuanPi huanPi;
}
public class UIWeChatScreen : ScreenBase
{
    UIWeChatCtrl m_Ctrl;

    public UIWeChatScreen(ScreenParameter parameter)
           : base("UIWeChat", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIWeChatCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Fills five skin slots of huanPi by bundle and sprite name, so the prefab's list needs at
    /// least five entries.
    /// </summary>
    private void OnHuanPi()
    {
            m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),"img_bg15");
            m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
            m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
              SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
            m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
             SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_more"), "wechat1");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
         SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_more"), "wechat2");
    }
    protected override void OnInit()
    {
        base.OnInit();

        RegisterScreenClose(m_Ctrl.btnClose);
        // All images are hidden before one is shown, so a re-initialised panel does not keep an
        // earlier pick.
        foreach (Image item in m_Ctrl.images)
        {
            item.SetActiveEx(false);
        }
        // UnityEngine.Random.Range with int arguments excludes the upper bound, so any index from
        // 0 to Count - 1 can be chosen. The list must not be empty.
        m_Ctrl.images[Random.Range(0, m_Ctrl.images.Count)].SetActiveEx(true);
    }
}
