/*
 * Animates a lottery wheel by stepping a fading highlight around the gift slots until it stops on
 * a target slot, then broadcasts the result. OnInit collects the prize definitions with ID 1000 or
 * more, whose list positions are the slot numbers. It also remembers the last definition with
 * extra rules as the lucky prize. Start resets state and launches a 0.01 s scheduler, which calls
 * SetLight whenever rewardTime has elapsed. Start also launches a coroutine that varies rewardTime
 * and finally sets endBool. SetGift or GoodLuckey must be called after Start, because Start resets
 * the target to 999 and clears the reward. Lucky draws chain further spins through delayed
 * OnLuckeyNext calls.
 */
using System;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryStartScreen : SubScreenBase
{
    public UILotteryStartScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    private UILotteryStartCtrl m_Ctrl;
    private UILotteryStartScreenParameter m_Param;
    private Scheduler scheduler;
    private int giftIndex;
    private int imgIndex;
    private float time;
    private float lightTime;
    /// <summary>
    /// Seconds between highlight steps. The coroutine changes this value to speed the spin up and
    /// slow it down.
    /// </summary>
    private float rewardTime = 0.8f;
    private Coroutine coroutine;
    private int gift;
    private bool endBool = false;
    private List<Data.LotteryDefine> lotteryDefines;
    private LotteryRewardInfo lotteryReward;
    private bool goodLuckey;
    private int LuckeyIndex;
    private List<LotteryRewardInfo> lotteries;
    private int soundId;
    long goodLuckeyId;
    private bool sanBool;
    private int sanIndex;

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryStartCtrl;
        m_Param = param as UILotteryStartScreenParameter;
        foreach (var item in m_Ctrl.images)
        {
            GameObjectEx.SetActiveEx(item, false);
        }
        lotteryDefines = new List<Data.LotteryDefine>();
        foreach (var item in Common.m_Configs.Lottery)
        {
            // Only entries with an ID of 1000 or more become slots, kept in config order.
            // GetGiftIndex therefore returns a position in this filtered list.
            if(item.ID >= 1000)
            {
                lotteryDefines.Add(item);
            }
            // This check runs for every entry regardless of ID, so a later entry with extra rules
            // replaces an earlier one.
            if(item.extraRule != null && item.extraRule.Count > 0)
            {
                goodLuckeyId = item.ID;
            }
        }
        
        EventManager.OnLuckeyNext.AddEventListener(OnLuckeyNext);
    }

    public void Start()
    {
        imgIndex = 0;
        lightTime = 4f;
        // 999 is the no-target value, the same value GetGiftIndex returns for an unknown id.
        // giftIndex is not reset, so the highlight continues from where the last spin stopped.
        gift = 999;
        lotteryReward = null;
        time = Time.realtimeSinceStartup;
        endBool = false;
        if (scheduler != null) scheduler.StopScheduler();
        // Any running scheduler and coroutine are stopped first, so that a restart does not drive
        // two spins at once.
        scheduler = Scheduler.Get(ctrl, -1, 0.01f, Update).StartScheduler();
        if (coroutine != null) ctrl.StopCoroutine(coroutine);
        coroutine = ctrl.StartCoroutine(StarDrawAni());
    }
    void SetLight()
    {
        var count = m_Ctrl.images.Count;
        // Highlight images are used in rotation, so several can be fading at once while the slot
        // position advances by one each step.
        m_Ctrl.images[imgIndex % count].transform.localPosition = m_Param.giftCtrls[giftIndex % m_Param.giftCtrls.Count].transform.localPosition;
        GameObjectEx.SetActiveEx(m_Ctrl.images[imgIndex % count], true);
        m_Ctrl.images[imgIndex % count].color = new Color(1,1,1,1);
        ShowMove(m_Ctrl.images[imgIndex % count], lightTime);
        SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("504"),false);
        // The spin can stop only after the coroutine has set endBool. It then stops the next time
        // the position equals the target slot.
        if (endBool)
        {
            if(giftIndex % m_Param.giftCtrls.Count == gift)
            {
                if (scheduler != null) scheduler.StopScheduler();
                if (coroutine != null) ctrl.StopCoroutine(coroutine);
                foreach (var item in m_Ctrl.images)
                {
                    GameObjectEx.SetActiveEx(item, false);
                }
                // A lucky landing broadcasts its stage. Stage 2 restarts toward the first listed
                // reward after 3 s. Any stage other than 1 or 2 starts the rapid sequence after
                // 3.5 s.
                if (goodLuckey)
                {
                    goodLuckey = false;
                    if (LuckeyIndex == 1)
                    {
                        EventManager.OnLotteryLuckey.BroadcastMessage(gift, 1, lotteryReward);
                    }
                    else if (LuckeyIndex == 2)
                    {
                        EventManager.OnLotteryLuckey.BroadcastMessage(gift, 2, lotteryReward);
                        Scheduler.DaleyScheduler(3, () =>
                        {
                            OnLuckeyNext(4);
                        });
                    }
                    else
                    {
                        EventManager.OnLotteryLuckey.BroadcastMessage(gift, 3, lotteryReward);
                        Scheduler.DaleyScheduler(3.5f, () =>
                        {
                            OnLuckeyNext(5);
                        });
                    }
                }
                else
                {
                    EventManager.OnLottery.BroadcastMessage(gift, lotteryReward);
                    // In the rapid sequence, each landing advances sanIndex and, after 2 s,
                    // restarts toward the next reward. With 3 rewards, the landings for indexes 0
                    // and 1 trigger restarts for 1 and 2, and the third landing ends the sequence.
                    if (sanBool)
                    {
                        sanIndex++;
                        SingletonMono<GameMusicMgr>.Instance.StopUISound(soundId);
                        if(sanIndex < lotteries.Count)
                        {
                            Scheduler.DaleyScheduler(2, () =>
                            {
                                Start();
                                SetGift(lotteries[sanIndex].targetId, lotteries[sanIndex]);
                            });
                        }
                        else
                        {
                            sanBool = false;
                        }
                        
                    }
                    
                }
            }
        }
        // Both counters advance after every step, including the one that stops. The next spin
        // therefore begins one slot past the landing slot.
        giftIndex++;
        imgIndex++;
    }

    /// <summary>
    /// Fades the image to full opacity over 0.4 s, then to transparent over _time seconds, which is
    /// 4 s as set by Start.
    /// </summary>
    void ShowMove(Image obj,float _time)
    {
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(DOTween.To(() => obj.color, x => obj.color = x,
            new Color(1, 1, 1,1),0.4f));
        mySequence.Append(DOTween.To(() => obj.color, x => obj.color = x,
            new Color(1, 1, 1, 0), _time));
    }

    void Update()
    {
        // Steps follow real time, so scheduler ticks shorter than rewardTime just wait. A long
        // frame still yields only one step.
        if(Time.realtimeSinceStartup - time >= rewardTime)
        {
            time = Time.realtimeSinceStartup;
            SetLight();
        }
    }

    IEnumerator StarDrawAni()
    {
        // In the rapid sequence the highlight moves on every 0.01 s tick and may stop after one
        // second.
        if (sanBool)
        {
            endBool = false;
            rewardTime = 0.01f;
            yield return WaitForSecondsCache.GetWaitForSeconds(1f);
            endBool = true;
        }
        else
        {
            rewardTime = 0.8f;
            endBool = false;
            // On a normal spin, 15 cuts of 0.05 s, one every 0.15 s, take the interval from 0.8 s
            // to 0.05 s. That fast interval is then held for 5 s.
            for (int i = 0; i < 15; i++)
            {
                yield return WaitForSecondsCache.GetWaitForSeconds(0.15f);
                rewardTime -= 0.05f;
            }
            yield return WaitForSecondsCache.GetWaitForSeconds(5);
            while (true)
            {
                // Waits until the highlight reaches a lead position before the target. For a gift
                // of 6 or more, the wait ends at the gift minus 4, so gift 8 waits for position 4.
                // For a lower gift, it waits for the gift plus 16, so gift 2 waits for position
                // 18.
                if((gift >= 6 && gift - giftIndex % m_Param.giftCtrls.Count == 4) || (gift < 6 && giftIndex % m_Param.giftCtrls.Count - gift == 16))
                {
                    break;
                }
                yield return new WaitForEndOfFrame();
            }
            // Six increases of 0.1 s slow the interval to about 0.65 s. Setting endBool afterwards
            // lets the next match stop the spin.
            for (int i = 0; i < 6; i++)
            {
                yield return WaitForSecondsCache.GetWaitForSeconds(0.1f);
                rewardTime += 0.1f;
            }
            endBool = true;
        }
    }

    /// <summary>
    /// Sets the target slot from a prize id. An id outside the filtered list yields 999.
    /// </summary>
    public void SetGift(long num, LotteryRewardInfo _lotteryReward)
    {
        lotteryReward = _lotteryReward;
        gift = GetGiftIndex(num);
    }

    /// <summary>
    /// Aims at the lucky prize's slot and records the stage, plus the rewards that the follow-up
    /// spins will target.
    /// </summary>
    public void GoodLuckey(long num, List<LotteryRewardInfo> _lotteries)
    {
        gift = GetGiftIndex(goodLuckeyId);
        LuckeyIndex = (int)num;
        goodLuckey = true;
        lotteries = _lotteries;
    }

    /// <summary>
    /// Linear search by ID over the filtered prize list. The returned position is the slot number.
    /// </summary>
    int GetGiftIndex(long lotteryId)
    {
        for (int i = 0; i < lotteryDefines.Count; i++)
        {
            if(lotteryDefines[i].ID == lotteryId)
            {
                return i;
            }
        }
        return 999;
    }

    /// <summary>
    /// Stage 4 restarts once toward the first reward. Stage 5 turns on the rapid sequence starting
    /// at index 0. Both read the lotteries list set by GoodLuckey, and other values do nothing.
    /// </summary>
    void OnLuckeyNext(int num)
    {
        if(num == 4)
        {
            Start();
            SetGift(lotteries[0].targetId, lotteries[0]);
        }
        else if(num == 5)
        {
            sanBool = true;
            sanIndex = 0;
            Start();
            SetGift(lotteries[0].targetId, lotteries[0]);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Stops the step timer, the coroutine and the event subscription, so the destroyed control
        // is not driven further.
        if (scheduler != null) scheduler.StopScheduler();
        if (coroutine != null) ctrl.StopCoroutine(coroutine);
        EventManager.OnLuckeyNext.RemoveListener(OnLuckeyNext);
        SingletonMono<GameMusicMgr>.Instance.StopUISound(soundId);
    }
}
