/*
 * Runs a multi-seat card table screen through a fixed round of phases held in menType: sit down,
 * ready, bet, a draw to pick the first hand, continue, the main deal, a turn per seat to take an
 * extra card, and a prompt for the next round that loops back to ready. Button handlers and public
 * callbacks from the seat sub-screens (UISheLongMenPlayerScreen) move the state forward. Most
 * phases end when the shared counter numChaoZuo reaches the seat count. Each timed phase runs a
 * 15-step countdown in daojis, and when it runs out it acts for the local seat, longMenScreens[5].
 * Cards and coins move with DOTween tweens and with coroutines started on ctrl; their handles are
 * kept in fields so a phase can restart them and OnClose can stop them. While iSTest is true,
 * coroutines ready and bet for the other seats after random delays.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every member reads m_Ctrl, which is only assigned in OnLoadSuccessed, so no handler or callback
/// here works before the load has succeeded.
/// </summary>
public class UISheLongMenScreen : ScreenBase
{
    /// <summary>
    /// Typed view of the base ctrl. The cast gives null if the loaded ctrl is not a
    /// UISheLongMenCtrl, and every later m_Ctrl access would then throw.
    /// </summary>
    private UISheLongMenCtrl m_Ctrl;
    /// <summary>
    /// Current phase. Button handlers check it so a click only acts in its own phase, and timeout
    /// handlers check it so a step the player already took by clicking is not repeated.
    /// </summary>
    private ShenLongMenType menType;
    /// <summary>
    /// One sub-screen per seat, in the order of m_Ctrl.playerctrls. The local seat is reached both
    /// as position 5 in this list and as a screen whose Index is 5.
    /// </summary>
    private List<UISheLongMenPlayerScreen> longMenScreens = new List<UISheLongMenPlayerScreen>();
    /// <summary>
    /// Seats in the current deal, in turn order. OnSetPlayerSort fills it for the main deal,
    /// starting at the first-hand seat, while the first-hand draw fills it with every seat.
    /// OnChaoZuo walks it to pass the turn.
    /// </summary>
    private List<UISheLongMenPlayerScreen> longMenFaPaiScreens = new List<UISheLongMenPlayerScreen>();
    /// <summary>
    /// Coroutine handles are kept so each coroutine can be stopped before it is restarted and again
    /// in OnClose.
    /// </summary>
    Coroutine paiXuCoroutine;
    Coroutine faPaiCoroutine;
    Coroutine sheLongMenCoroutine;

    /// <summary>
    /// Seat whose first-hand card had the highest number. It is set only at the end of the
    /// first-hand deal, and OnSetPlayerSort reads its Index, so the main deal must not start before
    /// then.
    /// </summary>
    private UISheLongMenPlayerScreen xianPlayerScreen;
    /// <summary>
    /// Seat whose turn it is in the KanPai phase. OnGetPai only starts a draw for this seat.
    /// </summary>
    private UISheLongMenPlayerScreen chaozuoPlayerScreen;
  
    /// <summary>
    /// Shared by every phase. Each per-seat callback increments it and the phase moves on when it
    /// equals the seat count, so each path that completes a phase sets it back to 0 for the next
    /// one.
    /// </summary>
    private int numChaoZuo = 0;//操作次数

    /// <summary>
    /// Delayed call that makes every non-local seat continue 5 s after the first-hand result. It is
    /// stopped before it is rescheduled and in OnClose.
    /// </summary>
    private Scheduler XianshouJiXuSc;

    /// <summary>
    /// Countdown value shared by every timed phase. Each phase sets it to 15, and the phase's tick
    /// handler lowers it by one per call and divides it by 15f for the fill bar.
    /// </summary>
    public int daojis;

    /// <summary>
    /// While true, OnInit fills the room, ante and pot labels, and coroutines play the ready and
    /// bet steps for the other seats.
    /// </summary>
    private bool iSTest = true;

    public UISheLongMenScreen(ScreenParameter parameter) : base("UISheLongMen", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl has to be set before the reskin, because OnHuanPi reaches every image through it.
        m_Ctrl = ctrl as UISheLongMenCtrl;

        //换皮
        OnHuanPi();
    }

    /// <summary>
    /// Assigns a sprite to each slot of m_Ctrl.huanPi.images by fixed index, so the order of that
    /// list in the ctrl must match these indices. A list shorter than 182 entries throws at the
    /// first missing index. Sprites come from three bundles whose names GetABName resolves:
    /// uispr_gantry, uispr_poker and uispr_public.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_Table");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_fanghao_diban");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "slm_niubi_01");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_tishi");
        // Slots 4 through 30 repeat the same three poker sprites nine times: a back, a number and
        // a suit.
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number1-2");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_H");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number1-2");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_H");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number1-2");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_H");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number1-2");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_H");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number1-2");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_H");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number1-2");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_H");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number1-2");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_H");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number1-2");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_H");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number1-2");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_H");

        // Slots 31 to 142 form seven blocks of 16. The blocks that start at 31, 47 and 63 use
        // juesekuang2 and put the two countdown sprites after cow_niubi1. The blocks at 79, 95,
        // 111 and 127 use juesekuang1 and put the countdown pair before the number background.
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_juesekuang2");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_shuzi_di");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_Currencybox");
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_xianshou");
        m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_anse");
        m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_huise");
        m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_lvse");
        m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_zise");
        m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b+");
        m_Ctrl.huanPi.images[46].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_meizhong");

        m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_juesekuang2");
        m_Ctrl.huanPi.images[48].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[49].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[50].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[51].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_shuzi_di");
        m_Ctrl.huanPi.images[52].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_Currencybox");
        m_Ctrl.huanPi.images[53].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[54].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[55].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[56].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_xianshou");
        m_Ctrl.huanPi.images[57].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_anse");
        m_Ctrl.huanPi.images[58].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_huise");
        m_Ctrl.huanPi.images[59].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_lvse");
        m_Ctrl.huanPi.images[60].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_zise");
        m_Ctrl.huanPi.images[61].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b+");
        m_Ctrl.huanPi.images[62].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_meizhong");

        m_Ctrl.huanPi.images[63].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_juesekuang2");
        m_Ctrl.huanPi.images[64].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[65].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[66].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[67].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_shuzi_di");
        m_Ctrl.huanPi.images[68].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_Currencybox");
        m_Ctrl.huanPi.images[69].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[70].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[71].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[72].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_xianshou");
        m_Ctrl.huanPi.images[73].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_anse");
        m_Ctrl.huanPi.images[74].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_huise");
        m_Ctrl.huanPi.images[75].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_lvse");
        m_Ctrl.huanPi.images[76].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_zise");
        m_Ctrl.huanPi.images[77].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b+");
        m_Ctrl.huanPi.images[78].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_meizhong");

        m_Ctrl.huanPi.images[79].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_juesekuang1");
        m_Ctrl.huanPi.images[80].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[81].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[82].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[83].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[84].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[85].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_shuzi_di");
        m_Ctrl.huanPi.images[86].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_Currencybox");
        m_Ctrl.huanPi.images[87].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[88].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_xianshou");
        m_Ctrl.huanPi.images[89].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_anse");
        m_Ctrl.huanPi.images[90].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_huise");
        m_Ctrl.huanPi.images[91].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_lvse");
        m_Ctrl.huanPi.images[92].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_zise");
        m_Ctrl.huanPi.images[93].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b+");
        m_Ctrl.huanPi.images[94].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_meizhong");

        m_Ctrl.huanPi.images[95].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_juesekuang1");
        m_Ctrl.huanPi.images[96].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[97].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[98].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[99].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[100].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[101].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_shuzi_di");
        m_Ctrl.huanPi.images[102].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_Currencybox");
        m_Ctrl.huanPi.images[103].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[104].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_xianshou");
        m_Ctrl.huanPi.images[105].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_anse");
        m_Ctrl.huanPi.images[106].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_huise");
        m_Ctrl.huanPi.images[107].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_lvse");
        m_Ctrl.huanPi.images[108].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_zise");
        m_Ctrl.huanPi.images[109].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b+");
        m_Ctrl.huanPi.images[110].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_meizhong");

        m_Ctrl.huanPi.images[111].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_juesekuang1");
        m_Ctrl.huanPi.images[112].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[113].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[114].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[115].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[116].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[117].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_shuzi_di");
        m_Ctrl.huanPi.images[118].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_Currencybox");
        m_Ctrl.huanPi.images[119].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[120].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_xianshou");
        m_Ctrl.huanPi.images[121].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_anse");
        m_Ctrl.huanPi.images[122].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_huise");
        m_Ctrl.huanPi.images[123].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_lvse");
        m_Ctrl.huanPi.images[124].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_zise");
        m_Ctrl.huanPi.images[125].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b+");
        m_Ctrl.huanPi.images[126].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_meizhong");

        m_Ctrl.huanPi.images[127].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_juesekuang1");
        m_Ctrl.huanPi.images[128].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[129].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[130].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[131].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[132].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi9");
        m_Ctrl.huanPi.images[133].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_shuzi_di");
        m_Ctrl.huanPi.images[134].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_Currencybox");
        m_Ctrl.huanPi.images[135].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[136].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_xianshou");
        m_Ctrl.huanPi.images[137].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_anse");
        m_Ctrl.huanPi.images[138].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_huise");
        m_Ctrl.huanPi.images[139].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_lvse");
        m_Ctrl.huanPi.images[140].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_zise");
        m_Ctrl.huanPi.images[141].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b+");
        m_Ctrl.huanPi.images[142].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_meizhong");

        // The block from 143 starts like the earlier ones. From slot 155 it adds two poker triples
        // that use number2-1 and YS_X, digit sprites in slots 161 to 167, and button sprites up to
        // slot 181.
        m_Ctrl.huanPi.images[143].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_juesekuang2");
        m_Ctrl.huanPi.images[144].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[145].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[146].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[147].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_shuzi_di");
        m_Ctrl.huanPi.images[148].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_Currencybox");
        m_Ctrl.huanPi.images[149].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[150].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_xianshou");
        m_Ctrl.huanPi.images[151].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_anse");
        m_Ctrl.huanPi.images[152].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_huise");
        m_Ctrl.huanPi.images[153].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_huise");
        m_Ctrl.huanPi.images[154].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_bianqian_zise");
        m_Ctrl.huanPi.images[155].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[156].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number2-1");
        m_Ctrl.huanPi.images[157].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_X");
        m_Ctrl.huanPi.images[158].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        m_Ctrl.huanPi.images[159].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number2-1");
        m_Ctrl.huanPi.images[160].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_X");
        m_Ctrl.huanPi.images[161].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b+");
        m_Ctrl.huanPi.images[162].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b1");
        m_Ctrl.huanPi.images[163].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b0");
        m_Ctrl.huanPi.images[164].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b0");
        m_Ctrl.huanPi.images[165].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b0");
        m_Ctrl.huanPi.images[166].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b0");
        m_Ctrl.huanPi.images[167].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_b0");
        m_Ctrl.huanPi.images[168].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_meizhong");
        m_Ctrl.huanPi.images[169].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
        m_Ctrl.huanPi.images[170].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
        m_Ctrl.huanPi.images[171].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
        m_Ctrl.huanPi.images[172].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
        m_Ctrl.huanPi.images[173].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[174].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[175].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");

        m_Ctrl.huanPi.images[176].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "btn-93");
        m_Ctrl.huanPi.images[177].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "btn_134");
        m_Ctrl.huanPi.images[178].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[179].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_xianshou");
        m_Ctrl.huanPi.images[180].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_circular1");
        m_Ctrl.huanPi.images[181].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_circular2");

    }

    protected override void OnInit()
    {
        // Base setup runs first. InitScreen then creates the seat sub-screens that the handlers
        // and the server reply index into, and OnZhuoXia leaves only the sit-down button active.
        base.OnInit();

        InitEvent();
        InitScreen();

        OnZhuoXia();

        // In test mode the labels show room 1, the ante di and the starting pot of 1000.
        // SetJiangChiHuoBi picks slm_niubi_03 for that pot, since 1000 is above 500 and at most
        // 10000.
        if (iSTest)
        {
            m_Ctrl.txtFanghao.text = "1";
            m_Ctrl.txtKanPai.text = di.ToString();
            m_Ctrl.txtJiangchi.text = ZhongZhu.ToString();
            SetJiangChiHuoBi();
        }

    }

    private void InitScreen()
    {
        // Both the list and the existing sub-screens are cleared before the seats are rebuilt, so
        // a repeated call does not double the seats.
        longMenScreens.Clear();
        ClearSubScreens<UISheLongMenPlayerScreen>();
        foreach (UISheLongMenPlayer playerctrl in m_Ctrl.playerctrls)
        {
            UISheLongMenPlayerScreen playerScreen = CreateSubScreen<UISheLongMenPlayerScreen>(playerctrl, null);
            longMenScreens.Add(playerScreen);
        }
        // Every seat except position 5 gets placeholder data: 999999 as the second argument, a
        // random head id and a random name. Unity's integer Random.Range leaves out its upper
        // bound, so the head id is 1 to 12. Seat 5 is filled by OnGetNewFriendRoleInfo when the
        // server replies.
        int index = 0;
        foreach (UISheLongMenPlayer playerctrl in m_Ctrl.playerctrls)
        {
            if (index != 5)
            {
                longMenScreens[index].Updata(index, 999999, Random.Range(1, 13), StringUtil.RandomName());
            }
            index++;
        }
    }

    private void InitEvent()
    {
        // Wires the close button, the role-info reply and every game button. Most handlers check
        // menType first, so a click outside its phase does nothing. btnJixu and btnNext have no
        // such check and act whenever they are visible.
        RegisterScreenClose(m_Ctrl.btnClose);

        // OnClose removes this handler. Both calls must name the same method so that the
        // unregister matches.
        EventManager.RegSprotoEvent<SprotoType.NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);

        // Sit down: the request for the logged-in role's info goes out first, and its reply later
        // fills seat 5's name and head. The state moves to the ready phase at once and does not
        // wait for that reply.
        m_Ctrl.btnZuoXia.onClick.AddListener(delegate
        {
            if (menType == ShenLongMenType.ZuoXia)
            {
                menType = ShenLongMenType.ZhunBei;
                ClientSendProtocolMsg.SendGetNewFriendRoleInfo(Role.curLoginRid);

                OnZhunBei();
            }
        });

        // Ready: marks only the local seat and moves menType to XiaZhu at once, while other seats
        // may still be getting ready. Betting itself starts only when OnPlayerZunBei has counted
        // every seat. The early state change also makes the ready timeout return without readying
        // the seat a second time.
        m_Ctrl.btnZhunBei.onClick.AddListener(delegate
        {
            if (menType == ShenLongMenType.ZhunBei)
            {
                menType = ShenLongMenType.XiaZhu;
                longMenScreens[5].OnZhunBei(true);
                m_Ctrl.btnZhunBei.SetActiveEx(false);
            }
        });

        // Bet: opens the chip picker with the local seat's funds, the ante di and this screen.
        // When an amount is chosen, the callback hides the button, moves to XianShou and places
        // the bet through the seat's OnTouZhu. Setting the state first stops the bet timeout from
        // betting again.
        m_Ctrl.btnXiaZhu.onClick.AddListener(delegate
        {
            if (menType == ShenLongMenType.XiaZhu)
            {
                ///显示下注筹码
                SingletonMono<GameUIManager>.Instance.OpenUI<UISheLongMenDiZhuScreen>(new UISheLongMenDiZhuScreenParameter(_num =>
                {
                    m_Ctrl.btnXiaZhu.SetActiveEx(false);
                    menType = ShenLongMenType.XianShou;
                    longMenScreens[5].OnTouZhu(_num);
                }, longMenScreens[5].Myhuobi, di, this), true);
            }
        });

        // Continue after the first-hand result. JiXuSc is not stopped here; it is stopped once
        // OnXianShouJiXu(int) has counted every seat.
        m_Ctrl.btnJixu.onClick.AddListener(delegate
        {
            m_Ctrl.btnJixu.SetActiveEx(false);

            longMenScreens[5].OnJixu();
        });

        // Pass, only during KanPai: stops the look countdown, hides the timer and both choices,
        // reports a pass for seat 5 and hands the turn on with OnChaoZuo(5). These are the same
        // steps the look timeout takes.
        m_Ctrl.btnBuYao.onClick.AddListener(delegate
        {
            if (menType == ShenLongMenType.KanPai)
            {
                if (kanpaiSc != null)
                {
                    kanpaiSc.StopScheduler();
                }

                m_Ctrl.imgJishi.transform.parent.SetActiveEx(false);

                m_Ctrl.btnBuYao.SetActiveEx(false);
                m_Ctrl.btnKanPai.SetActiveEx(false);

                ///不用看
                longMenScreens[5].OnMeCaoZuo(false, 0);

                OnChaoZuo(5);
            }
        });

        // Look: opens the look dialog with the local seat's bet, a 1 and its funds. The countdown
        // and choice buttons are cleared only when the dialog returns a positive amount. On zero
        // or less nothing changes and the countdown keeps running. Unlike the pass path, this
        // handler does not call OnChaoZuo.
        m_Ctrl.btnKanPai.onClick.AddListener(delegate
        {
            if (menType == ShenLongMenType.KanPai)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UISheLongMenKanPaiScreen>(new UISheLongMenKanPaiScreenParameter(longMenScreens[5].XiaZhu, 1, longMenScreens[5].Myhuobi, _num =>
                {
                    if (_num > 0)
                    {
                        if (kanpaiSc != null)
                        {
                            kanpaiSc.StopScheduler();
                        }

                        m_Ctrl.imgJishi.transform.parent.SetActiveEx(false);

                        m_Ctrl.btnBuYao.SetActiveEx(false);
                        m_Ctrl.btnKanPai.SetActiveEx(false);
                        longMenScreens[5].OnMeCaoZuo(true, _num);
                    }
                }, this), true);
            }
        });

        // Next round: stops the next-round countdown, resets each seat with OnKaiShi and goes back
        // into the ready phase. These are the same steps the countdown takes when it reaches zero.
        m_Ctrl.btnNext.onClick.AddListener(delegate
        {
            if (XiaYiJuSc != null)
            {
                XiaYiJuSc.StopScheduler();
            }

            foreach (UISheLongMenPlayerScreen playerScreen in longMenScreens)
            {
                playerScreen.OnKaiShi();
            }

            OnZhunBei();
        });
    }

    private void OnZhuoXia()
    {
        // Sit-down state: shows the prompt and the sit button and hides every other control,
        // including both card rows and the timer, so nothing else can be clicked when the screen
        // opens.
        menType = ShenLongMenType.ZuoXia;

        m_Ctrl.txtTishi.SetActiveEx(true);
        m_Ctrl.imgTishi.SetActiveEx(true);

        m_Ctrl.btnZuoXia.SetActiveEx(true);

        m_Ctrl.btnZhunBei.SetActiveEx(false);
        m_Ctrl.btnXiaZhu.SetActiveEx(false);
        m_Ctrl.paiXu.SetActiveEx(false);
        m_Ctrl.pai.SetActiveEx(false);

        m_Ctrl.btnBuYao.SetActiveEx(false);
        m_Ctrl.btnKanPai.SetActiveEx(false);
        m_Ctrl.btnJixu.SetActiveEx(false);

        m_Ctrl.btnNext.SetActiveEx(false);

        m_Ctrl.imgXian.SetActiveEx(false);
        m_Ctrl.imgJishi.transform.parent.SetActiveEx(false);
    }

    private void OnZhunBei()
    {
        // Ready phase. It is also where each new round starts, from btnNext and from the
        // next-round timeout. It shows the ready button and the timer and restarts the ready
        // countdown.
        menType = ShenLongMenType.ZhunBei;

        m_Ctrl.txtTishi.SetActiveEx(false);
        m_Ctrl.imgTishi.SetActiveEx(true);

        m_Ctrl.btnZuoXia.SetActiveEx(false);

        m_Ctrl.btnXiaZhu.SetActiveEx(false);
        m_Ctrl.paiXu.SetActiveEx(false);
        m_Ctrl.btnZhunBei.SetActiveEx(true);
        m_Ctrl.pai.SetActiveEx(false);

        m_Ctrl.btnBuYao.SetActiveEx(false);
        m_Ctrl.btnKanPai.SetActiveEx(false);
        m_Ctrl.btnJixu.SetActiveEx(false);

        m_Ctrl.btnNext.SetActiveEx(false);

        m_Ctrl.imgXian.SetActiveEx(false);
        m_Ctrl.imgJishi.transform.parent.SetActiveEx(true);

        // The previous test coroutine is stopped first so that a later round does not run two
        // ready sequences over the same seats.
        if (iSTest)
        {
            if (testZunBeiCt != null)
            {
                ctrl.StopCoroutine(testZunBeiCt);
            }

            testZunBeiCt = ctrl.StartCoroutine(OnTestNPCZunBei());
        }

        if (zunbeiSc != null)
        {
            zunbeiSc.StopScheduler();
        }

        // The count starts at 15 and the divisor is 15f, so the first tick shows 14 with a fill of
        // 14/15, about 0.93. The fifteenth tick reaches 0 and ends the phase. Any older ready
        // scheduler is stopped above so only one lowers daojis.
        daojis = 15;
        m_Ctrl.imgJishi.fillAmount = 1;
        m_Ctrl.txtJishi.text = daojis.ToString();
        zunbeiSc = Scheduler.Get(ctrl, -1, 1, OnZunBeiDaoJiShi).StartScheduler();
    }
    /// <summary>
    /// One scheduler per timed phase. Each is stopped before it is replaced and in OnClose, so
    /// ticks from an old countdown do not keep lowering daojis.
    /// </summary>
    Scheduler zunbeiSc;
    Scheduler xiazhuSc;
    Scheduler kanpaiSc;
    Scheduler JiXuSc;

    Scheduler XiaYiJuSc;

    /// <summary>
    /// Handles for the test-mode coroutines. They are restarted at each ready and bet phase and
    /// stopped in OnClose.
    /// </summary>
    Coroutine testZunBeiCt, testDaDiCt;
    /// <summary>
    /// Readies each seat other than the local one and any screen whose Index is -1, one after
    /// another. The wait of 0.1 to 3 s comes after every seat, skipped ones included, so a full
    /// pass takes up to about 3 s per seat.
    /// </summary>
    IEnumerator OnTestNPCZunBei()
    {
        for (int i = 0; i < longMenScreens.Count; i++)
        {
            if (longMenScreens[i].Index != 5 && longMenScreens[i].Index != -1)
            {
                longMenScreens[i].OnZhunBei(true);
            }

            yield return new WaitForSeconds(Random.Range(0.1f, 3));
        }
    }

    private void OnZunBeiDaoJiShi()
    {
        daojis--;
        m_Ctrl.txtJishi.text = daojis.ToString();
        m_Ctrl.imgJishi.fillAmount = daojis / 15f;
        // Using <= 0 instead of == 0 still ends the phase if daojis steps past zero. On timeout
        // the local seat is readied as if its button were pressed, unless the button already
        // moved the state on.
        if (daojis <= 0)
        {
            if (zunbeiSc != null)
            {
                zunbeiSc.StopScheduler();
            }
            if (menType != ShenLongMenType.ZhunBei) return;

            menType = ShenLongMenType.XiaZhu;
            longMenScreens[5].OnZhunBei(true);
            m_Ctrl.btnZhunBei.SetActiveEx(false);
        }
    }

    /// <summary>
    /// Called once per seat that becomes ready. When the count reaches the number of seat screens,
    /// the counter is reset and betting starts; with six screens, the sixth call starts it. The
    /// ready timeout only readies seat 5, so a seat that never reports keeps the table in the ready
    /// phase.
    /// </summary>
    public void OnPlayerZunBei()
    {
        numChaoZuo++;
        if (numChaoZuo == longMenScreens.Count)
        {
            numChaoZuo = 0;

            OnXiaZhu();
        }
    }

    private void OnXiaZhu()
    {
        // The ready countdown is stopped here in case the last seat readied before it ran out.
        if (zunbeiSc != null)
        {
            zunbeiSc.StopScheduler();
        }

        // Betting phase: only the bet button and the timer are shown. A fresh 15-step bet
        // countdown starts, along with the test bet coroutine in test mode.
        menType = ShenLongMenType.XiaZhu;

        m_Ctrl.txtTishi.SetActiveEx(false);
        m_Ctrl.imgTishi.SetActiveEx(false);

        m_Ctrl.btnZuoXia.SetActiveEx(false);

        m_Ctrl.btnXiaZhu.SetActiveEx(true);
        m_Ctrl.paiXu.SetActiveEx(false);
        m_Ctrl.btnZhunBei.SetActiveEx(false);
        m_Ctrl.pai.SetActiveEx(false);

        m_Ctrl.btnBuYao.SetActiveEx(false);
        m_Ctrl.btnKanPai.SetActiveEx(false);
        m_Ctrl.btnJixu.SetActiveEx(false);

        m_Ctrl.btnNext.SetActiveEx(false);

        m_Ctrl.imgXian.SetActiveEx(false);
        m_Ctrl.imgJishi.transform.parent.SetActiveEx(true);

        if (iSTest)
        {
            if (testDaDiCt != null)
            {
                ctrl.StopCoroutine(testDaDiCt);
            }

            testDaDiCt = ctrl.StartCoroutine(OnTestNPCDaDi());
        }

        if (xiazhuSc != null)
        {
            xiazhuSc.StopScheduler();
        }

        daojis = 15;
        m_Ctrl.imgJishi.fillAmount = 1;
        m_Ctrl.txtJishi.text = daojis.ToString();
        xiazhuSc = Scheduler.Get(ctrl, -1, 1, OnXiaZhuJiShi).StartScheduler();
    }
    /// <summary>
    /// Bets the ante di for each non-local seat whose Index is not -1. It waits 0.1 to 3 s after
    /// every seat, whether skipped or not.
    /// </summary>
    IEnumerator OnTestNPCDaDi()
    {
        for (int i = 0; i < longMenScreens.Count; i++)
        {
            if (longMenScreens[i].Index != 5 && longMenScreens[i].Index != -1)
            {
                longMenScreens[i].OnTouZhu(di);
            }

            yield return new WaitForSeconds(Random.Range(0.1f, 3));
        }
    }

    /// <summary>
    /// Tick for the bet countdown. On timeout the local seat bets the ante di, the same amount the
    /// test seats bet.
    /// </summary>
    private void OnXiaZhuJiShi()
    {
        daojis--;
        m_Ctrl.txtJishi.text = daojis.ToString();
        m_Ctrl.imgJishi.fillAmount = daojis / 15f;
        if (daojis <= 0)
        {
            if (xiazhuSc != null)
            {
                xiazhuSc.StopScheduler();
            }

            // A local seat that has bet already moved the state on to XianShou. The state is set
            // before OnTouZhu runs, so a second betting path finds it moved on.
            if (menType != ShenLongMenType.XiaZhu) return;
            menType = ShenLongMenType.XianShou;
            longMenScreens[5].OnTouZhu(di);
        }
    }

    /// <summary>
    /// Called once per seat that bets. The amount is added to the pot with a coin animation from
    /// that seat, then the bet is counted, and the last seat's bet starts the first-hand draw.
    /// Example: a pot of 1000 and six seats each betting a di of 100 gives a pot of 1600 when
    /// OnXianshou runs.
    /// </summary>
    public void OnPlayerTouzhu(int _num, int index)
    {
        SetZongZhu(_num, index);

        numChaoZuo++;
        if (numChaoZuo == longMenScreens.Count)
        {
            numChaoZuo = 0;

            OnXianshou();
        }
    }
    
    private void OnXianshou()
    {
        // The bet countdown is stopped in case every seat bet before it ran out.
        if (xiazhuSc != null)
        {
            xiazhuSc.StopScheduler();
        }

        // First-hand draw: the betting and choice controls and the timer are hidden, and the row
        // of face-down cards in paiXu is shown for the spread.
        menType = ShenLongMenType.XianShou;


        m_Ctrl.txtTishi.SetActiveEx(false);
        m_Ctrl.imgTishi.SetActiveEx(false);

        m_Ctrl.btnZuoXia.SetActiveEx(false);

        m_Ctrl.btnXiaZhu.SetActiveEx(false);
        m_Ctrl.btnBuYao.SetActiveEx(false);
        m_Ctrl.btnKanPai.SetActiveEx(false);
        m_Ctrl.btnJixu.SetActiveEx(false);

        m_Ctrl.imgXian.SetActiveEx(false);
        m_Ctrl.imgJishi.transform.parent.SetActiveEx(false);

        // Each card in the row goes back to the centre so the spread tween always starts from one
        // point.
        for (int i = 0; i < m_Ctrl.paiXu.transform.childCount; i++)
        {
            m_Ctrl.paiXu.transform.GetChild(i).localPosition = Vector3.zero;
        }

        m_Ctrl.paiXu.SetActiveEx(true);
        m_Ctrl.btnZhunBei.SetActiveEx(false);
        m_Ctrl.pai.SetActiveEx(false);

        // Reset again because OnPlayerFanPai counts flips from zero in this phase.
        numChaoZuo = 0;

        OnZhankai();
    }

    private void OnXianShouJiXu()
    {
        // Continue phase after the first-hand result: shows the continue button and the timer and
        // starts a 15-step countdown. At zero the local seat continues as if its button had been
        // pressed.
        menType = ShenLongMenType.JiXu;
        m_Ctrl.imgJishi.transform.parent.SetActiveEx(true);
        m_Ctrl.btnJixu.SetActiveEx(true);
        if (JiXuSc != null)
        {
            JiXuSc.StopScheduler();
        }

        daojis = 15;
        m_Ctrl.imgJishi.fillAmount = 1;
        m_Ctrl.txtJishi.text = daojis.ToString();
        JiXuSc = Scheduler.Get(ctrl, -1, 1, OnXianShouJiXuDaoJiShi).StartScheduler();
    }

    private void OnXianShouJiXuDaoJiShi()
    {
        daojis--;
        m_Ctrl.txtJishi.text = daojis.ToString();
        m_Ctrl.imgJishi.fillAmount = daojis / 15f;
        if (daojis <= 0)
        {
            if (JiXuSc != null)
            {
                JiXuSc.StopScheduler();
            }

            m_Ctrl.btnJixu.SetActiveEx(false);
            longMenScreens[5].OnJixu();
        }
    }
    /// <summary>
    /// Main deal: clears each seat's cards, fixes the turn order from the first-hand seat, tops up
    /// the deck if it is short and deals two cards to each seat in that order.
    /// </summary>
    private void OnFaPai()
    {
        menType = ShenLongMenType.FaPai;

        m_Ctrl.pai.SetActiveEx(true);
        m_Ctrl.paiXu.SetActiveEx(false);

        foreach (UISheLongMenPlayerScreen playerScreen in longMenScreens)
        {
            playerScreen.DelPai();
        }

        OnSetPlayerSort();


        // Any deal still running is stopped before the new one starts, so two coroutines never
        // draw from DiPai at once.
        if (faPaiCoroutine != null)
        {
            ctrl.StopCoroutine(faPaiCoroutine);
        }

        // The threshold is three cards per dealt seat: the two dealt now plus one each that
        // OnSheLongMen may take during the turns. Example: with five seats DiPai needs at least 15
        // cards, otherwise it is emptied and refilled from StringUtil.pais.
        if (DiPai.Count < longMenFaPaiScreens.Count * 3)
        {
            DiPai.Clear();
            DiPai.AddRange(StringUtil.pais);
        }
        faPaiCoroutine = ctrl.StartCoroutine(OnFaPai(DiPai, 2));
    }

    /// <summary>
    /// Builds the deal order by seat Index: first each active seat whose Index is at or above the
    /// first-hand seat's, then those below it, each group in list order. Seats whose player test is
    /// false are left out. Example: with the list ordered by Index, the first-hand seat at Index 3
    /// and seats 0 to 5 active, the order is 3, 4, 5, 0, 1, 2.
    /// </summary>
    private void OnSetPlayerSort()
    {
        longMenFaPaiScreens.Clear();
        foreach (UISheLongMenPlayerScreen playerScreen in longMenScreens)
        {
            if (playerScreen.Index >= xianPlayerScreen.Index && playerScreen.player)
            {
                longMenFaPaiScreens.Add(playerScreen);
            }
        }
        foreach (UISheLongMenPlayerScreen playerScreen in longMenScreens)
        {
            if (playerScreen.Index < xianPlayerScreen.Index && playerScreen.player)
            {
                longMenFaPaiScreens.Add(playerScreen);
            }
        }
    }

    private void OnZhankai()
    {
        // Spreads the cards across the paiXu width minus 89.7, centred on zero, in steps of a
        // seventh of that span, so with eight cards the first and last sit at the two ends.
        // Example: a width of 789.7 gives a span of 700, a start at -350 and steps of 100, so the
        // cards sit at -350, -250 and on up to 350.
        float width = m_Ctrl.paiXu.GetComponent<RectTransform>().sizeDelta.x - 89.7f;
        float starx = (-(width) / 2);
        float size = width / 7;
        for (int i = 0; i < m_Ctrl.paiXu.transform.childCount; i++)
        {
            m_Ctrl.paiXu.transform.GetChild(i).DOLocalMoveX(starx + (size * i), 0.5f);
        }

        // The reveal coroutine is restarted so that an earlier reveal cannot run its flips and its
        // deal a second time.
        if (paiXuCoroutine != null)
        {
            ctrl.StopCoroutine(paiXuCoroutine);
        }
        paiXuCoroutine = ctrl.StartCoroutine(OpenPaiXuPai());
    }

    /// <summary>
    /// Timed reveal, then the first-hand deal. It waits for the 0.5 s spread to finish, then flips
    /// each card by squeezing its X scale to 0, swaps in the face while the card is edge-on and
    /// opens it back to 0.65. The faces show for 2 s and flip back to card backs the same way. The
    /// cards then gather at x 0, and one card is dealt to every seat. Each wait is at least as long
    /// as the tween before it, so every sprite swap happens edge-on.
    /// </summary>
    private IEnumerator OpenPaiXuPai()
    {
        yield return new WaitForSeconds(0.8f);
        for (int i = 0; i < m_Ctrl.paiXu.transform.childCount; i++)
        {
            m_Ctrl.paiXu.transform.GetChild(i).DOScaleX(0, 0.5f);
        }

        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < m_Ctrl.paiXu.transform.childCount; i++)
        {
            // Card i shows number 3 + i of the d suit, so eight cards show 3 through 10, the same
            // cards as the list dealt below.
            m_Ctrl.paiXu.transform.GetChild(i).GetChild(0).GetComponent<Image>().sprite = UITool.GetPaiNum("d", (3 + i).ToString());
            m_Ctrl.paiXu.transform.GetChild(i).GetChild(0).SetActiveEx(true);
            m_Ctrl.paiXu.transform.GetChild(i).GetChild(1).GetComponent<Image>().sprite = UITool.GetPaiHua("d");
            m_Ctrl.paiXu.transform.GetChild(i).GetChild(1).SetActiveEx(true);
            m_Ctrl.paiXu.transform.GetChild(i).GetComponent<Image>().sprite = UITool.GetPaiDi((3 + i).ToString());
        }
        for (int i = 0; i < m_Ctrl.paiXu.transform.childCount; i++)
        {
            m_Ctrl.paiXu.transform.GetChild(i).DOScaleX(0.65f, 0.5f);
        }

        yield return new WaitForSeconds(2f);
        for (int i = 0; i < m_Ctrl.paiXu.transform.childCount; i++)
        {
            m_Ctrl.paiXu.transform.GetChild(i).DOScaleX(0, 0.5f);
        }

        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < m_Ctrl.paiXu.transform.childCount; i++)
        {
            m_Ctrl.paiXu.transform.GetChild(i).GetChild(0).SetActiveEx(false);
            m_Ctrl.paiXu.transform.GetChild(i).GetChild(1).SetActiveEx(false);
            m_Ctrl.paiXu.transform.GetChild(i).GetComponent<Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_bei");
        }
        for (int i = 0; i < m_Ctrl.paiXu.transform.childCount; i++)
        {
            m_Ctrl.paiXu.transform.GetChild(i).DOScaleX(0.65f, 0.5f);
        }

        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < m_Ctrl.paiXu.transform.childCount; i++)
        {
            m_Ctrl.paiXu.transform.GetChild(i).DOLocalMoveX(0, 0.5f);
        }
        yield return new WaitForSeconds(0.5f);

        // The faPai handle is reused for this deal, so an earlier deal still running is stopped
        // first.
        if (faPaiCoroutine != null)
        {
            ctrl.StopCoroutine(faPaiCoroutine);
        }

        // The first-hand deal goes to every seat screen, not only the active seats that
        // OnSetPlayerSort picks later.
        longMenFaPaiScreens.Clear();
        longMenFaPaiScreens.AddRange(longMenScreens);
        
        // A fresh eight-card list, d-3 to d-10, is used here instead of DiPai, so the main deck
        // loses nothing to this draw. No two seats can get the same number, which keeps the
        // highest card unique.
        List<string> newPaiList = new List<string>();

        for (int i = 0; i < 8; i++)
        {
            newPaiList.Add("d-" + (i + 3));
        }

        faPaiCoroutine = ctrl.StartCoroutine(OnFaPai(newPaiList, 1));
    }

    /// <summary>
    /// Deals _paiNum cards to each seat in longMenFaPaiScreens, one round at a time, with 0.05 s
    /// between cards, then picks each seat's values at random. Example: six seats and two cards
    /// each animate twelve cards over about 0.6 s. newPais is the same list object the caller
    /// passed, not a copy, so during the main deal each RemoveAt shrinks DiPai itself. That is why
    /// OnFaPai() checks the size of DiPai before each deal.
    /// </summary>
    private IEnumerator OnFaPai(List<string> _pai, int _paiNum)
    {
        List<string> newPais = _pai;

        for (int i = 0; i < _paiNum; i++)
        {
            foreach (UISheLongMenPlayerScreen player in longMenFaPaiScreens)
            {
                // Each flying card is a copy of the template m_Ctrl.pai, parented to the seat's
                // FaPai point but placed at the template's world position, so it visibly travels
                // from the deck to the seat.
                Image img = Object.Instantiate(m_Ctrl.pai, player.FaPai);
                img.transform.position = m_Ctrl.pai.transform.position;
                img.SetActiveEx(true);

                MovePai(img, player.FaPai.position, player.size);
                yield return new WaitForSeconds(0.05f);
            }
        }


        // Values are chosen only after all the flying cards are sent. Each one takes a random
        // index and removes that card, so no card goes to two seats. Integer Random.Range never
        // returns the list's Count, so the index is valid while the list holds cards.
        foreach (UISheLongMenPlayerScreen player in longMenFaPaiScreens)
        {
            List<string> playerpais = new List<string>();
            int maxNum = _paiNum;
            for (int i = 0; i < maxNum; i++)
            {
                int index = Random.Range(0, newPais.Count);
                playerpais.Add(newPais[index]);
                newPais.RemoveAt(index);
            }
            player.SetPai(playerpais);
            player.OnZhankai();
        }

        yield return new WaitForSeconds(0.5f);

        // Only the first-hand deal picks the first-hand seat. Each seat's first card is split at
        // '-' and the number after it is compared. Only a strictly greater number replaces the
        // current pick, so on a tie the earlier seat in the list keeps it. Example: d-7 against
        // d-9 makes the d-9 seat first-hand.
        if (menType == ShenLongMenType.XianShou)
        {
            xianPlayerScreen = null;
            foreach (UISheLongMenPlayerScreen player in longMenScreens)
            {
                if (xianPlayerScreen == null)
                {
                    xianPlayerScreen = player;
                    continue;
                }
                string[] pai1 = player.pais[0].Split(new char[1] { '-' });
                string[] pai2 = xianPlayerScreen.pais[0].Split(new char[1] { '-' });
                if (int.Parse(pai1[1]) > int.Parse(pai2[1]))
                {
                    xianPlayerScreen = player;
                }
            }
        }


        // After the main deal the KanPai phase starts. The counter is cleared for OnChaoZuo, the
        // first seat in turn order acts first and the deck template is hidden.
        if (menType == ShenLongMenType.FaPai)
        {
            menType = ShenLongMenType.KanPai;
            numChaoZuo = 0;
            chaozuoPlayerScreen = longMenFaPaiScreens[0];
            longMenFaPaiScreens[0].OnChaoZuo();
            m_Ctrl.pai.SetActiveEx(false);
        }
    }

    /// <summary>
    /// The move and the scale both last 0.5 s, so the card reaches its size as it lands.
    /// </summary>
    void MovePai(Image img, Vector3 vector, Vector2 vector2)
    {
        img.transform.DOMove(vector, 0.5f);
        img.transform.DOScale(vector2, 0.5f);
    }

    /// <summary>
    /// Draws one extra card for a seat. A copy of the deck template flies to the seat's KanPai
    /// point, scaled to 0.6 for the local seat and to the seat's size otherwise, while a random
    /// card is taken out of DiPai and given to the seat. The result is shown after 0.5 s, when the
    /// flight ends. The refill check in OnFaPai() leaves at least one card per dealt seat after the
    /// two-card deal.
    /// </summary>
    IEnumerator OnSheLongMen(UISheLongMenPlayerScreen longMenPlayerScreen)
    {
        m_Ctrl.pai.SetActiveEx(true);
        Image img = Object.Instantiate(m_Ctrl.pai, longMenPlayerScreen.KanPai);
        img.transform.position = m_Ctrl.pai.transform.position;
        img.SetActiveEx(true);

        if (longMenPlayerScreen.Index == 5)
        {
            MovePai(img, longMenPlayerScreen.KanPai.position, new Vector2(0.6f, 0.6f));
        }
        else
        {
            MovePai(img, longMenPlayerScreen.KanPai.position, longMenPlayerScreen.size);
        }

        int index = Random.Range(0, DiPai.Count);

        longMenPlayerScreen.SetLongMen(DiPai[index]);

        DiPai.RemoveAt(index);

        yield return new WaitForSeconds(0.5f);
        longMenPlayerScreen.OnSheLongMenJIeGuo();

        m_Ctrl.pai.SetActiveEx(false);
    }
    ///玩家翻牌，询问是否继续操作
    public void OnPlayerFanPai(int index)
    {
        // Flips count only during the first-hand draw. When every seat has flipped, the local
        // continue countdown starts and the first-hand marker flies to the chosen seat over 2 s.
        // Each other seat is asked to continue, and after 5 s all of them continue anyway.
        // numChaoZuo is reset first so their continues count from zero toward OnXianShouJiXu(int).
        if (menType == ShenLongMenType.XianShou)
        {
            numChaoZuo++;
            if (numChaoZuo == longMenScreens.Count)
            {
                numChaoZuo = 0;
                OnXianShouJiXu();

                m_Ctrl.imgXian.SetActiveEx(true);
                m_Ctrl.imgXian.transform.DOMove(xianPlayerScreen.XianTr.position, 2);

                // The 2 s delay equals the length of the DOMove, so the seat is marked just as the
                // marker reaches it.
                Scheduler.DaleyScheduler(2, delegate
                {
                    xianPlayerScreen.SetXian(true);
                    m_Ctrl.imgXian.SetActiveEx(false);
                });

                foreach (UISheLongMenPlayerScreen playerScreen in longMenScreens)
                {
                    if (playerScreen.Index != 5)
                    {
                        playerScreen.OnXianShouJiXu();
                    }
                }

                // The previous delayed call is stopped first, so only one 5 s fallback is ever
                // waiting.
                if (XianshouJiXuSc != null)
                {
                    XianshouJiXuSc.StopScheduler();
                }

                XianshouJiXuSc = Scheduler.DaleyScheduler(5, delegate
                {
                    foreach (UISheLongMenPlayerScreen playerScreen in longMenScreens)
                    {
                        ///超时处理
                        if (playerScreen.Index != 5)
                        {
                            playerScreen.OnJixu();
                        }
                    }
                });
            }
        }
    }

    /// <summary>
    /// Called once per seat that continues. The last one stops the continue countdown, hides the
    /// timer and starts the main deal.
    /// </summary>
    public void OnXianShouJiXu(int _index)
    {
        numChaoZuo++;
        if (numChaoZuo == longMenScreens.Count)
        {
            numChaoZuo = 0;

            if (JiXuSc != null)
            {
                JiXuSc.StopScheduler();
            }

            m_Ctrl.imgJishi.transform.parent.SetActiveEx(false);

            OnFaPai();
        }
    }

    public void OnGetPai(int index)
    {
        ///看牌
        if (menType == ShenLongMenType.KanPai)
        {
            // Starts a draw only for a non-local seat whose Index matches both the caller's index
            // and the current turn, so a report from a seat out of turn is ignored. The local seat
            // draws through OnMyGetPai, which has no turn or phase check.
            foreach (UISheLongMenPlayerScreen player in longMenFaPaiScreens)
            {
                if (index != 5 && player.Index == index && chaozuoPlayerScreen.Index == index)
                {
                    // Only one draw coroutine runs at a time. Starting a new draw stops the
                    // previous one, even if it is still in its 0.5 s wait.
                    if (sheLongMenCoroutine != null)
                    {
                        ctrl.StopCoroutine(sheLongMenCoroutine);
                    }
                    sheLongMenCoroutine = ctrl.StartCoroutine(OnSheLongMen(player));
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Starts the extra-card draw for seat 5. Any draw coroutine still running is stopped first.
    /// </summary>
    public void OnMyGetPai()
    {
        if (sheLongMenCoroutine != null)
        {
            ctrl.StopCoroutine(sheLongMenCoroutine);
        }
        sheLongMenCoroutine = ctrl.StartCoroutine(OnSheLongMen(longMenScreens[5]));
    }

    /// <summary>
    /// Called when the local seat's turn comes. It shows pass and look and starts a 15-step
    /// countdown that passes when it runs out.
    /// </summary>
    public void OnKanPai()
    {
        m_Ctrl.btnBuYao.SetActiveEx(true);
        m_Ctrl.btnKanPai.SetActiveEx(true);
        m_Ctrl.imgJishi.transform.parent.SetActiveEx(true);
        if (kanpaiSc != null)
        {
            kanpaiSc.StopScheduler();
        }

        daojis = 15;
        m_Ctrl.imgJishi.fillAmount = 1;
        m_Ctrl.txtJishi.text = daojis.ToString();
        kanpaiSc = Scheduler.Get(ctrl, -1, 1, OnKanPaiDaoJiShi).StartScheduler();
    }

    /// <summary>
    /// Tick for the look countdown. At zero it takes the same steps as the pass button, except that
    /// the timer stays visible.
    /// </summary>
    private void OnKanPaiDaoJiShi()
    {
        daojis--;
        m_Ctrl.txtJishi.text = daojis.ToString();
        m_Ctrl.imgJishi.fillAmount = daojis / 15f;
        if (daojis <= 0)
        {
            if (kanpaiSc != null)
            {
                kanpaiSc.StopScheduler();
            }

            m_Ctrl.btnBuYao.SetActiveEx(false);
            m_Ctrl.btnKanPai.SetActiveEx(false);

            ///不用看
            longMenScreens[5].OnMeCaoZuo(false, 0);

            OnChaoZuo(5);
        }
    }

    /// <summary>
    /// Ends the turn of the seat with the given Index and passes the turn to the next seat in
    /// longMenFaPaiScreens. Each ended turn is counted. When the count reaches the number of dealt
    /// seats, the next-round button and a 15-step countdown appear. An Index that is not in the
    /// list changes nothing.
    /// </summary>
    public void OnChaoZuo(int index)
    {
        bool foundCurrent = false;
        foreach (UISheLongMenPlayerScreen player in longMenFaPaiScreens)
        {
            // This branch is reached only on the entry after the matched seat. Example: with order
            // 3, 4, 5, 0, 1, a call for 5 makes seat 0 current. A call for 1, the last entry,
            // passes the turn to nobody, and if it is the fifth call the round ends.
            if (foundCurrent)
            {
                chaozuoPlayerScreen = player;
                player.OnChaoZuo();
                break;
            }
            if (player.Index == index && !foundCurrent)
            {
                foundCurrent = true;
                numChaoZuo++;
                if (numChaoZuo == longMenFaPaiScreens.Count)
                {
                    numChaoZuo = 0;
                    m_Ctrl.btnNext.SetActiveEx(true);

                    m_Ctrl.imgJishi.transform.parent.SetActiveEx(true);

                    ///询问下一局
                    if (XiaYiJuSc != null)
                    {
                        XiaYiJuSc.StopScheduler();
                    }

                    daojis = 15;
                    m_Ctrl.imgJishi.fillAmount = 1;
                    m_Ctrl.txtJishi.text = daojis.ToString();
                    XiaYiJuSc = Scheduler.Get(ctrl, -1, 1, OnXiaYiJuDaoJiShi).StartScheduler();
                }
            }
        }
    }

    /// <summary>
    /// Next-round countdown. At zero it takes the same steps as btnNext.
    /// </summary>
    private void OnXiaYiJuDaoJiShi()
    {
        daojis--;
        m_Ctrl.txtJishi.text = daojis.ToString();
        m_Ctrl.imgJishi.fillAmount = daojis / 15f;
        if (daojis <= 0)
        {
            if (XiaYiJuSc != null)
            {
                XiaYiJuSc.StopScheduler();
            }

            ///直接进入下一局
            foreach (UISheLongMenPlayerScreen playerScreen in longMenScreens)
            {
                playerScreen.OnKaiShi();
            }

            OnZhunBei();
        }
    }

    /// <summary>
    /// Fills seat 5 from the server reply with the head id and name, using the same second
    /// argument, 999999, as the placeholder seats.
    /// </summary>
    private void OnGetNewFriendRoleInfo(SprotoType.NewEmail_GetNewFriendRoleInfo.response response)
    {
        longMenScreens[5].Updata(5, 999999, (int)response.headId, response.name);
    }

    /// <summary>
    /// Pot total shown in txtJiangchi, starting at 1000. Each bet adds to it, and its value picks
    /// the coin sprite tier.
    /// </summary>
    public int ZhongZhu = 1000;
    public int ZongJishi = 15;

    /// <summary>
    /// Adds the amount to the pot, updates the label and tier, then animates ten coin copies. A
    /// positive amount sends them from the seat's HuoBiTr into the pot; zero or a negative amount
    /// sends them from the pot to the seat.
    /// </summary>
    public void SetZongZhu(int _num, int index)
    {
        ZhongZhu += _num;

        m_Ctrl.txtJiangchi.text = ZhongZhu.ToString();

        SetJiangChiHuoBi();

        // All ten coins start together, spread along x from -2.5 to 2.0 in steps of 0.5. Coin i
        // jumps for 0.5 + 0.2i s and then moves for 0.4 + 0.1i s, so the first arrives after 0.9 s
        // and the last after 3.6 s.
        for (int i = 0; i < 10; i++)
        {
            Image img = Object.Instantiate(m_Ctrl.imghuoBi, m_Ctrl.transhuoBi);
            if (_num > 0)
            {
                img.transform.position = longMenScreens[index].HuoBiTr.position + new Vector3(-2.5f + 0.5f * i, 0, 0);
                img.SetActiveEx(true);

                OnMoveHuoBi(img, m_Ctrl.transhuoBi.position, 0.5f + i * 0.2f, 0.4f + i * 0.1f);
            }
            else
            {
                // For the pot-to-seat case, the coin is first placed at the pot's local origin and
                // then offset in world space, so the spread is measured from the pot.
                img.transform.localPosition = Vector3.zero;
                img.transform.position += new Vector3(-2.5f + 0.5f * i, 0, 0);
                img.SetActiveEx(true);

                OnMoveHuoBi(img, longMenScreens[index].HuoBiTr.position, 0.5f + i * 0.2f, 0.4f + i * 0.1f);
            }
        }
    }

    /// <summary>
    /// Bounces the coin in place with DOJump to its own position, jump power 4 and five jumps, then
    /// moves it to the target. Each copy destroys itself when its sequence completes, so coins do
    /// not pile up under transhuoBi.
    /// </summary>
    private void OnMoveHuoBi(Image img, Vector3 vector, float time, float time1)
    {
        Sequence new_Sequence = DOTween.Sequence();
        new_Sequence.Append(img.transform.DOJump(img.transform.position, 4, 5, time));
        new_Sequence.Append(img.transform.DOMove(vector, time1));
        new_Sequence.OnComplete(delegate
        {
            Object.Destroy(img.gameObject);
        });
    }

    private void SetJiangChiHuoBi()
    {
        //奖池小于等于500显示最小
        //大于500小于等于10000显示绿色bijin
        //大于1万小于等于2万显示紫bijin
        //大于2万显示最大
        if (ZhongZhu >= 0 && ZhongZhu <= 500)
        {
            m_Ctrl.jianchiHuobi.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "slm_niubi_04");
        }
        else if (ZhongZhu > 500 && ZhongZhu <= 10000)
        {
            m_Ctrl.jianchiHuobi.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "slm_niubi_03");
        }
        else if (ZhongZhu > 10000 && ZhongZhu <= 20000)
        {
            m_Ctrl.jianchiHuobi.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "slm_niubi_02");
        }
        else if (ZhongZhu > 20000)
        {
            m_Ctrl.jianchiHuobi.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "slm_niubi_01");
        }

        // Resizes the image to the pixel size of its current sprite. This also runs when no branch
        // matched.
        m_Ctrl.jianchiHuobi.SetNativeSize();
    }

    protected override void OnClose()
    {
        // Closing stops the protocol handler, the three game coroutines, the six stored schedulers
        // and the two test coroutines, so none of their callbacks reach m_Ctrl after the screen
        // closes.
        base.OnClose();
        EventManager.UnRegSprotoEvent<SprotoType.NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);

        if (paiXuCoroutine != null)
        {
            ctrl.StopCoroutine(paiXuCoroutine);
        }
        if (faPaiCoroutine != null)
        {
            ctrl.StopCoroutine(faPaiCoroutine);
        }
        if (sheLongMenCoroutine != null)
        {
            ctrl.StopCoroutine(sheLongMenCoroutine);
        }

        if (zunbeiSc != null)
        {
            zunbeiSc.StopScheduler();
        }

        if (xiazhuSc != null)
        {
            xiazhuSc.StopScheduler();
        }

        if (kanpaiSc != null)
        {
            kanpaiSc.StopScheduler();
        }

        if (XianshouJiXuSc != null)
        {
            XianshouJiXuSc.StopScheduler();
        }

        if (JiXuSc != null)
        {
            JiXuSc.StopScheduler();
        }

        if (XiaYiJuSc != null)
        {
            XiaYiJuSc.StopScheduler();
        }

        if (testZunBeiCt != null)
        {
            ctrl.StopCoroutine(testZunBeiCt);
        }

        if (testDaDiCt != null)
        {
            ctrl.StopCoroutine(testDaDiCt);
        }
        // Only the uispr_gantry bundle is recycled here. The poker and public bundles that
        // OnHuanPi also loads from are left as they are.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"));
    }
    ///底池
    int di = 100;
    /// <summary>
    /// Main deck. It starts empty, so the first OnFaPai() always refills it from StringUtil.pais.
    /// Dealing and OnSheLongMen remove cards from it, and it is refilled only when it falls below
    /// three cards per dealt seat.
    /// </summary>
    List<string> DiPai = new List<string>();

}
