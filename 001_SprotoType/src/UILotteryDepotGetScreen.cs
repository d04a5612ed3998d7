/*
 * Carries an item id, a count and a show-button flag into a popup that loads the
 * "UILotteryDepotGet" prefab. Loading casts the controller and reskins 33 images. Initialisation
 * then reads the parameter, looks the item up by id and shows exactly one of two sub-panels. Items
 * whose config lists at least one skill get the skill panel, and all others get the item panel.
 * The matching child screen is created once and receives the same parameter object.
 * OnLoadSuccessed must run before OnInit, because OnInit reaches the sub-panels through m_Ctrl.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Built by the caller and passed through the screen constructor. OnInit casts param back to this
/// type.
/// </summary>
public class UILotteryDepotGetScreenParameter : ScreenParameter
{
    /// <summary>
    /// Id looked up with Common.m_Configs.GetItemByID to choose which sub-panel is shown.
    /// </summary>
    public long itemId;

    /// <summary>
    /// itemNum and showBtn are not read by this screen. They reach the child screen, which receives
    /// this whole object.
    /// </summary>
    public long itemNum;

    public bool showBtn;

    /// <summary>
    /// Copies the three arguments into the public fields without checks, so zero or negative values
    /// pass through unchanged.
    /// </summary>
    public UILotteryDepotGetScreenParameter(long _itemId, long _itemNum, bool _showBtn)
    {
        itemId = _itemId;
        itemNum = _itemNum;
        showBtn = _showBtn;
    }
}

/// <summary>
/// 界面控制
/// </summary>
public class UILotteryDepotGetScreen : ScreenBase
{
    /// <summary>
    /// 界面数据
    /// </summary>
    private UILotteryDepotGetCtrl m_Ctrl;

    /// <summary>
    /// Null when the screen was opened with a parameter of another type. In that case InitScreen
    /// throws on m_Param.itemId.
    /// </summary>
    private UILotteryDepotGetScreenParameter m_Param;

    /// <summary>
    /// 道具子界面
    /// </summary>
    private UILotteryDepotGetItemScreen itemScreen;

    /// <summary>
    /// Created at most once per screen, like itemScreen. A single InitScreen call creates at most
    /// one of the two.
    /// </summary>
    private UILotteryDepotGetSkillScreen skillScreen;

    public UILotteryDepotGetScreen(ScreenParameter parameter):base("UILotteryDepotGet",parameter)
    {
    }


    /// <summary>
    /// Calls the base load step, then casts ctrl. A controller of another type leaves m_Ctrl null,
    /// and OnHuanPi then throws.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UILotteryDepotGetCtrl;
        // Reskinning follows the cast because it goes through m_Ctrl.huanPi.
        OnHuanPi();
    }
    /// <summary>
    /// Fills huanPi.images 0–32 by fixed index, so the prefab's list needs at least 33 entries in
    /// this order. Indices 15–23 repeat the sprites of 0–8, and 26–32 repeat those of 8–14. Indices
    /// 24 and 25 take frames from two other atlases. Editing one copy of a repeated sprite does not
    /// change the other copy.
    /// </summary>
    private void OnHuanPi()
    {
        // Each entry resolves the atlas to a bundle name with GetABName before loading the sprite
        // from that bundle.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibuffinfo"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_suozhu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_jianshao");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_shuxing_kuang2");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibuffinfo"), "img_tanchuang");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_suozhu");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        // The only two entries loaded from the battle-home and billboard atlases.
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_chongwu_jinengkuang");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_jianshao");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_shuxing_kuang2");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();
        // The cast happens here, immediately before InitScreen needs it.
        m_Param = param as UILotteryDepotGetScreenParameter;
        InitScreen();
    }

    /// <summary>
    /// If GetItemByID returns null, nothing below runs. Neither panel is toggled and no child
    /// screen is made, so both panels keep whatever active state the prefab gave them.
    /// </summary>
    private void InitScreen()
    {
        Data.ItemDefine data = Common.m_Configs.GetItemByID(m_Param.itemId);
        if(data!=null)
        {
            // Example: an item whose config lists one skill has Count 1, so the skill panel is
            // shown and the item panel hidden. An empty skill list takes the else branch.
            if(data.skill.Count>0)
            {
                // Both panels are set on every call, so exactly one is active after a successful
                // lookup.
                m_Ctrl.itemCtrl.SetActiveEx(false);
                m_Ctrl.skillCtrl.SetActiveEx(true);
                if (skillScreen == null)
                {
                    // The child gets the same parameter object, including itemNum and showBtn.
                    skillScreen = CreateSubScreen<UILotteryDepotGetSkillScreen>(m_Ctrl.skillCtrl, m_Param);
                }
            }else
            {
                m_Ctrl.itemCtrl.SetActiveEx(true);
                m_Ctrl.skillCtrl.SetActiveEx(false);
                if (itemScreen == null)
                {
                    // Only created when missing, so a repeated InitScreen call reuses the existing
                    // item child screen.
                    itemScreen = CreateSubScreen<UILotteryDepotGetItemScreen>(m_Ctrl.itemCtrl, m_Param);
                }
            }
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
