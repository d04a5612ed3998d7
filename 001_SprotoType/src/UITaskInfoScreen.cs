/*
 * Opens the task screen named UITaskInfo. When its prefab has loaded, it reskins images from asset
 * bundles and adds four arrow objects. On init it wires the close button and scroll tracking, then
 * creates one right and one left sub-screen. InitEvent and InitScreen read m_Ctrl, which only
 * OnLoadSuccessed sets, so they rely on a successful load having happened first. The scroll
 * position shows or hides the up1 and down1 arrows. Closing recycles the uispr_uitaskdetails
 * bundle.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITaskInfoScreen : ScreenBase
{
    private UITaskInfoCtrl m_Ctrl;
    /// <summary>
    /// Each sub-screen is created once in InitScreen, and the null checks stop a repeated OnInit
    /// from making a second one.
    /// </summary>
    private UITaskInfoLeftScreen leftScreen;
    private UITaskInfoRightScreen rightScreen;

    /// <summary>
    /// Only the parameter comes from the caller, because the screen name UITaskInfo is fixed here.
    /// </summary>
    public UITaskInfoScreen(ScreenParameter parameter) : base("UITaskInfo",parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UITaskInfoCtrl;
        // Sprites are swapped as soon as the control is bound, before OnInit wires anything.
        OnHuanPi();
    }

    /// <summary>
    /// Every listed slot of huanPi.images gets a sprite chosen by bundle key and sprite name, and
    /// one sprite name can fill several slots; home_bg_title, for example, goes into slots 12, 14,
    /// 23, 24, 25 and 28. The bundle name passed to the loader comes from GetABName for either the
    /// uispr_uitaskdetails or the uispr_public key.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "bg_bigtask");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_bg_alltask");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_btn_zhixian");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_btn_zhuxian");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_btn_zhixian");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_btn_zhuxian");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_btn_normal");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_btn_light");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_renwu-zhu");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_icon_now");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_icon_finish");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_bg_title");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_bg_title");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_bg_nowtask1");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_bg_nowtask");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_renwu-zhu");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_bg_title");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_bg_title");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_bg_title");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_bg_title");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_img_another");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "home_img_another");
        // Four copies of uispr_jiantou1 from the uispr_animation bundle are placed under up, down,
        // up1 and down1. Each copy is centred on its parent, and a y scale of -1 flips the two up
        // copies while the down copies keep scale 1.
        GameObject up = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"),m_Ctrl.up);
        // The transform is set only when the new instance passes Unity's object bool check.
        if (up)
        {
             up.transform.localPosition = Vector3.zero;
            up.transform.localScale = new Vector3(1, -1, 1);
        }
        GameObject down = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down);
        if (down)
        {
            down.transform.localPosition = Vector3.zero;
            down.transform.localScale = new Vector3(1, 1, 1);
        }
        GameObject up1 = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.up1);
        if (up1)
        {
            up1.transform.localPosition = Vector3.zero;
            up1.transform.localScale = new Vector3(1, -1, 1);
        }
        GameObject down1 = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down1);
        if (down1)
        {
            down1.transform.localPosition = Vector3.zero;
            down1.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Events are wired before the sub-screens are created.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // Lets the base class close this screen when btnClose is pressed.
        RegisterScreenClose(m_Ctrl.btnClose);
        // Every scroll change goes to OnValueChanged, which shows or hides the up1 and down1
        // arrows.
        m_Ctrl.scrollRect.onValueChanged.AddListener(OnValueChanged);
    }

    private void InitScreen()
    {
        // The right pane is created before the left, and neither gets a parameter.
        if (rightScreen == null)
        {
            rightScreen = CreateSubScreen<UITaskInfoRightScreen>(m_Ctrl.rightCtrl, null);
        }
        if (leftScreen == null)
        {
            leftScreen = CreateSubScreen<UITaskInfoLeftScreen>(m_Ctrl.leftCtrl, null);
        }
    }

    /// <summary>
    /// ScrollRect's normalized y is 1 at the top and 0 at the bottom, so up1 shows only at the top
    /// edge and down1 only at the bottom. At a middle value such as 0.5, both are hidden.
    /// </summary>
    protected void OnValueChanged(Vector2 pos)
    {
        m_Ctrl.up1.SetActiveEx(pos.y>=1);
        m_Ctrl.down1.SetActiveEx(pos.y<=0);
    }

    protected override void OnClose()
    {
        base.OnClose();
         // Only the uispr_uitaskdetails bundle is recycled here, and no call is made for the
         // uispr_public or uispr_animation bundles.
         SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"));
    }

}
