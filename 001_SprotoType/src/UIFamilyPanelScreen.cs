/*
 * Drives a tabbed family panel: once the view loads, it casts the controller, fills a fixed set of
 * image slots with sprites looked up by bundle and name, and spawns two animation prefabs beside
 * two of those images. OnInit then reads the passed parameter, hooks the close button and every
 * tab toggle, and turns on the first tab. Each tab change calls SetMode, which shows the matching
 * controller roots and builds that tab's sub-screen the first time it is needed. OnInit reads
 * m_Ctrl, which only OnLoadSuccessed assigns, so it depends on the load callback running first.
 * Closing hands the family sprite bundle back to the atlas manager.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
/// <summary>
/// 武装部
/// </summary>
public enum UIFamilyPanelType
{
    /// <summary>
    /// 军机处
    /// </summary>
    Affairs,
    /// <summary>
    /// 演武场
    /// </summary>
    ClanWars,
    /// <summary>
    /// 庄园
    /// </summary>
    Manor
}
/// <summary>
/// Holds the controller cast from the base class's ctrl, the parameter cast from param, and four
/// sub-screen references that stay null until SetMode first needs each one; after that they are
/// kept for the life of this screen.
/// </summary>
public class UIFamilyPanelScreen : ScreenBase
{
    /// <summary>
    /// Set only in OnLoadSuccessed through an as-cast, so it is null if the base controller is of
    /// another type; later methods use it directly.
    /// </summary>
    private UIFamilyPanelCtrl m_Ctrl;
    private UIFamilyPanelScreenParameter m_Param;
    /// <summary>
    /// 系统消息
    /// </summary>
    private UIFamilyBaseScreen baseScreen;
    /// <summary>
    /// 家族任务
    /// </summary>
    private UIFamilyAffairsScreen affairsScreen;
    /// <summary>
    /// 家族武道会
    /// </summary>
    private UIFamilyClanWarsScreen clanWarsScreen;
    /// <summary>
    /// 家族和亲
    /// </summary>
    private UIFamilyManorScreen manorScreen;
    
    /// <summary>
    /// Passes the fixed UIConst.UIFamilyPanel id to the base screen together with the caller's
    /// parameter; no other setup happens until the load and init callbacks.
    /// </summary>
    public UIFamilyPanelScreen(ScreenParameter parameter) : base(
        UIConst.UIFamilyPanel, parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIFamilyPanelCtrl;
        // Needs the cast above to have succeeded; with m_Ctrl null, the first line of OnHuanPi
        // would throw a NullReferenceException.
        OnHuanPi();
    }

    /// <summary>
    /// Assigns sprites to controller image slots by fixed index: each line resolves a bundle name
    /// with GetABName, then loads the named sprite from that bundle. The images list must hold at
    /// least 64 entries or the higher indexes throw; slots 23, 24 and 40 are not touched and keep
    /// whatever sprite they already have. Several slots reuse one sprite name, e.g. 21 and 22 both
    /// get btn_6_big.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_yezishu");  //页签-图片
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big),"img_bg7");    //底图-图片
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_3");

        // Slots 3 to 8 alternate between two sprites, btn_t_56 on the odd indexes and btn_t_55 on
        // the even ones.
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_t_56");   //--1
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_t_55");   //--2
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_t_56");   //--3
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_t_55");   //--4
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_t_56");   //--5
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_t_55");   //--6

        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zuzhan_changtiao");

        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_62");  //副本页-20
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_27_hui");  //击杀说明-1
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_27_hui");   //击杀说明-2
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_27");   //击杀排行-1
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "btn_27");  //击杀排行-2
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zuzhan_dikuang");     //底框
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_changtiao-di2"); //底框
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_paiming-1");   //第一名图片
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_paiming-2");   //第二名图片
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_paiming-3");   //第三名图片
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zaixianrenshu");   //在线人数图片
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_6_big");   //战斗按钮图片
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_6_big");   //战斗按钮图片

        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public),"img_touxiang");   //头像
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_chongwu_dikuang");   //头像
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_chongwu_dikuang");    //头像
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_zanzhu_anse");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_zhuangshi3");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_zhuangshi3");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_diandiandian");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_100");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_jiazhu_neizheng3");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_100");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_jiazhu_neizheng2");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public),"img_tishi");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_100");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_jiazhu_neizheng1");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_113");

        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_huodong-dikuang");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_hengtiao");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"renwutu");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_changtiao-di2");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public),"img_paiming-1");       //第一名图片
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public),"img_paiming-2");       //第二名图片
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public),"img_paiming-3");       //第三名图片
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_122");

        // Slots 49 and 50 matter beyond their sprite: their parents also become the parents of the
        // two animation instances created at the end of this method.
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_120");   //战斗按钮图片
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_120");   //战斗按钮图片
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"btn_62");  //动画图
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"bg_video1");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"icon_bg_video3");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"bg_video1");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"icon_bg_video2");

        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big),"img_lineshitou23");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big),"img_lineshitou23");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big),"img_lineshitou20");

        m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_bg-TONGYONG");
        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family),"img_jiazhu_dipan");
        
        m_Ctrl.huanPi.images[61].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_touxiang_dikuang2");

        // Instantiates the delivery animation prefab from the animation bundle under the same
        // parent as image 49, making it a sibling of that image.
        GameObject deliveryAnim = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_animation), "uispr_delivery"), m_Ctrl.huanPi.images[49].image.transform.parent);
        // Unity's bool conversion is false for a null or destroyed object, so the setup below runs
        // only when an instance exists.
        if(deliveryAnim)
        {
            // Zero local position and unit scale centre the instance on the parent and cancel any
            // offset or scale saved in the prefab.
            deliveryAnim.transform.localPosition = Vector3.zero;
            deliveryAnim.transform.localScale = Vector3.one;
            // As first sibling it is drawn before, and so behind, the other children of the
            // parent, including image 49.
            deliveryAnim.transform.SetAsFirstSibling();
            // Forces the instance visible even if the prefab was saved inactive.
            deliveryAnim.SetActive(true);
        }

        // Same placement for the fight effect, parented beside image 50 and likewise moved behind
        // its siblings.
        GameObject fightEffect = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_animation), "uispr_fight"), m_Ctrl.huanPi.images[50].image.transform.parent);
        if (fightEffect)
        {
            fightEffect.transform.localPosition = Vector3.zero;
            fightEffect.transform.localScale = Vector3.one;
            fightEffect.transform.SetAsFirstSibling();
            fightEffect.SetActive(true);
        }
    }
    /// <summary>
    /// Runs the parameter cast and event wiring before selecting the first tab, because the tab
    /// listeners must exist before isOn is set.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        // param must be a UIFamilyPanelScreenParameter, otherwise m_Param is null. m_Param.tishi is
        // read when the Affairs sub-panel is first built.
        m_Param = param as UIFamilyPanelScreenParameter;
        InitEvent();
        // Setting isOn raises onValueChanged only when the value changes, so this opens the
        // Affairs tab through SetMode; if tab 0 is already on in the prefab, no listener fires and
        // no sub-screen is built here.
        m_Ctrl.tab[0].isOn = true;
    }
    /// <summary>
    /// 监听
    /// </summary>
    private void InitEvent()
    {
        // Hands the close button to the base class's close handling.
        RegisterScreenClose(m_Ctrl.btnClose);
        // Tab index i is cast to UIFamilyPanelType, so the toggle order must match the enum: 0
        // Affairs, 1 ClanWars, 2 Manor. A fourth tab would cast to 3, which names no member;
        // SetMode would then hide all four roots and create nothing.
        for (int i = 0; i < m_Ctrl.tab.Count; i++)
        {
            // Copies the loop counter; C# shares one i across all iterations of a for loop, so
            // lambdas capturing i directly would all see tab.Count when they run.
            int v = i;
            // The toggle's new value vb is ignored, so SetMode runs both when a tab turns on and
            // when it turns off.
            m_Ctrl.tab[i].onValueChanged.AddListener((vb) => { SetMode((UIFamilyPanelType)v); });
        }
    }
    /// <summary>
    /// 修改模块
    /// </summary>
    /// <param name="type">Type.</param>
    private void SetMode(UIFamilyPanelType type)
    {
        // Visibility comes first: Affairs shows two roots at once, baseCtrl and affairsCtrl, while
        // ClanWars and Manor show one each; every other root is hidden.
        GameObjectEx.SetActiveEx(m_Ctrl.baseCtrl, type == UIFamilyPanelType.Affairs);
        GameObjectEx.SetActiveEx(m_Ctrl.affairsCtrl, type == UIFamilyPanelType.Affairs);
        GameObjectEx.SetActiveEx(m_Ctrl.clanWarsCtrl, type == UIFamilyPanelType.ClanWars);
        GameObjectEx.SetActiveEx(m_Ctrl.manorCtrl, type == UIFamilyPanelType.Manor);

        // Affairs and ClanWars sub-screens are built on the first visit and reused afterwards, so
        // returning to them only toggles their roots; Manor is the one tab refreshed on return.
        switch (type)
        {
            case UIFamilyPanelType.Affairs:
                // Built inside baseCtrl, which the lines above have just made active.
                if (baseScreen == null)
                {
                    //系统消息
                    baseScreen = CreateSubScreen<UIFamilyBaseScreen>(m_Ctrl.baseCtrl);
                }
                // Checked separately from baseScreen, so each of the two Affairs sub-screens is
                // created at most once even if the other already exists.
                if (affairsScreen == null)
                {
                    //家族任务
                    affairsScreen = CreateSubScreen<UIFamilyAffairsScreen>(m_Ctrl.affairsCtrl);
                    // m_Param.tishi is passed only once, when the affairs panel is first created.
                    // Later visits do not pass it again.
                    affairsScreen.SetTishi(m_Param.tishi);
                }
                break;
            case UIFamilyPanelType.ClanWars:
                if (clanWarsScreen == null)
                {
                    //家族武道会
                    clanWarsScreen = CreateSubScreen<UIFamilyClanWarsScreen>(m_Ctrl.clanWarsCtrl);
                }
                break;
            case UIFamilyPanelType.Manor:
                if (manorScreen == null)
                {
                    //家族和亲
                    manorScreen = CreateSubScreen<UIFamilyManorScreen>(m_Ctrl.manorCtrl);
                }
                else
                {
                    // Runs only when the Manor screen already exists, that is on a second or later
                    // visit to this tab; the first visit relies on creation alone.
                    manorScreen.Updata();
                }
                break;
        }
    }
    /// <summary>
    /// Only the uispr_family bundle is handed back here; the public, public_big and animation
    /// bundles that OnHuanPi also loads from are not passed to RecycleUIAssetBundle in this method.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family));
    }
}
