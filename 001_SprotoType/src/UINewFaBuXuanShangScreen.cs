/*
 * Builds a list of selectable config entries and swaps between two sub-panels according to the
 * picked entry's taskType. OnLoadSuccessed keeps the control and assigns skin sprites; OnInit then
 * hides the template button, wires the close button, clones one button per WtaskMarketSet entry
 * and selects the first. OnClick is the single selection path: it lazily creates the sub-screen
 * for type 1 or the other one, passes the entry to the latter, toggles the two panels and moves
 * the highlight marker. The sub-screens and the ID-to-button map live as long as the screen.
 */
using System.Collections.Generic;
using UnityEngine.UI;

public class UINewFaBuXuanShangScreen : ScreenBase
{
    /// <summary>
    /// Set in OnLoadSuccessed; OnInit and every later step depend on it.
    /// </summary>
    private UINewFaBuXuanShangCtrl m_Ctrl;

    /// <summary>
    /// Last entry passed to OnClick.
    /// </summary>
    private Data.WtaskMarketSetDefine wtask;

    /// <summary>
    /// Created on first demand by OnClick and reused afterwards; null until then.
    /// </summary>
    private UINewFaBuXuanShangXSScreen faBuXuanShangXSScreen;
    private UINewFaBuXuanShangRWScreen faBuXuanShangRWScreen;

    /// <summary>
    /// Config list fetched when the screen object is built; one button is made per entry and entry
    /// 0 is selected at start.
    /// </summary>
    private List<Data.WtaskMarketSetDefine> wtasks = Common.m_Configs.WtaskMarketSet;

    /// <summary>
    /// Maps each entry's ID to its cloned button so OnClick can move the highlight; a repeated ID
    /// keeps only the last clone, leaving the earlier one shown but never highlighted.
    /// </summary>
    private Dictionary<long, Button> btnWtasks = new Dictionary<long, Button>();

    public UINewFaBuXuanShangScreen(ScreenParameter parameter) : base("UINewFaBuXuanShang", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UINewFaBuXuanShangCtrl;

        OnHuanPi();
    }

    #region 界面换皮

    /// <summary>
    /// Assigns a fixed sprite to each of images[0] through images[58], so huanPi must hold at least
    /// 59 images in this exact order. Each sprite is looked up by a logical bundle name, resolved
    /// through GetABName, plus a sprite name within that bundle.
    /// </summary>
    void OnHuanPi()
    {
        // The index, not the order of these lines, ties a sprite to its Image, so changing one
        // slot means editing the line with that index.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");

        // Slots 3 to 12 each take one entrust or public sprite; several names recur, e.g.
        // img_shangcheng-aoxian1 at slots 3, 6, 11 and 35.
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_meirixuanshang_kuang2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_gougou_dui");
        // Slots 13 to 30 and 40 to 57 receive the same sprite sequence from the same bundles: an
        // img_jiaoyisuo_xuanxiang and xuanxiang2 pair before each of denar, lockDenar, gold and
        // stone, followed by the same tail.
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "lockDenar");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "gold");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        // Slots 26 to 31 start and end with img_anse-TONGYONG, with two btn_mutou sprites
        // interleaved with cow_minussign and cow_plus.
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_anse-TONGYONG");
        // Slots 32 to 39 sit between the two repeated blocks: another xuanxiang pair, btn_6_big,
        // then five entrust sprites.
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "home_btn_normal2");
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_shangcheng-aoxian2");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_gougou_dui");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_renwu-zhixian");
        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "lockDenar");
        m_Ctrl.huanPi.images[46].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[48].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "gold");
        m_Ctrl.huanPi.images[49].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[50].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[51].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[52].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[53].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[54].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[55].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[56].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[57].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
        // Slot 58 takes btn_6_big where the first block's matching slot 31 took img_anse-TONGYONG,
        // the one place the two blocks differ.
        m_Ctrl.huanPi.images[58].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    #endregion

    protected override void OnInit()
    {
        base.OnInit();

        // The template stays hidden so only the clones made in InitScreen show; clones of a hidden
        // object start hidden too.
        m_Ctrl.btn.gameObject.SetActiveEx(false);

        InitEvent();
        InitScreen();

        // Must follow InitScreen: OnClick looks up btnWtasks by the entry's ID, and the map has no
        // keys until the buttons are built. This makes the first config entry the opening
        // selection.
        OnClick(wtasks[0]);
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
    }

    private void InitScreen()
    {
        // A null or empty list builds no buttons.
        if (wtasks != null && wtasks.Count > 0)
        {
            foreach (var _wtask in wtasks)
            {
                // Each clone becomes a child of m_Ctrl.trans, in config order.
                Button btn = UnityEngine.Object.Instantiate(m_Ctrl.btn, m_Ctrl.trans);
                // Child 0 is the selection marker that OnClick switches on for the picked entry;
                // every clone starts with it off.
                btn.transform.GetChild(0).SetActiveEx(false);
                // Label text comes from the entry's lanId through LanguageUtil.
                btn.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = LanguageUtil.GetLanguageMsgByID(_wtask.lanId);
                // Clears runtime listeners on the clone before adding the one for this entry.
                btn.onClick.RemoveAllListeners();
                // Local copy keeps each listener tied to its own entry.
                var wtask = _wtask;
                btn.onClick.AddListener(() =>
                {
                    OnClick(wtask);
                });
                // Clones copy the hidden state the template was given in OnInit, so each must be
                // shown explicitly.
                btn.gameObject.SetActiveEx(true);

                // Indexer assignment, so a repeated ID overwrites the earlier entry instead of
                // throwing.
                this.btnWtasks[_wtask.ID] = btn;
            }
        }
    }

    /// <summary>
    /// Called once from OnInit with entry 0 and again from each button; it is the only place where
    /// the panels and the highlight change.
    /// </summary>
    private void OnClick(Data.WtaskMarketSetDefine _wtask)
    {
        wtask = _wtask;

        // taskType 1 goes to the XS sub-screen; any other value takes the RW branch.
        if (_wtask.taskType == 1)
        {
            // Sub-screens are built only on first need and kept, so switching back and forth
            // reuses them.
            if (faBuXuanShangXSScreen == null)
            {
                faBuXuanShangXSScreen = CreateSubScreen<UINewFaBuXuanShangXSScreen>(m_Ctrl.shangXSCtrl);
            }
        }
        else
        {
            if (faBuXuanShangRWScreen == null)
            {
                faBuXuanShangRWScreen = CreateSubScreen<UINewFaBuXuanShangRWScreen>(m_Ctrl.shangRWCtrl);
            }
            // Runs on every RW selection, not only at creation, so the panel shows the entry just
            // picked.
            faBuXuanShangRWScreen.SetWtaskMarketSet(_wtask);
        }

        // Panels follow taskType exactly: 1 shows XS, 2 shows RW, and any other value hides both
        // while the RW screen still holds the entry set above. Picking a type 2 entry after a type
        // 1 entry hides the XS panel but keeps its sub-screen alive.
        m_Ctrl.shangXSCtrl.gameObject.SetActiveEx(_wtask.taskType == 1);
        m_Ctrl.shangRWCtrl.gameObject.SetActiveEx(_wtask.taskType == 2);

        // Clears every marker first so exactly one button ends highlighted: picking ID 7 after ID
        // 5 turns 5's marker off and 7's on.
        foreach (var kv in btnWtasks)
        {
            kv.Value.transform.GetChild(0).SetActiveEx(false);
        }

        btnWtasks[_wtask.ID].transform.GetChild(0).SetActiveEx(true);
    }
}
