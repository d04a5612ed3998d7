/*
 * Drives one prize cell of the lottery board: its art, the select frame, the highlight and the
 * timed draw effects. Draw calls start delayed callbacks through three Scheduler fields. Each
 * callback hides the chouone effect and either stops the sound it started or broadcasts
 * EventManager.OnflyLottery with the reward and the icon's position. OnDestroy stops each
 * scheduler still held.
 */
using UnityEngine.UI;
using UnityEngine;

public class UILotteryGiftScreen : SubScreenBase
{
    private UILotteryGiftCtrl m_Ctrl;
    /// <summary>
    /// Handle returned by PlayUISound, kept so a delayed callback can stop that sound. Each later
    /// draw call overwrites it.
    /// </summary>
    private int soundId;

    /// <summary>
    /// 启动定时器
    /// </summary>
    private Scheduler scheduler1;

    /// <summary>
    /// 启动定时器
    /// </summary>
    private Scheduler Luckey1;

    /// <summary>
    /// 启动定时器
    /// </summary>
    private Scheduler Luckey2;

    public  UILotteryGiftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // Ctrl is taken in the constructor rather than OnInit, so the cell starts unselected,
        // without the highlight and with the icon not greyed.
        this.m_Ctrl = ctrl as UILotteryGiftCtrl;
        SetSelect(false);
        SetHong(false);
        m_Ctrl.icon.GetComponent<UIGrey>().UnApply();
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The select frame sprite is set here. SetSelect only toggles the frame's visibility.
        m_Ctrl.select.sprite = UITool.GetLotterySprite("img_lottery_guang2");
    }

    public  void Updata(Data.LotteryDefine info)
    {
        m_Ctrl.icon.sprite = UITool.GetLotterySprite(info.imageId.ToString());
        m_Ctrl.bg.sprite = UITool.GetLotterySprite(info.diId);
    }

    /// <summary>
    /// With selected true, after 3.5 s the draw effect gives way to the select frame, the sound stops and
    /// the reward flies out. lotteryReward may be null and is passed on unchanged.
    /// </summary>
    public void SetSelect(bool selected, SprotoType.LotteryRewardInfo lotteryReward = null)
    {
        m_Ctrl.chouone.SetActive(selected);
        if (selected)
        {
            soundId = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("505"));
            scheduler1 = Scheduler.DaleyScheduler(3.5f, () =>
            {
                m_Ctrl.chouone.SetActive(false);
                m_Ctrl.select.SetActiveEx(selected);
                SingletonMono<GameMusicMgr>.Instance.StopUISound(soundId);
                EventManager.OnflyLottery.BroadcastMessage(
                    lotteryReward, m_Ctrl.icon.transform.position);
            });
        }
        else
        {
            // Deselecting hides the frame right away. chouone was already hidden above.
            m_Ctrl.select.SetActiveEx(selected);
        }

    }

    /// <summary>
    /// With a reward, the effect plays without sound and the reward flies out after 3.5 s. Without
    /// one, louckey picks the sound and timing: 1 greys the cell for 5 s after the 3.5 s effect,
    /// while 2 and 3 stop after 2.5 s and 3.5 s. Any other value leaves chouone shown with nothing
    /// scheduled.
    /// </summary>
    public void SelectLuckey(int louckey, SprotoType.LotteryRewardInfo lotteryReward = null,Animator animator = null)
    {
        m_Ctrl.chouone.SetActive(true);
        if (lotteryReward != null)
        {

            Luckey1 = Scheduler.DaleyScheduler(3.5f, () =>
            {
                m_Ctrl.chouone.SetActive(false);
                EventManager.OnflyLottery.BroadcastMessage(lotteryReward, m_Ctrl.icon.transform.position);
            });
        }
        else
        {
            if (louckey == 1)
            {
                soundId = SingletonMono<GameMusicMgr>.Instance.PlayUISound(
                    SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("511"));
                Luckey1 = Scheduler.DaleyScheduler(3.5f, () =>
                 {
                     m_Ctrl.icon.GetComponent<UIGrey>().Apply();
                     UIGrey bgGrey = m_Ctrl.bg.GetComponent<UIGrey>();
                     if (bgGrey == null)
                     {
                         // If bg has no UIGrey, one is added. The icon's UIGrey is fetched without
                         // this check.
                         bgGrey = m_Ctrl.bg.gameObject.AddComponent<UIGrey>();
                     }
                     bgGrey.Apply();
                     if (animator != null)
                     {
                         animator.SetBool("meideng", true);
                     }
                     (agy as UILotteryScreen).InitButton();
                     // Second stage: 5 s after the greying (8.5 s after the call) the cell is
                     // restored and the sound stops. Luckey2 is set only on this path.
                     Luckey2 = Scheduler.DaleyScheduler(5.0f, () =>
                     {
                         m_Ctrl.icon.GetComponent<UIGrey>().UnApply();
                         m_Ctrl.bg.GetComponent<UIGrey>().UnApply();
                         m_Ctrl.chouone.SetActive(false);
                         if (animator != null)
                         {
                             animator.SetBool("meideng", false);
                         }
                         SingletonMono<GameMusicMgr>.Instance.StopUISound(soundId);
                     });
                 }
                );
            }
            else if (louckey == 2)
            {
                soundId = SingletonMono<GameMusicMgr>.Instance.PlayUISound(
                    SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("512"));
                // Shortest timing: 2.5 s, with no greying.
                Luckey1 = Scheduler.DaleyScheduler(2.5f, () =>
                    {
                        SingletonMono<GameMusicMgr>.Instance.StopUISound(soundId);
                        m_Ctrl.chouone.SetActive(false);
                    }
                );
            }
            else if (louckey == 3)
            {
                soundId = SingletonMono<GameMusicMgr>.Instance.PlayUISound(
                    SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("513"));
                Luckey1 = Scheduler.DaleyScheduler(3.5f, () =>
                 {
                     SingletonMono<GameMusicMgr>.Instance.StopUISound(soundId);
                     m_Ctrl.chouone.SetActive(false);
                 }
                );
            }
        }
    }

    public void SetHong(bool show)
    {
        m_Ctrl.hongshan.SetActive(show);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Each scheduler is set only on some paths, so each is checked for null before stopping.
        if (scheduler1 != null)
        {
            scheduler1.StopScheduler();
        }
        if (Luckey1 != null)
        {
            Luckey1.StopScheduler();
        }
        if(Luckey2 != null)
        {
            Luckey2.StopScheduler();
        }
    }
}
