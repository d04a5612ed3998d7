/*
 * Hosts the melee window and its three tab panels. Once the prefab loads, OnLoadSuccessed casts
 * the controller and OnHuanPi replaces huanPi sprites from atlas bundles, then attaches an
 * animation object under slot 21. OnInit, which reads m_Ctrl and so relies on OnLoadSuccessed
 * having run first, registers the close button, binds each toggle to its list index and switches
 * the first toggle on. SetMode creates each tab's sub-screen on first selection and shows only the
 * chosen panel. OnClose recycles the uispr_melee bundle after the base close.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeScreen : ScreenBase
{
    /// <summary>
    /// Typed controller from OnLoadSuccessed; every other method reads it, so none may run before
    /// that cast.
    /// </summary>
    private UIMeleeCtrl m_Ctrl;

    /// <summary>
    /// Each stays null until SetMode first selects its tab, then is reused for the life of this
    /// window.
    /// </summary>
    private UIMeleeJoinScreen joinScreen;
    private UIMeleeNewspaperScreen newspaperScreen;
    private UIMeleeRerunScreen meleeRerunScreen;

    public UIMeleeScreen(ScreenParameter parameter) : base("UIMelee", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The cast yields null if ctrl is not a UIMeleeCtrl, and every later use of m_Ctrl would
        // then throw.
        m_Ctrl = ctrl as UIMeleeCtrl;
        // OnHuanPi dereferences m_Ctrl, so it must follow the cast above.
        OnHuanPi();
    }

    //替换原图
    private void OnHuanPi()
    {
        // Each assignment resolves a bundle name with GetABName, loads one named sprite from that
        // bundle and puts it on one fixed huanPi slot. The highest slot used is 51, so the
        // prefab's images list needs at least 52 entries in the expected order. Slots 0 to 5
        // alternate: even slots get btn_t_56 and odd slots btn_t_55.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_t_56");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_t_55");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_t_56");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_t_55");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_t_56");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_t_55");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_diban");
        // Unlike most slots, this one loads from uispr_public, as do slots 40, 42 and 51; slot 9
        // loads from uispr_public_big. Only uispr_melee is recycled in OnClose.
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_zhuangshi");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_zhuangshi_renwu");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_shenli");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "60455");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_shibai");
        // Slots 15 and 16 repeat the sprites of slots 12 and 13.
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "60455");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_zhuangshi2");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_chongwu_xiangxi");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_jifen");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_tubiao");
        // Slot 21 gets the same sprite as slot 20 and also becomes the parent of the animation
        // object created at the end of this method.
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_tubiao");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zhuangshi3");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zhuangshi3");
        // Slots 24, 25, 28 to 30, 43 and 44 are never assigned here, so they keep whatever sprite
        // they already have.
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan__tuqi");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan__tuqi");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_mvp");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_mudland");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_changtiao");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_dikuang");
        // renwutu is reused on slots 37, 41 and 45.
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "renwutu");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_down2");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_xinkuang");
        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "renwutu");
        m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "renwutu");
        m_Ctrl.huanPi.images[46].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "renwutu3");
        m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[48].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_dipan");
        m_Ctrl.huanPi.images[49].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_dipan");
        m_Ctrl.huanPi.images[50].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_qizhi2");
        m_Ctrl.huanPi.images[51].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        // The uispr_luandou2 object from the uispr_animation bundle is cloned directly under slot
        // 21's image transform, so it moves with that image.
        GameObject go = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"),"uispr_luandou2"), m_Ctrl.huanPi.images[21].image.transform);
        if (go!=null)
        {
            // Reset to the parent's origin at unit scale, then placed first among siblings so it
            // is drawn behind the image's other children.
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.transform.SetAsFirstSibling();
            // Activated explicitly, so the clone shows whatever active state the source object was
            // saved with.
            go.SetActive(true);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // InitEvent runs before the toggle is switched on, so the listeners exist if switching it
        // raises onValueChanged.
        InitEvent();
        // The toggles list must not be empty; index 0 is the join tab in SetMode's numbering.
        m_Ctrl.toggles[0].NewIsOn = true;
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        for (int i = 0; i < m_Ctrl.toggles.Count; i++)
        {
            // index copies i so each lambda captures its own value; capturing i itself would share
            // the loop variable, and with three toggles every click would call SetMode(3).
            var index = i;
            // The new value v is ignored, so switching a toggle off also calls SetMode with its
            // index; when two toggles change together, the last event raised decides the visible
            // tab.
            m_Ctrl.toggles[index].onValueChanged.AddListener(v => { SetMode(index); });
        }
    }

    /// <summary>
    /// 设置模式0参赛/1报纸/2回顾
    /// </summary>
    void SetMode(int mode)
    {
        // Sub-screens are created on first visit and then kept. Returning to a tab reuses the same
        // instance, so its OnInit request runs once per UIMeleeScreen. A mode outside 0-2 creates
        // nothing, and the lines below then hide all three panels.
        switch (mode)
        {
            case 0:
                if (joinScreen == null)
                {
                    // Sub-screens attach to the panels already in the prefab and receive a null
                    // parameter.
                    joinScreen = CreateSubScreen<UIMeleeJoinScreen>(m_Ctrl.JoinCtrl, null);
                }
                break;
            case 1:
                if (newspaperScreen == null)
                {
                    newspaperScreen = CreateSubScreen<UIMeleeNewspaperScreen>(m_Ctrl.NewspaperCtrl, null);
                }
                break;
            case 2:
                if (meleeRerunScreen == null)
                {
                    meleeRerunScreen = CreateSubScreen<UIMeleeRerunScreen>(m_Ctrl.RerunCtrl, null);
                }
                break;
        }
        // Runs on every call, after any creation, so exactly one of the three panels is active for
        // modes 0 to 2.
        m_Ctrl.JoinCtrl.SetActiveEx(mode == 0);
        m_Ctrl.NewspaperCtrl.SetActiveEx(mode == 1);
        m_Ctrl.RerunCtrl.SetActiveEx(mode == 2);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Only the uispr_melee bundle is recycled; the uispr_public, uispr_public_big and
        // uispr_animation bundles also loaded in OnHuanPi are left alone here.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"));
    }
}
