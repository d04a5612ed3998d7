/*
 * Dice animation screen. OnInit points a camera at an instantiated dice prefab and renders it into
 * a texture shown on a raw image. It then starts a sound, arms a 10-second timeout and sends the
 * request with the parameter's num. A non-null response whose action is not 3 stops the timeout
 * and drives the animator with the result. After fixed delays, the sound stops and the screen
 * closes.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;
using SprotoType;

/// <summary>
/// 大小游戏开奖动画
/// </summary>
public class UILotterySaiziScreen : ScreenBase
{
    private UILotterySaiziCtrl m_Ctrl;
    private UILotterySaiziScreenParameter m_Param;
    private Animator animator;
    private int soundId;

    //计时器 超时10s关闭
    private Scheduler scheduler;

    public UILotterySaiziScreen(ScreenParameter parameter) : base("UILotterySaizi", parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UILotterySaiziScreenParameter;
        m_Ctrl = ctrl as UILotterySaiziCtrl;

        var rt = SingletonTemplate<UIAtlasManager>.Instance.LoadUIRdFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "rawLottery");

        m_Ctrl.raw.texture = rt;
        // The same render texture is both the camera target and the raw image source, which is how
        // the 3D dice appear in the UI.
        m_Ctrl._camera.targetTexture = rt;

        var itemObject = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "touziPrf"), m_Ctrl.trans);
        if (itemObject)
        {
            animator = itemObject.GetComponentInChildren<Animator>();
            itemObject.transform.localPosition = Vector3.zero;
            itemObject.transform.localScale = Vector3.one;
            itemObject.SetActive(true);
        }

        // Registered before the request is sent at the end of OnInit, so the reply is handled.
        EventManager.RegSprotoEvent<Lottery_LotteryBigOrSmall.response>(OnBigOrSmall);
        soundId = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("508"), true);


        scheduler = Scheduler.DaleyScheduler(10,()=>
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71143L), true);
            ClientSendProtocolMsg.SendLotteryBigOrSmall(3);
            SingletonMono<GameMusicMgr>.Instance.StopUISound(soundId);
            CloseSelf();
        });

        ClientSendProtocolMsg.SendLotteryBigOrSmall(m_Param.num);
    }
    private void OnLotteryBigOrSmall(int size)
    {
        if (scheduler != null) scheduler.StopScheduler();

        //延迟两秒播放动画
        Scheduler.DaleyScheduler(2f, () =>
        {
            // Delays count from the response: the animation starts at 2 s, the sound stops at 3.5
            // s and the screen closes at 6 s, because both inner delays start inside the 2-second
            // callback.
            animator.SetInteger("touzi", size);

            //1.5秒后暂停摇色子声音
            Scheduler.DaleyScheduler(1.5f, () =>
            {
                SingletonMono<GameMusicMgr>.Instance.StopUISound(soundId);
            });

            //4秒后关闭界面(播放动画)
            Scheduler.DaleyScheduler(4f, () =>
            {
                CloseSelf();
            });
        });

    }

    private void OnBigOrSmall(Lottery_LotteryBigOrSmall.response response)
    {
        if (response == null) return;
        // Responses with action 3, the same value the timeout sends, are dropped and start no
        // animation.
        if (response.action == 3) return;

        OnLotteryBigOrSmall((int)response.result);

    }

    protected override void OnClickMask()
    {

    }

    protected override void OnClose()
    {
        base.OnClose();
        if (scheduler != null) scheduler.StopScheduler();
        EventManager.UnRegSprotoEvent<Lottery_LotteryBigOrSmall.response>(OnBigOrSmall);

    }
}
