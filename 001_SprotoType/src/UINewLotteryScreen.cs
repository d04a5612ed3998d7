/*
 * Runs a lottery screen. Item slots are covered and shuffled, animated KuangGongCtrl clones dig
 * them up, and the player may then guess on a spinning wheel. The 1 or 5 button shuffles
 * lotteryDefines and sends the begin request; the covered icons fly to their shuffled slots, and
 * one or five clones wander until the server's rewards land in imgs. The clones then dig at the
 * rewarded slots, lift and drop the items, and SetBigSmall offers the wheel. Each step hands off
 * to the next through tween callbacks, coroutines and EventManager events, tied together by the
 * shared counters gaiCount, KuangGongCount and OnKuangDaceEnd and the canMove flag, with
 * lotteryType choosing the branch. A correct guess starts another wheel round, while a wrong
 * guess, a claim or the countdown running out goes back to InitStart, which, like OnClose, kills
 * tracked tweens and destroys spawned objects.
 */
using DG.Tweening;
using Data;
using SprotoType;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
/// <summary>
/// State machine keyed on lotteryType: Init accepts draws, One and Five run the dig animations,
/// DaXiao waits for a wheel guess. The draw buttons do nothing outside Init.
/// </summary>
public class UINewLotteryScreen : ScreenBase
{
    /// <summary>
    /// Typed view of the base ctrl, cast in OnLoadSuccessed; every widget reference in this class
    /// goes through it.
    /// </summary>
    UINewLotteryCtrl m_Ctrl;
    /// <summary>
    /// Shuffled order built by OnGai on each draw; index i is the entry item screen i shows after
    /// OnRandComplete rebinds the screens, and GetGiftIndex searches it to turn server target IDs
    /// into slot indices.
    /// </summary>
    List<LotteryDefine> lotteryDefines;
    /// <summary>
    /// Config entries with ID 1000 or more in config order; lotterys[i] is the entry item screen i
    /// starts with.
    /// </summary>
    List<LotteryDefine> lotterys;
    List<UINewLotteryItemScreen> lotteryItemScreens = new List<UINewLotteryItemScreen>();
    /// <summary>
    /// Starts as Init via InitStart, becomes One or Five when a draw begins and DaXiao during a
    /// wheel round; nearly every callback branches on it.
    /// </summary>
    ChouKaType lotteryType;
    /// <summary>
    /// Free-spin scheduler started by OnZhuanPan and stopped when the guess response arrives.
    /// </summary>
    Scheduler schedulerZhuan;
    /// <summary>
    /// Its rid filters OnRoleInfo events and its lotteryAllTimes drives the progress bar.
    /// </summary>
    Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Degrees per wheel sector; result r comes to rest at -(r - 1) * 60, so six sectors fill one
    /// turn.
    /// </summary>
    int personAngle = 60;
    /// <summary>
    /// First reward of a single draw; null until OnLotteryBegin sets it, and OnkuangGongMove keeps
    /// wandering while it is null.
    /// </summary>
    SprotoType.LotteryRewardInfo lotteryReward;
    /// <summary>
    /// Item screen index the single-draw clone digs at; -1 means the response has not arrived yet.
    /// </summary>
    int gift = -1;
    /// <summary>
    /// Completion counter reused twice per draw: first for cover animations in OnGaiComplete, then
    /// for icon flights in OnRandComplete. Each reset to zero hands it to the next phase.
    /// </summary>
    int gaiCount;
    /// <summary>
    /// Arrival handshake: OnMoveKGEnd sets it, and the walk loops in OnkuangGongMove clear it after
    /// each wait.
    /// </summary>
    bool canMove = false;
    Coroutine corouMove;
    Coroutine corouShowKuangGong;
    /// <summary>
    /// Clones spawned for the current draw; gongCtrls[0] is the single-draw clone, and in Five mode
    /// index i also matches reward i and m_Ctrl.transforms[i].
    /// </summary>
    List<KuangGongCtrl> gongCtrls = new List<KuangGongCtrl>();
    /// <summary>
    /// Dig effect objects, kept so a reset or the end of the dig wait can destroy them.
    /// </summary>
    List<GameObject> lieKais = new List<GameObject>();
    /// <summary>
    /// Counter shared by the Five phases in turn: arrivals at the start positions, lift ends, then
    /// drop ends. Each phase resets it before the next counts.
    /// </summary>
    int KuangGongCount;
    int KuangGongDace;
    /// <summary>
    /// Counts dance tween completions; OnGuangGonDace waits for five and resets it each round.
    /// </summary>
    int OnKuangDaceEnd;
    Coroutine corouDace;
    /// <summary>
    /// Handles returned by PlayUISound, kept so looping sounds can be stopped later, including in
    /// OnClose.
    /// </summary>
    int walk1Sound;
    int waSound;
    int startZhuanPan;
    int startZhuanPan2;
    int danceSoud;
    /// <summary>
    /// Maps a shuffled slot index to the icon clone flying there; OnRandComplete reads images[i]
    /// for each screen and then destroys them.
    /// </summary>
    Dictionary<int, Image> images = new Dictionary<int, Image>();
    /// <summary>
    /// Countdown scheduler for the claim-or-guess choice; every place that starts one stops the
    /// previous one first.
    /// </summary>
    Scheduler schedulerDao;
    /// <summary>
    /// Remaining countdown value shown through message 70916; reaching zero auto-claims.
    /// </summary>
    float timeDao;
    /// <summary>
    /// Every tween started here is added so InitStart and OnClose can kill the ones still running.
    /// </summary>
    List<Sequence> sequences = new List<Sequence>();
    /// <summary>
    /// Rewards from the latest response; an empty list means the begin response has not arrived,
    /// which the Five wait loop relies on.
    /// </summary>
    List<LotteryRewardInfo> imgs = new List<LotteryRewardInfo>();
    /// <summary>
    /// One looping dig sound per Five-mode dig, stopped together after the four-second wait.
    /// </summary>
    List<int> waSounds = new List<int>();
    public UINewLotteryScreen(ScreenParameter parameter) : base("UINewLottery", parameter)
    {
    }

    /// <summary>
    /// The as-cast yields null if ctrl is not a UINewLotteryCtrl, and every later m_Ctrl access
    /// would then throw.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINewLotteryCtrl;
        
        OnHuanPi();
    }

    #region 换皮
    /// <summary>
    /// Assigns sprites to m_Ctrl.huanPi.images by fixed index, all from the uispr_choujiang bundle
    /// except index 3, which comes from uispr_public. Indices not set here (23 and every third
    /// index after it up to 92, plus 94) keep the sprite they already had. Because the list is
    /// indexed directly up to 99, it must hold at least 100 entries.
    /// </summary>
    void OnHuanPi()
    {
        {
            var imgInfo = m_Ctrl.huanPi.images[0];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_bg");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[1];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_biaoti1");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[2];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_biaoti2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[3];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[4];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_xyz_01");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[5];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_xyz_02");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[6];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_01");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[7];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_01");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[8];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_01");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[9];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_01");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[10];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_pan_no");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[11];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_zhizhen");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[12];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_zhizhen1");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[13];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_heidi");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[14];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_bg");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[15];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_red");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[16];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_bg");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[17];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_yellow");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[18];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_bg");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[19];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_red");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[20];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_bg");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[21];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_pepur");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[22];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[24];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[25];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[27];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[28];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[30];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[31];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[33];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[34];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[36];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[37];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[39];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[40];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[42];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[43];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[45];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[46];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[48];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[49];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[51];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[52];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[54];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[55];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[57];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[58];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[60];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[61];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[63];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[64];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[66];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[67];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[69];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[70];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[72];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[73];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[75];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[76];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[78];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[79];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[81];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[82];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[84];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[85];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[87];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[88];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[90];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[91];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_ban");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[93];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[95];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_zhezhao");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[96];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_bg");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[97];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_yellow");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[98];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_bg");
        }
        {
            var imgInfo = m_Ctrl.huanPi.images[99];
            imgInfo.image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_pepur");
        }

        // Only the exact stored value "tcn" shows imgFan and hides imgJian; every other value does
        // the reverse.
        if (LocalStore.GetStringValue(LocalName.Language, 0L) == "tcn")
        {
            GameObjectEx.SetActiveEx(m_Ctrl.imgJian, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgFan, true);
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.imgJian, true);
            GameObjectEx.SetActiveEx(m_Ctrl.imgFan, false);
        }
    }
    #endregion
    /// <summary>
    /// Order matters: InitEvent registers listeners, InitScreen builds lotterys and the item
    /// sub-screens, OnRoleInfo is called once directly so the progress bar is filled without
    /// waiting for an event, and InitStart puts the draw state into Init.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
        OnRoleInfo(role.roleAttr.rid);
        InitStart();
    }

    /// <summary>
    /// Every EventManager listener added here has a matching removal in OnClose; a new event needs
    /// its removal there too.
    /// </summary>
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Arrival, lift-end and drop-end events advance the dig animation through OnMoveKGEnd,
        // OnQuqiKGEnd and OnDiuKGEnd.
        EventManager.OnMoveKGEnd.AddEventListener(OnMoveKGEnd);
        EventManager.OnQuqiKGEnd.AddEventListener(OnQuqiKGEnd);
        EventManager.OnDiuKGEnd.AddEventListener(OnDiuKGEnd);
        EventManager.OnKuangGongFiveEnd.AddEventListener(OnKuangGongFiveEnd);
        // Server responses: the begin response fills imgs and the single-draw target, and the
        // guess response drives the wheel.
        EventManager.RegSprotoEvent<SprotoType.Lottery_LotteryBegin.response>(OnLotteryBegin);
        EventManager.RegSprotoEvent<SprotoType.Lottery_LotteryBigOrSmall.response>(OnLotteryBigOrSmall);
        EventManager.OnRoleInfo.AddEventListener(OnRoleInfo);
        m_Ctrl.btn1.onClick.AddListener(() =>
        {
            // Clicks are ignored outside Init, including the click sound, so a second draw cannot
            // start mid-animation or during a wheel round.
            if (lotteryType == ChouKaType.Init)
            {
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

                // Needs at least one of item 71863 (five for btn5); otherwise message 71144 is
                // shown and the state stays Init.
                if (Singleton<ItemLogic>.Instance.GetItemCount(71863) >= 1)
                {
                    // Clearing lotteryReward and gift makes OnkuangGongMove wait for this draw's
                    // response. lotteryType is set before OnGai because the callbacks that follow
                    // branch on it.
                    lotteryReward = null;
                    gift = -1;
                    lotteryType = ChouKaType.One;
                    // OnGai runs before the request so that lotteryDefines already holds this
                    // draw's order when OnLotteryBegin calls GetGiftIndex.
                    OnGai();
                    ClientSendProtocolMsg.SendLotteryBegin(1);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71144), true);
                }
            }
        });
        m_Ctrl.btn5.onClick.AddListener(() =>
        {
            if (lotteryType == ChouKaType.Init)
            {
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

                // Same flow as btn1, but the five-draw path needs five of item 71863 and sets
                // lotteryType to Five.
                if (Singleton<ItemLogic>.Instance.GetItemCount(71863) >= 5)
                {
                    lotteryReward = null;
                    gift = -1;
                    lotteryType = ChouKaType.Five;
                    OnGai();
                    ClientSendProtocolMsg.SendLotteryBegin(5);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71144), true);
                }
            }
        });
        // Starts a wheel round: InitDaXiao switches to DaXiao, shows the guess buttons and
        // restarts the countdown.
        m_Ctrl.btnFanBei.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

            InitDaXiao();
        });
        m_Ctrl.btnLqu.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

            // Action 3 is the claim; OnLotteryBigOrSmall ignores responses with action 3, so the
            // screen resets locally right away.
            ClientSendProtocolMsg.SendLotteryBigOrSmall(3);
            InitStart();
        });
        m_Ctrl.btnDa.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

            // The free spin starts before the request; OnLotteryBigOrSmallRes stops it once the
            // response arrives. Da sends action 2 and Xiao sends action 1.
            OnZhuanPan();
            ClientSendProtocolMsg.SendLotteryBigOrSmall(2);
        });
        m_Ctrl.btnXiao.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

            OnZhuanPan();
            ClientSendProtocolMsg.SendLotteryBigOrSmall(1);
        });
        m_Ctrl.btnBuy.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

            // The dialog callback receives the chosen count and shop entry. The purchase is sent
            // only when GetCurrency returns true for count times priceDefaultInit diamonds (3 at
            // 50 each checks 150); otherwise message 70678 is shown.
            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryBuyScreen>(new UILotteryBuyScreenParameter(71863, (int _num, ShopMallDefine shop) =>
            {
                if (SingletonTemplate<DataManager>.Instance.GetCurrency(ECurrecyType.Diamond, _num * shop.priceDefaultInit))
                {
                    ClientSendProtocolMsg.SendBuyShopMallItem(shop.ID, _num, 0, shop.goodsId);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                }
            }));
        });
        m_Ctrl.btnLog.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryNewLogScreen>();
        });
        m_Ctrl.btnDepot.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryChangKuScreen>();
        });
        m_Ctrl.btnWanf.onClick.AddListener(() =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("503"));

            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryNewTipsScreen>();
        });
    }

    /// <summary>
    /// Resets the wheel and hides the draw widgets, then keeps only config entries with ID 1000 or
    /// more and builds one sub-screen per item control.
    /// </summary>
    private void InitScreen()
    {
        GameObjectEx.SetActiveEx(m_Ctrl.imgIcon, false);
        GameObjectEx.SetActiveEx(m_Ctrl.kuangGong, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgBigSmall, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgZhi, false);
        // The wheel starts at zero rotation with the inactive sprite; SetBigSmall later swaps in
        // img_cjj_pan_yes.
        m_Ctrl.imgZhuan.transform.rotation = Quaternion.Euler(0, 0, 0);
        m_Ctrl.imgZhuan.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_pan_no");
        List<LotteryDefine> lottery = Common.m_Configs.Lottery;
        lotterys = new List<LotteryDefine>();

        for (int i = 0; i < lottery.Count; i++)
        {
            if (lottery[i].ID >= 1000)
            {
                lotterys.Add(lottery[i]);
            }
        }
        // ShowItem indexes lotterys by control index, so there must be at least as many filtered
        // entries as lotteryItemCtrls.
        ShowItem();
    }

    /// <summary>
    /// Returns the screen to Init: kills tracked tweens, destroys clones and effect objects, hides
    /// result widgets and stops the countdown. Reached on open, after a claim, when the countdown
    /// expires and after a wrong guess. imgs is cleared first so later waits and ShowGifts see no
    /// rewards from the previous draw.
    /// </summary>
    private void InitStart()
    {
        imgs.Clear();
        #region 清理
        if (sequences != null && sequences.Count > 0)
        {
            for (int i = 0; i < sequences.Count; i++)
            {
                if (sequences[i] != null)
                {
                    sequences[i].Kill();
                }
            }
        }

        sequences.Clear();

        if (gongCtrls != null && gongCtrls.Count > 0)
        {
            for (int i = 0; i < gongCtrls.Count; i++)
            {
                // Unity's overloaded bool check skips clones that are already destroyed.
                if (gongCtrls[i])
                {
                    GameObject.Destroy(gongCtrls[i].gameObject);
                }
            }
        }

        gongCtrls.Clear();

        if (lieKais != null && lieKais.Count > 0)
        {
            for (int i = 0; i < lieKais.Count; i++)
            {
                if (lieKais[i])
                {
                    GameObject.Destroy(lieKais[i]);
                }
            }
        }

        lieKais.Clear();

        #endregion
        lotteryType = ChouKaType.Init;
        GameObjectEx.SetActiveEx(m_Ctrl.imgZhe, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btn1, true);
        GameObjectEx.SetActiveEx(m_Ctrl.btn5, true);

        // Empties the reward slots; ShowGifts fills them again after a drop or a correct guess.
        for (int i = 0; i < m_Ctrl.imgGifts.Count; i++)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.imgGifts[i], false);
        }

        for (int i = 0; i < m_Ctrl.txtGiftNum.Count; i++)
        {
            m_Ctrl.txtGiftNum[i].text = "";
        }

        GameObjectEx.SetActiveEx(m_Ctrl.btnFanBei, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnLqu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnDa, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnXiao, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgDi, false);

        if (schedulerDao != null)
        {
            schedulerDao.StopScheduler();
        }
    }

    /// <summary>
    /// Entered from btnFanBei and after each correct guess. The running countdown is stopped before
    /// a new one is created, so two schedulers never call DataTime at the same time.
    /// </summary>
    private void InitDaXiao()
    {
        lotteryType = ChouKaType.DaXiao;
        GameObjectEx.SetActiveEx(m_Ctrl.btnFanBei, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnDa, true);
        GameObjectEx.SetActiveEx(m_Ctrl.btnXiao, true);
        GameObjectEx.SetActiveEx(m_Ctrl.btnLqu, true);

        if (schedulerDao != null)
        {
            schedulerDao.StopScheduler();
        }

        // DataTime lowers timeDao by one per call, so the first call shows 29 and the thirtieth
        // reaches 0 and auto-claims.
        timeDao = 30;
        schedulerDao = Scheduler.Get(ctrl, 30, 1, DataTime).StartScheduler();
        GameObjectEx.SetActiveEx(m_Ctrl.imgDi, true);
    }

    /// <summary>
    /// Countdown tick. At zero or below it stops its scheduler, sends claim action 3 and resets
    /// with InitStart, the same path as btnLqu.
    /// </summary>
    void DataTime()
    {
        timeDao--;
        m_Ctrl.txtSy.text = LanguageUtil.GetLanguageMsgByID(70916,timeDao);
        if (timeDao <= 0)
        {
            if (schedulerDao != null)
            {
                schedulerDao.StopScheduler();
            }

            ClientSendProtocolMsg.SendLotteryBigOrSmall(3);
            InitStart();
        }
    }

    #region 开始随机
    /// <summary>
    /// Builds lotteryDefines as a random order of all lotterys: each pass picks a random index
    /// among the entries still in the copy and removes it, so each entry appears exactly once.
    /// Example with A, B, C: picking 1 gives B, then picking 0 from A, C gives A, leaving C. It
    /// then hides the draw buttons, resets gaiCount and starts the cover animation on every item
    /// screen.
    /// </summary>
    private void OnGai()
    {
        lotteryDefines = new List<LotteryDefine>();
        List<LotteryDefine> lotterysGai = new List<LotteryDefine>();
        lotterysGai.AddRange(lotterys);
        for (int i = 0; i < lotterys.Count; i++)
        {
            // Integer Range excludes its upper bound, so the index always falls inside the
            // shrinking copy.
            int index = UnityEngine.Random.Range(0, lotterysGai.Count);
            lotteryDefines.Add(lotterysGai[index]);
            lotterysGai.RemoveAt(index);
        }
        GameObjectEx.SetActiveEx(m_Ctrl.btn1, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btn5, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgBigSmall, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgZhi, false);
        m_Ctrl.imgZhuan.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_pan_no");
        gaiCount = 0;
        for (int i = 0; i < lotteryItemScreens.Count; i++)
        {
            lotteryItemScreens[i].OnGai(false);
        }
    }

    /// <summary>
    /// Counts cover-animation completions. Only the call that brings gaiCount to the number of item
    /// screens moves on to OnRand, and the counter is zeroed because OnRandComplete reuses it.
    /// </summary>
    public void OnGaiComplete()
    {
        gaiCount++;

        if (gaiCount == lotteryItemScreens.Count)
        {
            Debug.Log("完成");
            gaiCount = 0;
            OnRand();
        }
    }

    /// <summary>
    /// For each item screen, clones imgIcon at that screen's position with its cover sprite and
    /// hides the screen. The clone then flies to the screen whose index is its entry's position in
    /// lotteryDefines. Example: if screen 0 holds the entry OnGai placed at index 3, its clone goes
    /// into images[3] and flies to screen 3.
    /// </summary>
    private void OnRand()
    {
        for (int i = 0; i < lotteryItemScreens.Count; i++)
        {
            Image img = GameObject.Instantiate(m_Ctrl.imgIcon, m_Ctrl.trans);
            img.transform.position = lotteryItemScreens[i].ctrl.transform.position;
            img.sprite = lotteryItemScreens[i].imgGai.sprite;
            img.SetNativeSize();
            GameObjectEx.SetActiveEx(img, true);
            lotteryItemScreens[i].OnShowOrClose(false);
            int slot = GetItem(lotteryDefines, lotteryItemScreens[i].lottery);
            images[slot] = img;

            // GetItem returns 999 when the entry is missing from the shuffled list, and this check
            // then skips the tween.
            if (lotteryItemScreens.Count > slot)
            {
                OnMove(img, lotteryItemScreens[slot].ctrl.transform.position);
            }
        }
    }

    /// <summary>
    /// Linear search by ID that returns the position in lotteries, or 999 when nothing matches.
    /// </summary>
    private int GetItem(List<LotteryDefine> lotteries, LotteryDefine lottery)
    {
        for (int i = 0; i < lotteries.Count; i++)
        {
            if (lotteries[i].ID == lottery.ID)
            {
                return i;
            }
        }
        return 999;
    }

    /// <summary>
    /// One-second move. Each completion calls OnRandComplete, and the sequence is tracked so
    /// InitStart and OnClose can kill it mid-flight.
    /// </summary>
    private void OnMove(Image img, Vector3 vector)
    {
        Sequence sequence = DOTween.Sequence();
        sequence.Append(img.transform.DOMove(vector, 1));
        sequence.OnComplete(() =>
        {
            OnRandComplete();
        });
        sequences.Add(sequence);
    }

    /// <summary>
    /// Counts icon arrivals with gaiCount. The last arrival shows imgZhe, spawns the clone or
    /// clones for the current mode, rebinds each item screen to lotteryDefines[i] with the sprite
    /// of the icon that landed there, and destroys the flying icons.
    /// </summary>
    private void OnRandComplete()
    {
        gaiCount++;

        if (gaiCount == lotteryItemScreens.Count)
        {
            Debug.Log("完成");
            gaiCount = 0;
            GameObjectEx.SetActiveEx(m_Ctrl.imgZhe, true);

            if (lotteryType == ChouKaType.One)
            {
                // SetAsFirstSibling places the clone first under its parent, so it draws behind
                // the other children while it rises.
                KuangGongCtrl ctrl = GameObject.Instantiate(m_Ctrl.kuangGong, m_Ctrl.kuangGong.transform.parent);
                ctrl.transform.SetAsFirstSibling();
                GameObjectEx.SetActiveEx(ctrl, true);
                gongCtrls.Add(ctrl);
                OnChuKuangGong(ctrl, 0);
            }
            else if (lotteryType == ChouKaType.Five)
            {
                // Any earlier spawning coroutine is stopped before a new one starts.
                if (corouShowKuangGong != null)
                {
                    this.ctrl.StopCoroutine(corouShowKuangGong);
                }

                corouShowKuangGong = this.ctrl.StartCoroutine(ShowFiveKuangGong());
            }

            for (int i = 0; i < lotteryItemScreens.Count; i++)
            {
                // images[i] is read for every screen index, so each index must have received an
                // icon in OnRand.
                lotteryItemScreens[i].UpdataItem(lotteryDefines[i], images[i].sprite);
            }

            if (images != null && images.Count > 0)
            {
                foreach (var item in images)
                {
                    if (item.Value != null)
                    {
                        GameObject.Destroy(item.Value.gameObject);
                    }
                }
            }

            images.Clear();
        }
    }
    #endregion
    #region 矿工出场
    /// <summary>
    /// Spawns five clones half a second apart, each rising through OnChuKuangGong with its index 0
    /// to 4. KuangGongCount is zeroed first because OnMoveKGEnd counts their arrivals at
    /// m_Ctrl.transforms.
    /// </summary>
    IEnumerator ShowFiveKuangGong()
    {
        KuangGongCount = 0;

        for (int i = 0; i < 5; i++)
        {
           KuangGongCtrl ctrl = GameObject.Instantiate(m_Ctrl.kuangGong, m_Ctrl.kuangGong.transform.parent);
            ctrl.transform.SetAsFirstSibling();
            GameObjectEx.SetActiveEx(ctrl, true);
            gongCtrls.Add(ctrl);
            OnChuKuangGong(ctrl, i);
            yield return WaitForSecondsCache.GetWaitForSeconds(0.5f);
        }
    }
    /// <summary>
    /// Rising animation. The first step tweens Y to its current value over one second, which holds
    /// the clone still; it then moves to local Y 95 in 0.6 s and settles at 80 in 0.2 s, 1.8 s in
    /// all. The stand sound is scheduled one second in, when the rise begins.
    /// </summary>
    private void OnChuKuangGong(KuangGongCtrl gongCtrl, int minerIndex)
    {
        Scheduler.DaleyScheduler(1, () =>
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                , "cjj_stand"), false);
        });
        Sequence sequence = DOTween.Sequence();
        sequence.Append(gongCtrl.transform.DOLocalMoveY(gongCtrl.transform.localPosition.y, 1));
        sequence.Append(gongCtrl.transform.DOLocalMoveY(95, 0.6f));
        sequence.Append(gongCtrl.transform.DOLocalMoveY(80, 0.2f));
        sequence.OnComplete(() =>
        {
            OnChuKuangGongComplete(gongCtrl,minerIndex);
        });
        sequences.Add(sequence);
    }

    /// <summary>
    /// One: starts the looping walk sound, hides imgZhe and runs OnkuangGongMove, replacing any
    /// earlier run. Five: walks the clone to m_Ctrl.transforms[minerIndex]; dancing starts once
    /// OnMoveKGEnd has counted five arrivals.
    /// </summary>
    private void OnChuKuangGongComplete(KuangGongCtrl gongCtrl, int minerIndex)
    {
        if (lotteryType == ChouKaType.One)
        {
            walk1Sound = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                , "cjj_waik1"), true);
            GameObjectEx.SetActiveEx(m_Ctrl.imgZhe, false);
            gongCtrl.OnKuangGongStartMove();
            if (corouMove != null)
            {
                ctrl.StopCoroutine(corouMove);
            }

            corouMove = ctrl.StartCoroutine(OnkuangGongMove());
        }
        else if (lotteryType == ChouKaType.Five)
        {
            // SetAsLastSibling draws this clone above its siblings while it walks.
            gongCtrl.transform.SetAsLastSibling();
            gongCtrl.OnKuangGongStartMove();
            gongCtrl.OnKuangGongMove(m_Ctrl.transforms[minerIndex].transform.position);
        }
    }

    #endregion
    /// <summary>
    /// Item screen i starts with lotterys[i] and index i; OnRand compares these entries against the
    /// shuffled lotteryDefines.
    /// </summary>
    private void ShowItem()
    {
        for (int i = 0; i < m_Ctrl.lotteryItemCtrls.Count; i++)
        {
            UINewLotteryItemScreen screen = this.CreateSubScreen<UINewLotteryItemScreen>(m_Ctrl.lotteryItemCtrls[i]);
            screen.Updata(lotterys[i], i);
            lotteryItemScreens.Add(screen);
        }
    }
    #region 矿工动画
    /// <summary>
    /// Walk-and-dig coroutine for both modes. Each walk gives a clone a target and waits for
    /// arrival: in One through the canMove flag set by OnMoveKGEnd, in Five by polling FiveMove on
    /// every clone.
    /// </summary>
    IEnumerator OnkuangGongMove()
    {
        if (lotteryType == ChouKaType.One)
        {
            // Range(2, 5) yields 2, 3 or 4 warm-up walks to random slots, so even an early
            // response is shown only after some wandering.
            int n = UnityEngine.Random.Range(2, 5);
            for (int k = 0; k < n; k++)
            {
                int j = UnityEngine.Random.Range(0, lotteryItemScreens.Count);
                gongCtrls[0].OnKuangGongMove(lotteryItemScreens[j].ctrl.transform.position);

                // Waits one frame at a time until OnMoveKGEnd reports arrival; clearing the flag
                // afterwards means the next wait needs a new arrival.
                while (!canMove)
                {
                    yield return new WaitForEndOfFrame();
                }

                canMove = false;
                yield return WaitForSecondsCache.GetWaitForSeconds(0.5f);
            }

            // Keeps wandering until OnLotteryBegin has set both lotteryReward and gift, so a slow
            // response only stretches this loop.
            while (lotteryReward == null || gift == -1)
            {
                int j = UnityEngine.Random.Range(0, lotteryItemScreens.Count);
                gongCtrls[0].OnKuangGongMove(lotteryItemScreens[j].ctrl.transform.position);

                while (!canMove)
                {
                    yield return new WaitForEndOfFrame();
                }

                canMove = false;
                yield return WaitForSecondsCache.GetWaitForSeconds(0.5f);
            }

            // Final walk to the rewarded slot. gift is a position in lotteryDefines, which matches
            // the screen order after OnRandComplete rebinds the screens.
            gongCtrls[0].OnKuangGongMove(lotteryItemScreens[gift].ctrl.transform.position);

            while (!canMove)
            {
                yield return new WaitForEndOfFrame();
            }

            canMove = false;
            // The looping walk sound is swapped for the looping dig sound, whose handle waSound
            // lets OnClose stop it.
            SingletonMono<GameMusicMgr>.Instance.StopUISound(walk1Sound);
            waSound = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                , "cjj_bit"), true);
            gongCtrls[0].OnKuangFongWa();
            // The dig effect is parented under transLieKai and tracked in lieKais, so InitStart
            // can destroy it if the screen resets during the four-second wait.
            GameObject lieKai = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation")
                , "uispr_choujiangliekai"), m_Ctrl.transLieKai);
            lieKai.transform.position = lotteryItemScreens[gift].ctrl.transform.position;
            lieKai.transform.localScale = Vector3.one;
            lieKais.Add(lieKai);
            yield return WaitForSecondsCache.GetWaitForSeconds(4);
            SingletonMono<GameMusicMgr>.Instance.StopUISound(waSound);

            if (lieKai)
            {
                GameObject.Destroy(lieKai);
            }

            lieKai = null;
            // The clone's held image is taken from the first reward's item definition, and
            // fillAmount 0 empties the slot's cover. The flow continues in OnQuqiKGEnd, which
            // handles the lift-end event.
            Data.ItemDefine item = Common.m_Configs.GetItemByID(imgs[0].itemId);
            gongCtrls[0].img.sprite = UITool.GetItemSprite(item.imageId);
            lotteryItemScreens[gift].imgGai.fillAmount = 0;
            GameObjectEx.SetActiveEx(gongCtrls[0].animator, true);
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                , "cjj_put"), false);
            gongCtrls[0].OnKuangGongJuQi();
        }
        else if (lotteryType == ChouKaType.Five)
        {
            // This branch runs after the dance, when OnGuangGonDace restarts the coroutine.
            Debug.Log("都出来了");

            // Until the begin response fills imgs, every clone walks to a random slot each round.
            // The inner loop polls every 0.2 s until no clone reports FiveMove, so a round ends
            // only when all of them have stopped.
            while (imgs == null || imgs.Count == 0)
            {
                foreach (KuangGongCtrl item in gongCtrls)
                {
                    int j = UnityEngine.Random.Range(0, lotteryItemScreens.Count);
                    item.OnKuangGongMove(lotteryItemScreens[j].ctrl.transform.position);
                }

                while (true)
                {
                    bool isMove = false;

                    foreach (KuangGongCtrl item in gongCtrls)
                    {
                        if (item.FiveMove)
                        {
                            isMove = true;
                        }
                    }

                    if (!isMove)
                    {
                        break;
                    }

                    yield return WaitForSecondsCache.GetWaitForSeconds(0.2f);
                }
                
                yield return new WaitForEndOfFrame();
            }

            // Maps a slot index to the number of rewards targeting it, so clones sharing a slot
            // can be spread out below.
            Dictionary<int, int> keyValues = new Dictionary<int, int>();

            for (int i = 0; i < imgs.Count; i++)
            {
                int giftIndex = GetGiftIndex(imgs[i].targetId);

                if (keyValues.ContainsKey(giftIndex))
                {
                    keyValues[giftIndex]++;
                }
                else
                {
                    keyValues[giftIndex] = 1;
                }
            }

            // Counts how many clones have already been sent to each shared slot, giving each its
            // rank 1, 2 and so on.
            Dictionary<int, int> keyValueMoves = new Dictionary<int, int>();

                for (int i = 0; i < imgs.Count; i++)
                {
                    gongCtrls[i].OnKuangGongStartMove();
                    int giftIndex = GetGiftIndex(imgs[i].targetId);

                    if (gongCtrls.Count > i)
                    {
                        if (keyValues.ContainsKey(giftIndex))
                        {
                            // A slot with a single reward receives its clone at the slot's own
                            // position.
                            if (keyValues[giftIndex] == 1)
                            {
                                gongCtrls[i].OnKuangGongFiveMove(lotteryItemScreens[giftIndex].ctrl.transform.position);
                            }
                            else
                            {
                                if (keyValueMoves.ContainsKey(giftIndex))
                                {
                                    keyValueMoves[giftIndex]++;
                                }
                                else
                                {
                                    keyValueMoves[giftIndex] = 1;
                                }

                            // The x offset uses integer world units: -2 * (c + 1) / 2 equals -(c +
                            // 1), plus 2 per rank. With c = 2 the ranks land at -1 and +1; with c
                            // = 3 at -2, 0 and +2, so the clones stay centred on the slot two
                            // units apart.
                            Vector3 movePos = new Vector3(lotteryItemScreens[giftIndex].ctrl.transform.position.x + (-2 * (keyValues[giftIndex] + 1) / 2 + keyValueMoves[giftIndex] * 2),
                                lotteryItemScreens[giftIndex].ctrl.transform.position.y, lotteryItemScreens[giftIndex].ctrl.transform.position.z);

                                gongCtrls[i].OnKuangGongFiveMove(movePos);
                            }
                        }
                    }
                }

        // Waits until no clone reports FiveMove or ten seconds have passed since timeMove, so a
        // clone that never reports arrival cannot hold up the dig.
        float timeMove = Time.time;

            while (true)
            {
                bool isMove = false;

                foreach (KuangGongCtrl item in gongCtrls)
                {
                    if (item.FiveMove)
                    {
                        isMove = true;
                    }
                }

                if (!isMove || (Time.time - timeMove) >= 10)
                {
                    break;
                }

                yield return new WaitForEndOfFrame();
            }

            // Stops the dance sound if it is still playing. waSounds then collects one looping dig
            // sound per dig so all of them can be stopped after the wait.
            SingletonMono<GameMusicMgr>.Instance.StopUISound(danceSoud);
            waSounds.Clear();

            for (int i = 0; i < gongCtrls.Count; i++)
            {
                // Clone i digs at the slot of reward i; clones beyond imgs.Count and slot indices
                // outside the screen list, such as 999, are skipped.
                if (imgs.Count > i)
                {
                    int index = GetGiftIndex(imgs[i].targetId);

                    if (lotteryItemScreens.Count > index)
                    {
                        waSounds.Add(SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                        , "cjj_bit"), true));
                        gongCtrls[i].OnKuangFongWa();
                        GameObject lieKai = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation")
                            , "uispr_choujiangliekai"), m_Ctrl.transLieKai);
                        lieKai.transform.position = lotteryItemScreens[index].ctrl.transform.position;
                        lieKai.transform.localScale = Vector3.one;
                        lieKais.Add(lieKai);
                    }
                }
            }

            // After four seconds of digging, KuangGongCount is zeroed because OnQuqiKGEnd counts
            // lift ends with it.
            yield return WaitForSecondsCache.GetWaitForSeconds(4);
            KuangGongCount = 0;

            for (int i = 0; i < lieKais.Count; i++)
            {
                if (lieKais[i])
                {
                    GameObject.Destroy(lieKais[i]);
                }
            }

            lieKais.Clear();

            for (int i = 0; i < waSounds.Count; i++)
            {
                SingletonMono<GameMusicMgr>.Instance.StopUISound(waSounds[i]);
            }

            // Clone i carries reward i's image and the matching slot's cover is emptied;
            // OnQuqiKGEnd counts the lift-end events against imgs.Count.
            for (int i = 0; i < imgs.Count; i++)
            {
                Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(imgs[i].itemId);
                gongCtrls[i].img.sprite = UITool.GetItemSprite(itemDefine.imageId);
                lotteryItemScreens[GetGiftIndex(imgs[i].targetId)].imgGai.fillAmount = 0;
                GameObjectEx.SetActiveEx(gongCtrls[i].animator, true);
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                    , "cjj_put"), false);
                gongCtrls[i].OnKuangGongJuQi();
            }
        }
    }

    /// <summary>
    /// Stores every reward in imgs, which the Five branch waits on. For a single draw,
    /// lotteryReward takes the first reward and gift takes its slot: from the reward's targetId
    /// when goodluckyRule is 0, otherwise the slot of entry ID 1010. Setting both ends the
    /// wandering loop in OnkuangGongMove.
    /// </summary>
    private void OnLotteryBegin(SprotoType.Lottery_LotteryBegin.response response)
    {
        imgs.Clear();
        imgs.AddRange(response.lotteryReward);

        if (response.times == 1)
        {
            if (response.goodluckyRule == 0)
            {
                lotteryReward = imgs[0];
                gift = GetGiftIndex(imgs[0].targetId);
            }
            else
            {
                lotteryReward = imgs[0];
                gift = GetGiftIndex(1010);
            }

        }
        
            
    }

    /// <summary>
    /// One: releases the arrival wait in OnkuangGongMove. Five: also counts arrivals, and the fifth
    /// zeroes the count, makes every clone dance and starts OnGuangGonDace, replacing any earlier
    /// dance coroutine.
    /// </summary>
    private void OnMoveKGEnd()
    {
        if (lotteryType == ChouKaType.One)
        {
            canMove = true;
        }
        else if (lotteryType == ChouKaType.Five)
        {
            canMove = true;
            KuangGongCount++;

            if (KuangGongCount == 5)
            {
                KuangGongCount = 0;

                for (int i = 0; i < gongCtrls.Count; i++)
                {
                    gongCtrls[i].OnKuangGouDance();
                }

                if (corouDace != null)
                {
                    ctrl.StopCoroutine(corouDace);
                }

                corouDace = ctrl.StartCoroutine(OnGuangGonDace());
            }
        }
    }

    /// <summary>
    /// Plays the dance sound once, then runs two rounds. Each round waits two seconds and moves
    /// clone i to m_Ctrl.transforms[(i + j + 1) mod 5] over two seconds, so the five positions
    /// rotate; in round j = 1, clone 4 gets k = 6, wrapped to 1. Afterwards it restarts
    /// OnkuangGongMove for the Five branch.
    /// </summary>
    IEnumerator OnGuangGonDace()
    {
        danceSoud = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                    , "cjj_5kai"),false);
        for (int j = 0; j < 2; j++)
        {
            yield return new WaitForSeconds(2);

            for (int i = 0; i < gongCtrls.Count; i++)
            {
                Sequence sequence = DOTween.Sequence();
                int k = i + j + 1;

                // With five clones, i + j + 1 is at most 4 + 1 + 1 = 6, so subtracting 5 once is
                // enough to wrap.
                if (k >= 5)
                {
                    k -= 5;
                }

                sequence.Append(gongCtrls[i].transform.DOMove(m_Ctrl.transforms[k].transform.position, 2));
                sequence.OnComplete(() =>
                {
                    OnKuangDaceMoveEnd();
                });
                sequences.Add(sequence);
            }
            
            // Needs exactly five completions from OnKuangDaceMoveEnd before the next round; the
            // counter is zeroed after each round.
            while (OnKuangDaceEnd != 5)
            {
                yield return new WaitForEndOfFrame();
            }

            OnKuangDaceEnd = 0;
        }

        if (corouMove != null)
        {
            ctrl.StopCoroutine(corouMove);
        }

        corouMove = ctrl.StartCoroutine(OnkuangGongMove());
    }

    private void OnKuangDaceMoveEnd()
    {
        OnKuangDaceEnd++;
    }

    /// <summary>
    /// One: restarts the walk sound and walks the lifting clone over four seconds to 1.2 units
    /// above the first reward slot, then drops. Five: counts lift ends, and when the count reaches
    /// imgs.Count, walks all five clones to their reward slots.
    /// </summary>
    private void OnQuqiKGEnd(KuangGongCtrl kuang)
    {
        Debug.Log("举起完成");

        if (lotteryType == ChouKaType.One)
        {
            walk1Sound = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                , "cjj_waik1"), true);
            kuang.OnKuangGongJuMove();
            Sequence sequence = DOTween.Sequence();
            Vector3 vector = new Vector3(m_Ctrl.imgGifts[0].transform.position.x, m_Ctrl.imgGifts[0].transform.position.y + 1.2f, m_Ctrl.imgGifts[0].transform.position.z);
            sequence.Append(kuang.transform.DOMove(vector, 4));
            sequence.OnComplete(() =>
            {
                OnKuangGongDiu(kuang);
            });
            sequences.Add(sequence);
        }
        else if (lotteryType == ChouKaType.Five)
        {
            KuangGongCount++;

            if (KuangGongCount == imgs.Count)
            {
                KuangGongCount = 0;
                walk1Sound = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                , "cjj_waik1"), true);
                // Loops over five indices regardless of imgs.Count, so gongCtrls and imgGifts need
                // at least five entries.
                for (int i = 0; i < 5; i++)
                {
                    gongCtrls[i].OnKuangGongJuMove();
                    Sequence sequence = DOTween.Sequence();
                    Vector3 vector = new Vector3(m_Ctrl.imgGifts[i].transform.position.x, m_Ctrl.imgGifts[i].transform.position.y + 1.2f, m_Ctrl.imgGifts[i].transform.position.z);
                    sequence.Append(gongCtrls[i].transform.DOMove(vector, 4));
                    // All five walks last four seconds, so only the last one triggers
                    // OnKuangGongDiu; its Five branch acts on every entry of gongCtrls rather than
                    // on kuang.
                    if (i == 4) sequence.OnComplete(() =>
                    {
                        OnKuangGongDiu(kuang);
                    });
                    sequences.Add(sequence);
                }
            }
        }
    }

    /// <summary>
    /// One: stops the walk sound, plays cjj_push0 and drops. Five: plays cjj_push0 through
    /// cjj_push4, one per clone, by appending the index to the name.
    /// </summary>
    private void OnKuangGongDiu(KuangGongCtrl kuang)
    { 
        Debug.Log("开始丢");

        if (lotteryType == ChouKaType.One)
        {
            SingletonMono<GameMusicMgr>.Instance.StopUISound(walk1Sound);
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                , "cjj_push0"), false);
            kuang.OnKuangGongDiu();
        }
        else if (lotteryType == ChouKaType.Five)
        {
            SingletonMono<GameMusicMgr>.Instance.StopUISound(walk1Sound);
            
            for (int i = 0; i < 5; i++)
            {
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                    , "cjj_push" + i), false);
                gongCtrls[i].OnKuangGongDiu();
            }
        }
    }

    /// <summary>
    /// After the drop (after every drop in Five, counted against imgs.Count with KuangGongCount),
    /// shows the rewards, empties every slot cover and offers the wheel through SetBigSmall.
    /// </summary>
    private void OnDiuKGEnd()
    {
        if (lotteryType == ChouKaType.One)
        {
            ShowGifts();

            for (int i = 0; i < lotteryItemScreens.Count; i++)
            {
                lotteryItemScreens[i].imgGai.fillAmount = 0;
            }

            SetBigSmall();
        }
        else if (lotteryType == ChouKaType.Five)
        {
            KuangGongCount++;

            if (KuangGongCount == imgs.Count)
            {
                ShowGifts();

                for (int i = 0; i < lotteryItemScreens.Count; i++)
                {
                    lotteryItemScreens[i].imgGai.fillAmount = 0;
                }

                SetBigSmall();
            }
        }
    }

    private void OnKuangGongFiveEnd()
    {
    }

    /// <summary>
    /// Offers claim or double: shows both buttons, swaps in the active wheel sprite with its
    /// pointer, and starts the countdown that auto-claims through DataTime. Any earlier countdown
    /// is stopped first.
    /// </summary>
    private void SetBigSmall()
    {
        GameObjectEx.SetActiveEx(m_Ctrl.btnFanBei, true);
        GameObjectEx.SetActiveEx(m_Ctrl.btnLqu, true);
        m_Ctrl.imgZhuan.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_pan_yes");
        GameObjectEx.SetActiveEx(m_Ctrl.imgZhi, true);

        if (schedulerDao != null)
        {
            schedulerDao.StopScheduler();
        }

        timeDao = 30;
        schedulerDao = Scheduler.Get(ctrl, 30, 1, DataTime).StartScheduler();
        GameObjectEx.SetActiveEx(m_Ctrl.imgDi, true);
    }

    /// <summary>
    /// Starts an open-ended spin while the guess response is pending. It stops the countdown, hides
    /// the guess buttons, loops cjj_gun1 into startZhuanPan and replaces any earlier spin
    /// scheduler.
    /// </summary>
    private void OnZhuanPan()
    {
        if (schedulerDao != null)
        {
            schedulerDao.StopScheduler();
        }

        GameObjectEx.SetActiveEx(m_Ctrl.imgDi, false);
        startZhuanPan = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
            , "cjj_gun1"), true);
        GameObjectEx.SetActiveEx(m_Ctrl.btnDa, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnXiao, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnLqu, false);
        if (schedulerZhuan != null)
        {
            schedulerZhuan.StopScheduler();
        }

        // angle is the rotation added per tick and grows by 10 in magnitude until it passes -100:
        // -1, -11, ... -91, -101, then stays at -101. The wheel speeds up and then turns at a
        // steady rate; Rotate is relative, so each tick adds to the current rotation.
        int angle = -1;
        schedulerZhuan = Scheduler.Get(ctrl, -1, 0.001f, () =>
        {
            if (angle > -100)
            {
                angle -= 10;
            }
            m_Ctrl.imgZhuan.transform.Rotate(new Vector3(0, 0, angle));
        });
    }

    /// <summary>
    /// Stops the free spin, resets the rotation to zero and tweens the wheel so that every variant
    /// comes to rest at -(result - 1) * personAngle degrees. Example: result 4 rests at -180.
    /// service adds whole turns, which lengthens the spin but not where it ends.
    /// </summary>
    private void OnLotteryBigOrSmallRes(SprotoType.Lottery_LotteryBigOrSmall.response response)
    {
        int angle = (int)response.result;
        Debug.Log("size===============<" + angle);

        if (schedulerZhuan != null)
        {
            schedulerZhuan.StopScheduler();
        }
        m_Ctrl.imgZhuan.transform.rotation = Quaternion.Euler(0, 0, 0);
        Sequence sequence = DOTween.Sequence();
        // Range(10, 20) gives 10 to 19 turns, for example 15 turns is 5400 degrees.
        int service = UnityEngine.Random.Range(10, 20) * 360;
        // Picks one of three ending styles: 0, 1 or 2.
        int serviceRand = UnityEngine.Random.Range(0, 3);

        switch (serviceRand)
        {
            case 0:
                // The sound schedule is the same in every case: after 3 s the gun1 loop is
                // replaced by the gun2 loop, and 1.9 s later that is replaced by one-shot gun3,
                // within the five seconds of wheel motion.
                Scheduler.DaleyScheduler(3, () =>
                {
                    SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan);
                    startZhuanPan2 = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                        , "cjj_gun2"),true);

                    Scheduler.DaleyScheduler(1.9f, () =>
                    {
                        SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan2);
                        SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                          ,"cjj_gun3"),false);
                });
                });
                // Case 0 spins one sector past the resting angle, angle * 60 instead of (angle -
                // 1) * 60, in three seconds, then moves to the resting angle in two. With service
                // 3600 and result 4 the targets are -3840, then -180.
                sequence.Append(m_Ctrl.imgZhuan.transform.DOLocalRotate(new Vector3(0, 0, -(service + angle * personAngle)), 3, RotateMode.FastBeyond360).SetEase(Ease.InOutCirc));
                sequence.Append(m_Ctrl.imgZhuan.transform.DOLocalRotate(new Vector3(0, 0, -((angle - 1) * personAngle)), 2, RotateMode.FastBeyond360).SetEase(Ease.InOutCirc));
                // On completion the result screen opens with isCorrect. A correct guess starts
                // another round with InitDaXiao and replaces imgs with the response's rewards for
                // ShowGifts; a wrong one resets with InitStart. Results of 3 or less show message
                // 71139, larger ones show 71140.
                sequence.OnComplete(() =>
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryNewResultScreen>(new UILotteryNewResultScreenParameter(response.isCorrect));

                        if (response.isCorrect)
                        {
                            InitDaXiao();
                            imgs = new List<LotteryRewardInfo>(response.lotteryReward);
                            ShowGifts();
                        }
                        else
                        {
                            InitStart();
                        }

                        if (response.result <= 3)
                        {
                            m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(71139);
                        }
                        else
                        {
                            m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(71140);
                        }

                        GameObjectEx.SetActiveEx(m_Ctrl.imgBigSmall, true);
                    });
                break;
            case 1:
                Scheduler.DaleyScheduler(3, () =>
                {
                    SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan);
                    startZhuanPan2 = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                        , "cjj_gun2"), true);

                    Scheduler.DaleyScheduler(1.9f, () =>
                    {
                        SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan2);
                        SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                          , "cjj_gun3"), false);
                    });
                });
                // Case 1 first stops one sector short at (angle - 2) * 60 beyond the turns, then
                // moves on to the resting angle.
                sequence.Append(m_Ctrl.imgZhuan.transform.DOLocalRotate(new Vector3(0, 0, -(service + (angle - 2) * personAngle)), 3, RotateMode.FastBeyond360).SetEase(Ease.InOutCirc));
                sequence.Append(m_Ctrl.imgZhuan.transform.DOLocalRotate(new Vector3(0, 0, -((angle - 1) * personAngle)), 2, RotateMode.FastBeyond360).SetEase(Ease.InOutCirc));
                sequence.OnComplete(() =>
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryNewResultScreen>(new UILotteryNewResultScreenParameter(response.isCorrect));

                    if (response.isCorrect)
                    {
                        InitDaXiao();
                        imgs = new List<LotteryRewardInfo>(response.lotteryReward);
                        ShowGifts();
                    }
                    else
                    {
                        InitStart();
                    }

                    if (response.result <= 3)
                    {
                        m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(71139);
                    }
                    else
                    {
                        m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(71140);
                    }

                    GameObjectEx.SetActiveEx(m_Ctrl.imgBigSmall, true);
                });
                break;
            case 2:
                Scheduler.DaleyScheduler(3, () =>
                {
                    SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan);
                    startZhuanPan2 = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                        , "cjj_gun2"), true);

                    Scheduler.DaleyScheduler(1.9f, () =>
                    {
                        SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan2);
                        SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                          , "cjj_gun3"), false);
                    });
                });
                // Case 2 spins straight to service plus the resting angle in one five-second
                // tween; since service is whole turns, it ends where the other cases do.
                sequence.Append(m_Ctrl.imgZhuan.transform.DOLocalRotate(new Vector3(0, 0, -(service + (angle - 1) * personAngle)), 5, RotateMode.FastBeyond360).SetEase(Ease.InOutCirc));
                sequence.OnComplete(() =>
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryNewResultScreen>(new UILotteryNewResultScreenParameter(response.isCorrect));

                    if (response.isCorrect)
                    {
                        InitDaXiao();
                        imgs = new List<LotteryRewardInfo>(response.lotteryReward);
                        ShowGifts();
                    }
                    else
                    {
                        InitStart();
                    }

                    if (response.result <= 3)
                    {
                        m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(71139);
                    }
                    else
                    {
                        m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(71140);
                    }

                    GameObjectEx.SetActiveEx(m_Ctrl.imgBigSmall, true);
                });
                break;
            default:
                Scheduler.DaleyScheduler(3, () =>
                {
                    SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan);
                    startZhuanPan2 = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                        , "cjj_gun2"), true);

                    Scheduler.DaleyScheduler(1.9f, () =>
                    {
                        SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan2);
                        SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang")
                          , "cjj_gun3"), false);
                    });
                });
                sequence.Append(m_Ctrl.imgZhuan.transform.DOLocalRotate(new Vector3(0, 0, -(service + angle * personAngle)), 3, RotateMode.FastBeyond360).SetEase(Ease.InOutCirc));
                sequence.Append(m_Ctrl.imgZhuan.transform.DOLocalRotate(new Vector3(0, 0, -((angle - 1) * personAngle)), 2, RotateMode.FastBeyond360).SetEase(Ease.InOutCirc));
                sequence.OnComplete(() =>
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryNewResultScreen>(new UILotteryNewResultScreenParameter(response.isCorrect));

                    if (response.isCorrect)
                    {
                        InitDaXiao();
                        imgs = new List<LotteryRewardInfo>(response.lotteryReward);
                        ShowGifts();
                    }
                    else
                    {
                        InitStart();
                    }

                    if (response.result <= 3)
                    {
                        m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(71139);
                    }
                    else
                    {
                        m_Ctrl.result.text = LanguageUtil.GetLanguageMsgByID(71140);
                    }

                    GameObjectEx.SetActiveEx(m_Ctrl.imgBigSmall, true);
                });
                break;
        }

        // Tracked so that InitStart and OnClose can kill the spin; DOTween's default Kill does not
        // run OnComplete, so a killed spin opens no result screen.
        sequences.Add(sequence);
    }

    /// <summary>
    /// Maps a lottery ID to its slot index in the current shuffled lotteryDefines, or returns 999
    /// when absent. lotteryDefines must already exist; the draw buttons ensure this by calling
    /// OnGai before the request.
    /// </summary>
    private int GetGiftIndex(long lotteryId)
    {
        for (int i = 0; i < lotteryDefines.Count; i++)
        {
            if (lotteryDefines[i].ID == lotteryId)
            {
                return i;
            }
        }

        return 999;
    }

    #endregion
    /// <summary>
    /// Updates the progress bar only for this player's role. t is lotteryAllTimes modulo the luck
    /// count; with a count of 10 and 23 total draws, t = 3, the fill is 0.3 and the text reads
    /// 3/10. A count of zero or less skips the update, which keeps the modulo and the division away
    /// from zero.
    /// </summary>
    private void OnRoleInfo(long rid)
    {
        if (rid == role.roleAttr.rid)
        {
            if (SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount() > 0)
            {
                float t = role.roleAttr.lotteryAllTimes % SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount();
                m_Ctrl.imgJD.fillAmount = t / SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount();
                m_Ctrl.txtJD.text = t + "/" + SingletonTemplate<DataManager>.Instance.GetLotteryLuckCount();
            }
            
        }
    }

    /// <summary>
    /// Null responses and responses with action 3 are ignored, since the claim paths call InitStart
    /// themselves; guesses with actions 1 and 2 drive the wheel.
    /// </summary>
    private void OnLotteryBigOrSmall(SprotoType.Lottery_LotteryBigOrSmall.response response)
    {
        if (response != null)
        {
            if (response.action != 3)
            {
                OnLotteryBigOrSmallRes(response);
            }
        }
    }

    /// <summary>
    /// Fills the reward slots from imgs, up to the number of imgGifts; txtGiftNum is indexed in
    /// step, so it needs at least as many entries. Listeners are cleared before adding, so repeated
    /// calls after each correct guess leave one detail handler per slot. itemDefine is declared
    /// inside the loop, so each handler opens its own item.
    /// </summary>
    private void ShowGifts()
    {
        if (imgs != null && imgs.Count > 0)
        {
            for (int i = 0; i < imgs.Count; i++)
            {
                if (m_Ctrl.imgGifts.Count > i)
                {
                    Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(imgs[i].itemId);
                    m_Ctrl.imgGifts[i].sprite = UITool.GetItemSprite(itemDefine.imageId);
                    m_Ctrl.txtGiftNum[i].text = imgs[i].itemNum.ToString();
                    GameObjectEx.SetActiveEx(m_Ctrl.imgGifts[i], true);
                    Button button = m_Ctrl.imgGifts[i].GetComponent<Button>();
                    button.onClick.RemoveAllListeners();
                    button.onClick.AddListener(()=> {
                        UITool.OpenUIItemDetailsScreen(itemDefine.ID,null, EUIItemMode.Look);
                    });
                }
            }
        }
    }



    /// <summary>
    /// An empty override, so a mask click does nothing; closing is left to the btnClose registered
    /// in InitEvent.
    /// </summary>
    protected override void OnClickMask()
    {
    }

    /// <summary>
    /// Sends action 3, the same request btnLqu and the countdown send, then destroys icons and
    /// clones, kills tweens, stops schedulers, coroutines and sounds, removes the event listeners
    /// and recycles the uispr_choujiang bundle.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        ClientSendProtocolMsg.SendLotteryBigOrSmall(3);

        if (images != null && images.Count > 0)
        {
            foreach (var item in images)
            {
                if (item.Value != null)
                {
                    GameObject.Destroy(item.Value.gameObject);
                }
            }
        }

        images.Clear();
        // images and sequences are set to null after clearing, so no code on this instance may use
        // them after close.
        images = null;

        if (sequences != null && sequences.Count > 0)
        {
            for (int i = 0; i < sequences.Count; i++)
            {
                if (sequences[i] != null)
                {
                    sequences[i].Kill();
                }
            }
        }

        sequences.Clear();
        sequences = null;

        if (schedulerZhuan != null)
        {
            schedulerZhuan.StopScheduler();
        }

        if (gongCtrls != null && gongCtrls.Count > 0)
        {
            for (int i = 0; i < gongCtrls.Count; i++)
            {
                if (gongCtrls[i])
                {
                    GameObject.Destroy(gongCtrls[i].gameObject);
                }
            }
        }

        gongCtrls.Clear();
        // Each removal matches a registration in InitEvent; a missing one would leave the closed
        // screen receiving events.
        EventManager.OnMoveKGEnd.RemoveListener(OnMoveKGEnd);
        EventManager.UnRegSprotoEvent<SprotoType.Lottery_LotteryBegin.response>(OnLotteryBegin);
        EventManager.OnQuqiKGEnd.RemoveListener(OnQuqiKGEnd);
        EventManager.OnDiuKGEnd.RemoveListener(OnDiuKGEnd);
        EventManager.OnKuangGongFiveEnd.RemoveListener(OnKuangGongFiveEnd);
        EventManager.OnRoleInfo.RemoveListener(OnRoleInfo);
        EventManager.UnRegSprotoEvent<SprotoType.Lottery_LotteryBigOrSmall.response>(OnLotteryBigOrSmall);
        if (corouMove != null)
        {
            ctrl.StopCoroutine(corouMove);
        }

        if (corouShowKuangGong != null)
        {
            ctrl.StopCoroutine(corouShowKuangGong);
        }

        if (corouDace != null)
        {
            ctrl.StopCoroutine(corouDace);
        }

        if (schedulerDao != null)
        {
            schedulerDao.StopScheduler();
        }

        // Stopping every stored handle covers looping sounds left running when the screen closes
        // mid-animation or mid-spin.
        SingletonMono<GameMusicMgr>.Instance.StopUISound(walk1Sound);
        SingletonMono<GameMusicMgr>.Instance.StopUISound(waSound);
        SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan);
        SingletonMono<GameMusicMgr>.Instance.StopUISound(startZhuanPan2);
        SingletonMono<GameMusicMgr>.Instance.StopUISound(danceSoud);
        if(waSounds != null && waSounds.Count > 0)
        {
            foreach (var item in waSounds)
            {
                SingletonMono<GameMusicMgr>.Instance.StopUISound(item);
            }
        }

        waSounds.Clear();
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"));
    }
}
