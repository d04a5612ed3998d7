/*
 * Runs a screen with three tabs, each backed by a sub-screen that is created the first time its
 * tab is chosen and reused after that. Once the prefab loads, the screen casts its controller and
 * assigns sprites by index to the controller's huanPi image slots. OnInit then wires the close
 * button, a sprotocol response handler and one listener per toggle, and picks the starting tab
 * from the parameter's num, or tab 0 when there is no parameter. Choosing a tab runs SetMode,
 * which shows only that tab's container. OnClose removes the response handler that InitEvent added
 * and recycles the bundle that most of those sprites came from.
 */
using DG.Tweening;
using UnityEngine;
public class UIXuanShangScreen : ScreenBase
{
    /// <summary>
    /// Set once in OnLoadSuccessed. OnInit, InitEvent and SetMode all read it without a null check,
    /// so they rely on that having already happened.
    /// </summary>
    private UIXuanShangCtrl m_Ctrl;

    /// <summary>
    /// Null when no parameter was passed or when the parameter is of another type, because of the
    /// `as` cast in OnInit; OnInit then falls back to the first tab.
    /// </summary>
    private UIXuanShangScreenParameter m_Param;

    /// <summary>
    /// The three sub-screens stay null until SetMode first selects their tab. After that the same
    /// instance is reused, so each sub-screen is created at most once per screen instance.
    /// </summary>
    UIXuanShangGuangChangScreen shangGuangChangScreen;
    UIXuanShangMyScreen shangMyScreen;
    UIXuanShangLogScreen shangLogScreen;

    public UIXuanShangScreen(ScreenParameter parameter) : base("UIXuanShang", parameter)
    {
    }

    /// <summary>
    /// The base call runs first. After that, ctrl must be a UIXuanShangCtrl: otherwise m_Ctrl is
    /// null and the first index access in OnHuanPi throws.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIXuanShangCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns sprites purely by position, so huanPi.images must hold at least 85 entries (indices
    /// 0 to 84), and each index must match the slot the prefab expects. Each line resolves a bundle
    /// name through GetABName and loads the named sprite from that bundle. Inserting or removing a
    /// slot in the prefab shifts every later index here.
    /// </summary>
    private void OnHuanPi()
    {
        // This bundle key, "uispr_reward " with its trailing space, is the same string that
        // OnClose passes to RecycleUIAssetBundle. Sprites from the other bundle keys used below
        // are not recycled by this screen.
        m_Ctrl.huanPi.images[00].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_xuanshang_dikuang");
        m_Ctrl.huanPi.images[01].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[02].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo");
        m_Ctrl.huanPi.images[03].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo2");
        m_Ctrl.huanPi.images[04].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo");
        m_Ctrl.huanPi.images[05].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo2");
        m_Ctrl.huanPi.images[06].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo");
        m_Ctrl.huanPi.images[07].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo2");
        m_Ctrl.huanPi.images[08].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_zuzhan_changtiao");

        // From slot 9 to slot 18, two sprite names alternate; slots 9 and 14 take a third name
        // instead.
        m_Ctrl.huanPi.images[09].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_62");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_62");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");

        // Slots 19 to 22 use the same four sprites, in the same order, as slots 52 to 55 and 74 to
        // 77. These repeated groups must be kept in step if a sprite changes.
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_kuang2");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_beibao-wuping");

        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou23");

        // Slots 26 to 38 form pairs of the same two sprites, and after the second, third, fourth
        // and fifth pairs comes one single sprite from uispr_public.
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");

        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");

        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "denar");

        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");

        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");

        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");

        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "gold");

        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");

        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "lockDenar");

        // Slots 40 to 46 mix uispr_public and uispr_public_big sprites. Like every slot here, each
        // index takes exactly one assignment.
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_1");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");

        // Slots 47 to 50 are two identical pairs, the same pattern that slots 69 to 72 repeat
        // further down.
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu3");

        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu3");

        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_zuzhan_changtiao");

        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_kuang2");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_beibao-wuping");

        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_130");

        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_130");

        // From this point the slots mostly reuse sprite names already assigned above. The index is
        // the only thing that tells these entries apart.
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");

        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[61].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou23");

        m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");

        m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_1");
        m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");

        m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu");
        m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu3");

        m_Ctrl.huanPi.images[71].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu");
        m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu3");

        m_Ctrl.huanPi.images[73].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_zuzhan_changtiao");

        m_Ctrl.huanPi.images[74].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_kuang2");
        m_Ctrl.huanPi.images[75].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[76].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[77].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_beibao-wuping");

        m_Ctrl.huanPi.images[78].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou23");

        m_Ctrl.huanPi.images[79].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[80].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[81].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[82].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");

        m_Ctrl.huanPi.images[83].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        // Index 84 is the highest slot that this method touches.
        m_Ctrl.huanPi.images[84].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_1");
    }

    /// <summary>
    /// Calls InitEvent before turning any toggle on, so the toggle listeners are already attached
    /// when the starting tab is set.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIXuanShangScreenParameter;
        InitEvent();
        // Selects the starting toggle from num: 0, 1 or 2 picks tog1, tog2 or tog3. For example,
        // num = 1 sets tog2.NewIsOn and leads to SetMode(1).
        if (m_Param != null)
        {
            switch (m_Param.num)
            {
                case 0:
                    m_Ctrl.tog1.NewIsOn = true;
                    break;
                case 1:
                    m_Ctrl.tog2.NewIsOn = true;
                    break;
                case 2:
                    m_Ctrl.tog3.NewIsOn = true;
                    break;
                // Any other num, for example 3 or -1, turns no toggle on here. Which tab appears
                // then depends on the toggles' existing state.
                default:
                    break;
            }
        }
        else
        {
            // A missing parameter, or one that is not a UIXuanShangScreenParameter, opens the
            // first tab.
            m_Ctrl.tog1.NewIsOn = true;
        }
    }

    /// <summary>
    /// Each registration here must have a matching removal. The sprotocol handler is removed in
    /// OnClose. The toggle listeners are not removed here, so calling InitEvent a second time would
    /// add duplicate listeners.
    /// </summary>
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // The handler stays registered for as long as the screen is open. Every GetTaskInfo
        // response that arrives in that time opens the publish screen, whatever sent the request.
        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);
        m_Ctrl.tog1.onValueChanged.AddListener((v) =>
        {
            // Only the toggle being switched on reacts. When another tab is chosen, the previous
            // toggle fires with false, and ignoring that avoids a second SetMode call.
            if (v)
            {
                SetMode(0);
            }
        });
        m_Ctrl.tog2.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(1);
            }
        });
        m_Ctrl.tog3.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(2);
            }
        });
    }

    /// <summary>
    /// 0：赏金广场，1：我的赏金，2：赏金记录
    /// </summary>
    /// <param name="tab"></param>
    private void SetMode(int tab)
    {
        switch (tab)
        {
            case 0:
                // Creates the sub-screen against guangChangCtrl on first use and keeps the
                // reference. FSXieYi is then called every time the tab is shown, not just on
                // creation.
                if (shangGuangChangScreen == null)
                {
                    shangGuangChangScreen = this.CreateSubScreen<UIXuanShangGuangChangScreen>(m_Ctrl.guangChangCtrl, null);
                }
                shangGuangChangScreen.FSXieYi();
                break;
            case 1:
                if (shangMyScreen == null)
                {
                    shangMyScreen = this.CreateSubScreen<UIXuanShangMyScreen>(m_Ctrl.shangMyCtrl, null);
                }
                // The second tab calls ShowMode every time it is selected, so its content is
                // refreshed on each visit.
                shangMyScreen.ShowMode();
                break;
            case 2:
                if (shangLogScreen == null)
                {
                    // The log sub-screen is only created here; SetMode calls nothing on it when
                    // the tab is shown again.
                    shangLogScreen = this.CreateSubScreen<UIXuanShangLogScreen>(m_Ctrl.ShangLogCtrl, null);
                }
                break;
        }
        // Exactly one container is active for tab 0, 1 or 2. For example, tab = 2 hides
        // guangChangCtrl and shangMyCtrl and shows ShangLogCtrl. Any other value hides all three.
        m_Ctrl.guangChangCtrl.SetActiveEx(tab == 0);
        m_Ctrl.shangMyCtrl.SetActiveEx(tab == 1);
        m_Ctrl.ShangLogCtrl.SetActiveEx(tab == 2);
    }

    /// <summary>
    /// Passes the response's wtList straight into a new UIFaBuXuanShangScreenParameter and opens
    /// UIFaBuXuanShangScreen with it. This screen stays open; it only adds the other one.
    /// </summary>
    private void OnGetTaskInfo(SprotoType.NewRoleWTask_GetTaskInfo.response response)
    {
        GameUIManager.Instance.OpenUI<UIFaBuXuanShangScreen>(new UIFaBuXuanShangScreenParameter(response.wtList), true);
    }

    /// <summary>
    /// Runs the base close first, then undoes what this screen set up.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        // Balances the registration in InitEvent. Without it, the delegate would keep this closed
        // instance reachable, and later responses would still open the publish screen.
        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);
        // Recycles only the bundle key used for most sprites in OnHuanPi. The uispr_public,
        // uispr_public_big and uispr_uibourse keys are left as they are here.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "));
    }
}
