/*
 * Builds a screen named "UIHuiLu" that, once its prefab loads, swaps in sprites from asset bundles
 * and adds an effect under its main button, then on init creates a left and a right sub-screen
 * from the same pet and role. Three toggles broadcast a count of 1, 5 or 10 through EventManager,
 * and the button opens UIHuiLuTipsScreen. The control is cast in OnLoadSuccessed and read by every
 * later step, so OnInit and the handlers rely on that cast having run. On close only the
 * "uispr_newhuilu" bundle is handed back for recycling.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class UIHuiLuScreen : ScreenBase
{
    /// <summary>
    /// Set in OnLoadSuccessed and null until then; OnHuanPi, InitEvent and InitScreen all
    /// dereference it.
    /// </summary>
    private UIHuiLuCtrl m_Ctrl;
    /// <summary>
    /// Holds the pet and role passed on to both sub-screens; null if param is not a
    /// UIHuiLuScreenParameter, in which case InitScreen fails reading m_Param.Pet.
    /// </summary>
    UIHuiLuScreenParameter m_Param;
    /// <summary>
    /// Created at most once, by InitScreen; its null check keeps a second InitScreen call from
    /// building another.
    /// </summary>
    UIHuiLuLeftScreen leftScreen;
    UIHuiLuRightScreen rightScreen;
    /// <summary>
    /// The parameter is expected to be a UIHuiLuScreenParameter, since OnInit casts param to that
    /// type.
    /// </summary>
    public UIHuiLuScreen(ScreenParameter parameter) : base("UIHuiLu", parameter)
    {
    }

    /// <summary>
    /// Thin wrapper over the UIAtlasManager singleton: each call first maps the given name through
    /// GetABName, so callers pass short bundle names and loading and recycling resolve them the
    /// same way.
    /// </summary>
    private static class AtlasManager
    {
        /// <summary>
        /// Fetched from SingletonTemplate on each access rather than cached in a field.
        /// </summary>
        static UIAtlasManager Manager
        {
            get { return SingletonTemplate<UIAtlasManager>.Instance; }
        }

        public static Sprite LoadUISpriteFromAbAssetBundle(string abName, string spriteName)
        {
            return Manager.LoadUISpriteFromAbAssetBundle(Manager.GetABName(abName), spriteName);
        }

        public static GameObject LoadUIObjFromAbAssetBundle(string abName, string objName)
        {
            return Manager.LoadUIObjFromAbAssetBundle(Manager.GetABName(abName), objName);
        }

        /// <summary>
        /// Uses the same GetABName mapping as the load calls, so "uispr_newhuilu" recycled in
        /// OnClose resolves to the same bundle name the loads in OnHuanPi used.
        /// </summary>
        public static void RecycleUIAssetBundle(string abName)
        {
            Manager.RecycleUIAssetBundle(Manager.GetABName(abName));
        }
    }

    /// <summary>
    /// Runs the base step first so ctrl is available, then casts it; if ctrl is not a UIHuiLuCtrl,
    /// m_Ctrl is null and OnHuanPi fails on its first line.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIHuiLuCtrl;
        OnHuanPi();

    }

    /// <summary>
    /// Assigns sprites to slots of m_Ctrl.huanPi.images by fixed index, so each index must match
    /// the order of images on the control; reordering that list means rewriting these indexes.
    /// Sprites come from the "uispr_newhuilu" and "uispr_public" bundles, and several names repeat
    /// across slots.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_big2");
        m_Ctrl.huanPi.images[1].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_pettitle");
        m_Ctrl.huanPi.images[2].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_shuxing_di");
        m_Ctrl.huanPi.images[3].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_number");
        m_Ctrl.huanPi.images[4].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_shuxing_huo");
        m_Ctrl.huanPi.images[5].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_number");
        m_Ctrl.huanPi.images[6].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "di");
        m_Ctrl.huanPi.images[7].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "icon_huilu");
        m_Ctrl.huanPi.images[8].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_number");
        m_Ctrl.huanPi.images[9].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "icon_zhuansheng");
        m_Ctrl.huanPi.images[10].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_number");
        m_Ctrl.huanPi.images[11].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "icon_star");
        m_Ctrl.huanPi.images[12].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_number");
        m_Ctrl.huanPi.images[13].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[14].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_number");
        m_Ctrl.huanPi.images[15].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[16].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_number");
        m_Ctrl.huanPi.images[17].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[18].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_number");
        m_Ctrl.huanPi.images[19].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[20].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_number");
        m_Ctrl.huanPi.images[21].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_word");
        m_Ctrl.huanPi.images[22].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "img_shezhi-kuang");
        m_Ctrl.huanPi.images[23].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "btn_85");
        m_Ctrl.huanPi.images[24].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[25].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "btn_85");
        m_Ctrl.huanPi.images[26].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_img_need");
        m_Ctrl.huanPi.images[27].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_touxiang_dibu");
        m_Ctrl.huanPi.images[28].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_touxiang");
        m_Ctrl.huanPi.images[29].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_icon1");
        m_Ctrl.huanPi.images[30].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "img_jiahao5");
        m_Ctrl.huanPi.images[31].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "img_sy_item_yes");
        m_Ctrl.huanPi.images[32].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_icon");
        m_Ctrl.huanPi.images[33].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_icon1");
        m_Ctrl.huanPi.images[34].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "img_jiahao5");
        m_Ctrl.huanPi.images[35].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "img_sy_item_yes");
        m_Ctrl.huanPi.images[36].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_icon");
        m_Ctrl.huanPi.images[37].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "btn_6_big");
        m_Ctrl.huanPi.images[38].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_word");
        m_Ctrl.huanPi.images[39].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_little");
        // Indexes 40, 41, 43 and 44 are not assigned, so those images keep whatever sprite the
        // prefab already holds.
        m_Ctrl.huanPi.images[42].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_little");
        m_Ctrl.huanPi.images[45].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_little");
        m_Ctrl.huanPi.images[46].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_little");
        m_Ctrl.huanPi.images[47].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu5");
        m_Ctrl.huanPi.images[48].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_no_guanghuan");
        m_Ctrl.huanPi.images[49].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[50].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu1");
        m_Ctrl.huanPi.images[51].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[52].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu1");
        m_Ctrl.huanPi.images[53].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[54].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu1");
        m_Ctrl.huanPi.images[55].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[56].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu1");
        m_Ctrl.huanPi.images[57].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu10");
        m_Ctrl.huanPi.images[58].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_no_guanghuan");
        m_Ctrl.huanPi.images[59].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[60].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu1");
        m_Ctrl.huanPi.images[61].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[62].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu1");
        m_Ctrl.huanPi.images[63].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[64].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu1");
        m_Ctrl.huanPi.images[65].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[66].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_huilu1");
        m_Ctrl.huanPi.images[67].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_big1");
        m_Ctrl.huanPi.images[68].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_choose_02");
        m_Ctrl.huanPi.images[69].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_choose_01");
        m_Ctrl.huanPi.images[70].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_choose_02");
        m_Ctrl.huanPi.images[71].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_choose_01");
        m_Ctrl.huanPi.images[72].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_choose_02");
        m_Ctrl.huanPi.images[73].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_choose_01");
        m_Ctrl.huanPi.images[74].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_img_title");
        m_Ctrl.huanPi.images[75].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_public", "btn_12");
        m_Ctrl.huanPi.images[76].image.sprite = AtlasManager.LoadUISpriteFromAbAssetBundle("uispr_newhuilu", "hl_bg_pettitle2");
        // The loaded prefab is instantiated as a child of the main button, so it follows the
        // button's transform and visibility.
        GameObject discountEffect = GameObject.Instantiate(AtlasManager.LoadUIObjFromAbAssetBundle("uispr_animation", "uispr_huiluzhekou"), m_Ctrl.btn.transform);
        // UnityEngine.Object's bool conversion treats a null or destroyed object as false, so the
        // transform is only touched when an instance exists.
        if (discountEffect)
        {
            // Zero local position and unit local scale place the effect at the button's pivot at
            // the button's own scale, whatever transform the prefab was saved with.
            discountEffect.transform.localPosition = Vector3.zero;
            discountEffect.transform.localScale = Vector3.one;

        }

    }

    /// <summary>
    /// Order matters: m_Param must be cast before InitScreen reads Pet and role, and listeners are
    /// registered before tog1 is switched on, so if that assignment raises onValueChanged,
    /// SetMode(1) is broadcast.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIHuiLuScreenParameter;
        InitEvent();
        InitScreen();
        // Selects the first toggle as the opening mode once the handlers and sub-screens exist.
        m_Ctrl.tog1.NewIsOn = true;
    }

    /// <summary>
    /// Each toggle lambda ignores v, so a toggle broadcasts its count whenever its value changes,
    /// on or off; if moving from tog1 to tog2 also raises tog1's change, 1 is broadcast alongside
    /// 5.
    /// </summary>
    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.tog1.onValueChanged.AddListener((bool v) => { SetMode(1); });
        m_Ctrl.tog2.onValueChanged.AddListener((bool v) => { SetMode(5); });
        m_Ctrl.tog3.onValueChanged.AddListener((bool v) => { SetMode(10); });
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // Opens the tips screen with a null parameter and true as the second argument.
            GameUIManager.Instance.OpenUI<UIHuiLuTipsScreen>(null, true);

        });
    }

    /// <summary>
    /// Builds each sub-screen only while its field is null, so repeated calls reuse the existing
    /// ones; both receive new parameter objects holding the same Pet and role from m_Param.
    /// </summary>
    void InitScreen()
    {
        if (leftScreen == null)
        {
            leftScreen = CreateSubScreen<UIHuiLuLeftScreen>(m_Ctrl.leftCtrl, new UIHuiLuLeftScreenParameter(m_Param.Pet, m_Param.role));
        }

        if (rightScreen == null)
        {
            rightScreen = CreateSubScreen<UIHuiLuRightScreen>(m_Ctrl.rightCtrl, new UIHuiLuRightScreenParameter(m_Param.Pet, m_Param.role));
        }
    }
    /// <summary>
    /// count is broadcast unchanged: tog1 sends 1, tog2 sends 5 and tog3 sends 10, and any listener
    /// on OnHuiLuCiShu receives that number.
    /// </summary>
    void SetMode(int count)
    {
        EventManager.OnHuiLuCiShu.BroadcastMessage(count);
    }

    /// <summary>
    /// Only "uispr_newhuilu" is recycled here; sprites loaded from "uispr_public" and the effect
    /// prefab from "uispr_animation" are not released by this method.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        AtlasManager.RecycleUIAssetBundle("uispr_newhuilu");
    }
}
