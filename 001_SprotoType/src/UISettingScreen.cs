/*
 * Settings window with four tab pages (sound, chat, graphics and other) plus a role info page that
 * is always present. After loading, it casts its control and parameter, reskins 125 images from
 * atlas bundles, registers the close button and wires the four tabs. OnInit then creates the role
 * info page. When given a UISettingScreenParam, it turns on the named tab, and that tab's listener
 * shows the page. Each tab page is created on first selection and afterwards only shown or hidden.
 * Closing the window releases the uispr_uisetting bundle.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UISettingScreen : ScreenBase
{
    UISettingCtrl m_Ctrl;
    /// <summary>
    /// The four tab page screens start null and are created by SetSubScreen on first selection,
    /// then reused for the window's lifetime.
    /// </summary>
    UISettingOtherScreen otherScreen;
    UISettingSoundScreen soundScreen;
    UISettingChatScreen chatScreen;
    UISettingGraphicsScreen graphicsScreen;
    /// <summary>
    /// Created unconditionally in OnInit, unlike the four tab pages.
    /// </summary>
    UISettingRoleInfoScreen roleInfoScreen;
    /// <summary>
    /// Mode of the visible tab page. It holds default(ESettingMode) until SetSubScreen first
    /// assigns it, and SetSubScreen returns early when asked for the stored mode.
    /// </summary>
    ESettingMode curMode;
    /// <summary>
    /// Null when the screen is opened with a parameter of another type; in that case OnInit leaves
    /// the tabs as they are.
    /// </summary>
    UISettingScreenParam m_Param;
    /// <summary>
    /// UIConst.UISetting names the resource to load. The parameter is read back as a
    /// UISettingScreenParam in OnLoadSuccessed.
    /// </summary>
    public UISettingScreen(ScreenParameter parameter) : base(UIConst.UISetting,parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnInit reads both m_Ctrl and m_Param, which are assigned here.
        m_Ctrl = ctrl as UISettingCtrl;
        m_Param = param as UISettingScreenParam;
        //页面上的东西在这里换皮
        OnHuanPi();

        // Hands btnClose to the base class's close handling rather than adding a local listener.
        RegisterScreenClose(m_Ctrl.btnClose);

        // Tab listeners are attached here. OnInit's toggle assignments reach SetSubScreen only if
        // this has already run.
        InitEvent();
    }

    void OnHuanPi()
    {
        //页面上的素材在这里换成换皮的素材，需要给她赋值
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big),"img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public),"btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "renwutu");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "renwutu3");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "renwutu"); 
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "renwutu3"); 
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "renwutu"); 
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "renwutu3"); 
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "renwutu"); 
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "renwutu3");
        // Index 10 loads img_bg-TONGYONG from uispr_uisetting. The same sprite name is taken from
        // uispr_uiselectriding at 59, 90 and 109, so it must exist in both bundles.
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting),"img_bg-TONGYONG");
        // Indices 11 to 58 repeat a four-step cycle of img_shezhi-kuang, btn_85, img_shezhi-kuang2
        // and btn_85. Every even index in this run therefore gets btn_85: 11 is kuang, 12 btn_85,
        // 13 kuang2, 14 btn_85, and 15 kuang again.
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        // Continuing the cycle, 35 is img_shezhi-kuang because 35 − 11 is a multiple of 4.
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        // The first frame run ends at 58 with btn_85. Index 59 breaks it with a background from
        // the uispr_uiselectriding bundle.
        m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uiselectriding),"img_bg-TONGYONG");
        // Indices 60 to 79 restart the same cycle one position earlier. Here the odd indices get
        // btn_85, and 60, 64 and so on up to 76 get img_shezhi-kuang.
        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[61].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[71].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[73].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[74].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[75].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[76].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[77].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[78].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[79].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        // Indices 80 and 81 both take btn_89, outside the frame cycle.
        m_Ctrl.huanPi.images[80].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_89");
        m_Ctrl.huanPi.images[81].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_89");
        // Indices 82 to 89 run the frame cycle once more, with btn_85 on the odd indices.
        m_Ctrl.huanPi.images[82].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[83].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[84].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[85].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[86].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[87].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[88].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[89].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        // Index 90 is the second img_bg-TONGYONG taken from uispr_uiselectriding.
        m_Ctrl.huanPi.images[90].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uiselectriding), "img_bg-TONGYONG");
        // Indices 91 to 97 use img_jiazhaitiao-1, img_jiazhaitiao-2 and img_shezhi_anniu in
        // repeating threes, ending on a lone img_jiazhaitiao-1 at 97.
        m_Ctrl.huanPi.images[91].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-1");
        m_Ctrl.huanPi.images[92].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-2");
        m_Ctrl.huanPi.images[93].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi_anniu");
        m_Ctrl.huanPi.images[94].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-1");
        m_Ctrl.huanPi.images[95].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-2");
        m_Ctrl.huanPi.images[96].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi_anniu");
        m_Ctrl.huanPi.images[97].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-1");
        // Indices 98 to 104 all take img_fangxingshezhi2, except 101, which takes
        // img_fangxingshezhi.
        m_Ctrl.huanPi.images[98].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_fangxingshezhi2");
        m_Ctrl.huanPi.images[99].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_fangxingshezhi2");
        m_Ctrl.huanPi.images[100].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting),"img_fangxingshezhi2");
        m_Ctrl.huanPi.images[101].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_fangxingshezhi");
        m_Ctrl.huanPi.images[102].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting),"img_fangxingshezhi2");
        m_Ctrl.huanPi.images[103].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting),"img_fangxingshezhi2");
        m_Ctrl.huanPi.images[104].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_fangxingshezhi2");
        // Indices 105 to 108 are one more frame cycle: kuang, btn_85, kuang2, btn_85.
        m_Ctrl.huanPi.images[105].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[106].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        m_Ctrl.huanPi.images[107].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[108].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "btn_85");
        // Index 109 is the third img_bg-TONGYONG taken from uispr_uiselectriding.
        m_Ctrl.huanPi.images[109].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uiselectriding),"img_bg-TONGYONG");
        // Indices 110 to 118 are three full triples of img_jiazhaitiao-1, img_jiazhaitiao-2 and
        // img_shezhi_anniu.
        m_Ctrl.huanPi.images[110].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-1");
        m_Ctrl.huanPi.images[111].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-2");
        m_Ctrl.huanPi.images[112].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi_anniu");
        m_Ctrl.huanPi.images[113].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-1");
        m_Ctrl.huanPi.images[114].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-2");
        m_Ctrl.huanPi.images[115].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi_anniu");
        m_Ctrl.huanPi.images[116].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-1");
        m_Ctrl.huanPi.images[117].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_jiazhaitiao-2");
        m_Ctrl.huanPi.images[118].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting), "img_shezhi_anniu");
        // The last six entries come from the shared atlases: img_touxiang at 119, then btn_6_big2,
        // btn_6_big1 and btn_6_big2 at 120 to 122.
        m_Ctrl.huanPi.images[119].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_touxiang");
        m_Ctrl.huanPi.images[120].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_6_big2");
        m_Ctrl.huanPi.images[121].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_6_big1");
        m_Ctrl.huanPi.images[122].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_6_big2");
        // Indices 123 and 124 both take img_lineshitou20 from uispr_public_big, closing the
        // 125-entry list.
        m_Ctrl.huanPi.images[123].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big), "img_lineshitou20");
        m_Ctrl.huanPi.images[124].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big), "img_lineshitou20");
    }

    void InitEvent()
    {
        // Each tab reacts only to being turned on. The off event from the tab being left does
        // nothing, so one selection produces one SetSubScreen call.
        m_Ctrl.togSound.onValueChanged.AddListener((v) => { if (v) { SetSubScreen(ESettingMode.Sound); } });
        m_Ctrl.togChat.onValueChanged.AddListener((v) => { if (v) { SetSubScreen(ESettingMode.Chat); } });
        m_Ctrl.togOther.onValueChanged.AddListener((v) => { if (v) { SetSubScreen(ESettingMode.Other); } });
        m_Ctrl.togGraphics.onValueChanged.AddListener((v) => { if (v) { SetSubScreen(ESettingMode.Graphics); } });
    }

    void SetSubScreen(ESettingMode settingMode)
    {
        // The guard skips the current mode, so a repeated on event neither reactivates nor
        // re-creates anything.
        if (curMode == settingMode)
        {
            return;
        }
        curMode = settingMode;
        // All four page controls are switched in one pass, so only the selected one stays active.
        // roleInfoCtrl is not touched.
        m_Ctrl.otherCtrl.SetActiveEx(settingMode== ESettingMode.Other);
        m_Ctrl.soundCtrl.SetActiveEx(settingMode == ESettingMode.Sound);
        m_Ctrl.graphicsCtrl.SetActiveEx(settingMode == ESettingMode.Graphics);
        m_Ctrl.chatCtrl.SetActiveEx(settingMode == ESettingMode.Chat);
        // Pages are created on first selection only; switching away only hides them. For example,
        // selecting Chat, then Sound, then Chat again creates the chat page once and shows it
        // twice.
        switch(curMode)
        {
            case ESettingMode.Other:
                if (otherScreen == null)
                {
                    otherScreen = CreateSubScreen<UISettingOtherScreen>(m_Ctrl.otherCtrl);
                }
                break;
            case ESettingMode.Sound:
                if (soundScreen == null)
                {
                    soundScreen = CreateSubScreen<UISettingSoundScreen>(m_Ctrl.soundCtrl);
                }
                break;
            case ESettingMode.Chat:
                if (chatScreen == null)
                {
                    chatScreen = CreateSubScreen<UISettingChatScreen>(m_Ctrl.chatCtrl);
                }
                break;
            case ESettingMode.Graphics:
                if (graphicsScreen == null)
                {
                    graphicsScreen = CreateSubScreen<UISettingGraphicsScreen>(m_Ctrl.graphicsCtrl);
                }
                break;
        }

    }
    protected override void OnInit()
    {
        base.OnInit();
        // The role info page is created each time the window initialises, whatever the parameter
        // says.
        roleInfoScreen = CreateSubScreen<UISettingRoleInfoScreen>(m_Ctrl.roleInfoCtrl);
        if(m_Param!=null)
        {
            // Assigning isOn on a UnityEngine.UI.Toggle raises onValueChanged when the value
            // changes. The tab that becomes on runs SetSubScreen for its mode, while the tabs
            // switched off do nothing because of the listeners' check.
            m_Ctrl.togOther.isOn =m_Param.selectMode == ESettingMode.Other;
            m_Ctrl.togChat.isOn = m_Param.selectMode == ESettingMode.Chat;
            m_Ctrl.togGraphics.isOn = m_Param.selectMode == ESettingMode.Graphics;
            m_Ctrl.togSound.isOn = m_Param.selectMode == ESettingMode.Sound;
        }
    }

    protected override void OnClose()
    {
        // base.OnClose runs before the bundle is recycled.
        base.OnClose();
        //关闭打开的文件
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uisetting));
    }
}

/// <summary>
/// Each tab toggle shows or hides one sub-page.
/// </summary>
public class UISettingCtrl : UICtrlBase
{
    /// <summary>
    /// Passed to RegisterScreenClose in OnLoadSuccessed.
    /// </summary>
    public Button btnClose;
    public TextMeshProUGUI txtTitle;
    /// <summary>
    /// The four tabs reach SetSubScreen through InitEvent's listeners, and OnInit sets them from
    /// UISettingScreenParam.selectMode.
    /// </summary>
    public Toggle togSound;
    public Toggle togGraphics;
    public Toggle togChat;
    public Toggle togOther;

    /// <summary>
    /// Sub-controls for the tab pages. SetSubScreen shows or hides each one and passes it to
    /// CreateSubScreen on first use.
    /// </summary>
    public UISettingSoundCtrl soundCtrl;
    public UISettingOtherCtrl otherCtrl;
    public UISettingGraphicsCtrl graphicsCtrl;
    public UISettingChatCtrl chatCtrl;
    /// <summary>
    /// Control for the role info page. OnInit creates that page, and SetSubScreen never hides it.
    /// </summary>
    public UISettingRoleInfoCtrl roleInfoCtrl;
    /// <summary>
    /// Image list that OnHuanPi reskins by index; it must have at least 125 entries.
    /// </summary>
    public UIImgHuanPi huanPi;
}
