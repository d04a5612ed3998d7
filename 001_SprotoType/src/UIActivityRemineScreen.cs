/*
 * Opens a popup whose control has a close button and huanPi images. OnLoadSuccessed casts the
 * control and sets two sprites from the uispr_public bundle. OnInit then stores the title and
 * content parameter and wires btnClose to close the screen. OnInit reads m_Ctrl, which only
 * OnLoadSuccessed assigns.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIActivityRemineCtrl : UICtrlBase
{
    public Button btnClose;
    
    public UIImgHuanPi huanPi;
}

public class UIActivityRemineScreenParam : ScreenParameter
{
    public string title;
    public string content;

    public UIActivityRemineScreenParam(string _title, string _content)
    {
        title = _title;
        content = _content;
    }
}

public class UIActivityRemineScreen : ScreenBase
{
    private UIActivityRemineCtrl m_Ctrl;
    private UIActivityRemineScreenParam m_Param;

    
    public UIActivityRemineScreen(ScreenParameter parameter) : base("UIActivityRemine", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = (UIActivityRemineCtrl) ctrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Only indices 0 and 3 of huanPi.images are set here, so the list must hold at least four
        // entries.
        m_Ctrl.huanPi.images[0].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15"
            );

       
        m_Ctrl.huanPi.images[3].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3"
            );
    }
    
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = (UIActivityRemineScreenParam) param;
        RegisterScreenClose(m_Ctrl.btnClose);
    }
}
