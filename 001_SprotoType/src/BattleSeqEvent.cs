/*
 * Plays back, on the client, the server's queued battle actions for one turn, one entry at a time,
 * and reports to the server when the turn's playback ends. BattleSeqResponse, registered in Init,
 * waits for the scene to be ready, clears leftover effects and sets m_PlayFlag to true. Update
 * then moves an AttackSeqInfo from BattleScene's queue into m_CurAttackSeqInfo and starts
 * PlayBattleByStep, which branches by skill type into chains of RoleBattleEvent animations and
 * callbacks. Most chains end in NextSeq, which clears the current entry and re-arms Update after a
 * 0.5 s gap; an empty queue hands over to WaitPlayOver. m_AttackBackDic tracks attackers still
 * away from their place, and m_DotHotAllCount counts pending damage/heal displays. The last
 * methods send the player's battle commands and highlight valid targets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SprotoType;
using UnityEngine;

/// <summary>
/// A single shared instance plays one battle turn at a time. Nearly every method reads
/// m_CurAttackSeqInfo and the collections on BattleScene.Instance, and its coroutines are started
/// through CoroutineMgr under EWorkType.Battle. Animation callbacks that arrive late therefore act
/// on whatever entry is current when they fire.
/// </summary>
public class BattleSeqEvent : SingletonTemplate<BattleSeqEvent>
{
    /// <summary>
    /// Three-state playback switch. true: Update may take the next queued entry and start it;
    /// IsPlaying also tests for true. false: an entry is animating and Update waits. null: nothing
    /// left to play, set when the queue ran dry or the battle ended; BattleEndDelay waits for this
    /// value.
    /// </summary>
    private bool? m_PlayFlag;
    /// <summary>
    /// Entry currently being animated, null between entries. NextSeq, BattleInit and BattleEnd
    /// clear it. CheckAttackIsBack, AttackRoleMoveToDefense and GroupAttackHandle remove records
    /// from its m_AttackDamageInfo list as targets are resolved, so that list shrinks during
    /// playback.
    /// </summary>
    private BattleScene.AttackSeqInfo m_CurAttackSeqInfo;
    /// <summary>
    /// Pending damage/heal display callbacks for magic. AfterEffectCallBack adds one, and its
    /// callback or DotHotCallBack subtracts one. NextSeq runs when the count reaches zero or below.
    /// BattleEnd resets it to 0.
    /// </summary>
    private int m_DotHotAllCount;
    /// <summary>
    /// Set in the ESCAPE branch of PlayBattleByStep when the local player's own role escapes
    /// successfully, and cleared when a new sequence arrives. While it is true, IsPlaying returns
    /// false, WaitPlayOver sends no play-over message, and BattleEnd(MessageRouteArg) does not
    /// switch state.
    /// </summary>
    private bool m_EscapeFlag;
    /// <summary>
    /// Scene-wide effects taken from the GoManager pool by AfterEffectCallBack. FreeSceneEffect
    /// deletes them before a new one is made and at battle end, so at most one of each is alive.
    /// </summary>
    private GameObject m_DownSceneEffectGo;
    private GameObject m_UpSceneEffectGo;
    /// <summary>
    /// Real time (Time.realtimeSinceStartup) before which Update will not start the next entry.
    /// NextSeq sets it to now + 0.5. For example, NextSeq at 100.2 s lets the next entry start in
    /// the first Update at or after 100.7 s. The initial 0 means the very first entry does not
    /// wait.
    /// </summary>
    private float m_waitNextSeqTime;
    /// <summary>
    /// Maps each attacker GameObject to its target GameObject while that attacker has left its
    /// place and not yet finished. AttackRoleMoveToDefense and GroupAttackHandle add pairs.
    /// AttackMoveBackCallBack, RoleAttackOverBackCallback and the reflex-fly path remove them. When
    /// the last pair is gone the entry ends through NextSeq; otherwise the first remaining pair in
    /// enumeration order is replayed through RoleMoveOverCallBack.
    /// </summary>
    private Dictionary<GameObject, GameObject> m_AttackBackDic = new Dictionary<GameObject, GameObject>();
    /// <summary>
    /// Cleared when Update starts an entry and set again only by WaitPlayOver and BattleEnd. It
    /// stays false from the first entry of a turn until the whole turn has finished, not just one
    /// entry.
    /// </summary>
    public bool IsPlayOver = true;

    /// <summary>
    /// Every registration here has a matching removal in UnInit that uses the same delegate. Adding
    /// a handler on one side without the other leaves it attached after teardown, or fails to
    /// remove it.
    /// </summary>
    public override void Init()
    {
        base.Init();
        MessageRoute.Reg(typeof(Battle_BattleWatchInterrupt.request), BattleWatchInterrupt);
        MessageRoute.Reg(typeof(Battle_BattleWatchCount.request), RefreshWatchCount);
        MessageRoute.Reg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        // OnEndBattle and OnEndWatchBattle share the same handler, so ending a watched battle
        // resets playback the same way as ending a played one.
        EventManager.OnEscapeTweenFinish.AddEventListener(OnEscapeTweenFinish);
        EventManager.OnEndBattle.AddEventListener(BattleEnd);
        EventManager.OnEndWatchBattle.AddEventListener(BattleEnd);
        EventManager.OnUpdateBattleCmdSeq.AddEventListener(OnUpdateBattleCmdSeq);
    }

    public override void UnInit()
    {
        base.UnInit();
        MessageRoute.UnReg(typeof(Battle_BattleWatchInterrupt.request), BattleWatchInterrupt);
        MessageRoute.UnReg(typeof(Battle_BattleWatchCount.request), RefreshWatchCount);
        MessageRoute.UnReg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        EventManager.OnEscapeTweenFinish.RemoveListener(OnEscapeTweenFinish);
        EventManager.OnEndBattle.RemoveListener(BattleEnd);
        EventManager.OnEndWatchBattle.RemoveListener(BattleEnd);
        EventManager.OnUpdateBattleCmdSeq.RemoveListener(OnUpdateBattleCmdSeq);
    }

    private void OnUpdateBattleCmdSeq(SprotoType.Battle_BattleCmdSeq.request req, int nowTurn, bool isWatchVideo)
    {
    }

    /// <summary>
    /// Polled every frame, and does nothing unless m_PlayFlag is true. With no current entry it
    /// dequeues the next one. If the queue is empty it switches the flag to null and starts
    /// WaitPlayOver to close the turn. With an entry present and the 0.5 s gap from NextSeq
    /// elapsed, it starts PlayBattleByStep.
    /// </summary>
    public void Update()
    {
        if (m_PlayFlag == true)
        {
            if (m_CurAttackSeqInfo == null)
            {
                if (BattleScene.Instance.m_BattleAttackSeq.Count > 0)
                {
                    m_CurAttackSeqInfo = BattleScene.Instance.m_BattleAttackSeq.Dequeue();
                }
                else
                {
                    // Setting null before WaitPlayOver starts keeps every later frame out of this
                    // block, so WaitPlayOver starts once per drained queue. BattleSeqWait or
                    // NextSeq set the flag back to true.
                    m_PlayFlag = null;
                    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, WaitPlayOver());
                }
            }
            // Also reached in the same frame as the dequeue above, so a freshly dequeued entry can
            // start without losing a frame.
            if (m_CurAttackSeqInfo != null)
            {
                // The first test lets the initial zero through. After a NextSeq, the entry waits
                // until the stored real time is reached.
                if (m_waitNextSeqTime > 0 && m_waitNextSeqTime > Time.realtimeSinceStartup)
                {
                    return;
                }
                try
                {
                    // The flag is set to false before the coroutine starts. PlayBattleByStep can
                    // reach NextSeq, which sets it back to true, and writing false after that
                    // would leave Update idle with no entry playing.
                    m_PlayFlag = false;
                    IsPlayOver = false;
                    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, PlayBattleByStep());
                }
                catch (Exception e)
                {
                    // If starting fails, the error is logged and m_PlayFlag stays false. Update
                    // then does nothing more until another call sets it to true.
                    Debug.LogError(e.Message + e.StackTrace);
                }
            }
        }
    }

    /// <summary>
    /// Closes the turn once the queue is empty. It waits for death-fly animations, restores
    /// ACTION_ATTACK readiness on every role, refreshes cached info, ticks buff turns, shows HP
    /// bars and sets IsPlayOver. It then checks deaths and either reports play-over to the server
    /// or, after a local escape, leaves the battle. Finally it broadcasts OnBattleSeqPlayOver.
    /// </summary>
    IEnumerator WaitPlayOver()
    {
        // Hard limit so a stuck fly animation cannot hold the turn open. A wait started at 50 s
        // exits in the first frame at or after 60 s, even if a role still reports isDieFlying.
        float timeout = Time.realtimeSinceStartup + 10;
        while (true)
        {
            bool allFlyOver = true;
            foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
            {
                RoleBattleEvent roleBattleEvent = kv.Value.GetComponent<RoleBattleEvent>();
                if (roleBattleEvent.isDieFlying())
                {
                    allFlyOver = false;
                }
            }
            if (allFlyOver || Time.realtimeSinceStartup >= timeout)
            {
                break;
            }
            yield return null;
        }
        // Mirrors BattleSeqWait, which set every role to ACTION_STAND for the duration of
        // playback.
        foreach (KeyValuePair<long, Role> kv in BattleScene.Instance.m_roleInfos)
        {
            kv.Value.readyStatus = (int)BattleRoleAction.ACTION_ATTACK;
        }
        foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
        {
            RoleBattleEvent roleBattleEvent = kv.Value.GetComponent<RoleBattleEvent>();
            roleBattleEvent.UpdateCacheRoleInfo();
        }
        // Passes true to SubRoleBuffTurn on every role, marking this as the new-turn refresh.
        RefreshRoleBuffStatus(true);
        ShowHp(true);
        IsPlayOver = true;
        //回合起始攻击可能让对方死亡，检验死亡比较好，否则会再召唤宠物重新补位
        Dictionary<long, bool> dic = new Dictionary<long, bool>();
        // dic collects the rid of every role that still has a battle GameObject. Below, a
        // play-over message goes only to logged-in rids found here. For example, hadLoginRid {A,
        // B} with only A on the field sends for A alone.
        foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
        {
            RoleBattleEvent roleBattleEvent = kv.Value.GetComponent<RoleBattleEvent>();
            if (roleBattleEvent != null)
            {
                roleBattleEvent.checkDie();
            }
            dic[roleBattleEvent.m_Role.roleAttr.rid] = true;
        }
        // After a local escape no play-over message is sent. The state changes to Gaming only when
        // the battle result is ESCAPE; otherwise nothing happens here apart from the broadcast
        // below.
        if (m_EscapeFlag == false)
        {
            foreach(KeyValuePair<long, bool> kv in Role.hadLoginRid)
            {
                if (dic.ContainsKey(kv.Key))
                {
                    Debug.Log("SendBattleBattlePlayOver:" + kv.Key + " turn:" + BattleScene.Instance.m_turn);
                    ClientSendProtocolMsg.SendBattleBattlePlayOver(kv.Key);
                }
            }
        }
        else
        {
            if (BattleScene.Instance.m_win == (int)BattleResult.ESCAPE)
            {
                StateMachine.Instance.ChangeState<Gaming>(); //成功逃跑
            }
        }
        // Listeners are notified on both branches, including an escape whose result was not
        // ESCAPE.
        EventManager.OnBattleSeqPlayOver.BroadcastMessage();
    }

    /// <summary>
    /// True only while m_PlayFlag is true, that is, between entries before Update picks one up.
    /// While an entry animates the flag is false, so this also returns false then. It returns false
    /// after a local escape as well.
    /// </summary>
    public bool IsPlaying()
    {
        return m_PlayFlag == true && m_EscapeFlag == false;
    }

    /// <summary>
    /// Handles the server push of a new command sequence. A non-null arg whose rid differs from the
    /// current login is ignored; a null arg is accepted. It hides the command UI and hands over to
    /// BattleSeqWait, which starts playback once the scene is ready.
    /// </summary>
    public void BattleSeqResponse(MessageRouteArg arg)
    {
        if (arg != null && arg.rid != Role.curLoginRid)
        {
            return;
        }
        EventManager.HideBattleSelcetTip.BroadcastMessage(null);
        EventManager.HideBattleCmdUI.BroadcastMessage(null);
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, BattleSeqWait());

        Debug.Log("BattleSeqResponse..");
    }

    /// <summary>
    /// Waits until BattleScene finishes initialising, then recycles particles, damage numbers and
    /// magic, aura and buff effects left from the previous turn. Only after one more frame does it
    /// set m_PlayFlag to true, so Update starts the first entry on a cleaned scene.
    /// </summary>
    IEnumerator BattleSeqWait()
    {
        while (!BattleScene.Instance.initFinishFlag)
        {
            yield return null;
        }
        Singleton<GoManager>.Instance.ReleaseParticle();
        SingletonTemplate<BattleRolePoolMange>.Instance.hideDamgeHealGo();
        Singleton<GoManager>.Instance.recycleBattleMagicEffectGo(false);
        Singleton<GoManager>.Instance.recycleBattleAruaEffectGo(false);
        Singleton<GoManager>.Instance.recycleBattleBuffEffectGo(false);

        yield return null;
        m_PlayFlag = true;
        // The escape flag is reset with each new sequence, so an earlier escape does not suppress
        // this turn's play-over message.
        m_EscapeFlag = false;
        EventManager.HideBattleCountTime.BroadcastMessage(null);
        ShowHp(false);
        // Roles stay at ACTION_STAND while the sequence plays; WaitPlayOver switches them to
        // ACTION_ATTACK when it ends.
        foreach (KeyValuePair<long, Role> kv in BattleScene.Instance.m_roleInfos)
        {
            kv.Value.readyStatus = (int)BattleRoleAction.ACTION_STAND;
        }
    }

    /// <summary>
    /// Clears only the current entry. m_AttackBackDic, the counters and the flags are reset by
    /// BattleEnd.
    /// </summary>
    public void BattleInit()
    {
        m_CurAttackSeqInfo = null;
    }

    private void RefreshWatchCount(MessageRouteArg arg)
    {
    }

    /// <summary>
    /// Waits until m_PlayFlag becomes null, meaning the queue drained or the battle ended, or until
    /// 15 s of real time pass, whichever comes first. Nothing runs after the wait.
    /// </summary>
    private IEnumerator BattleEndDelay()
    {
        float timeout = Time.realtimeSinceStartup + 15;
        while (m_PlayFlag != null)
        {
            if (Time.realtimeSinceStartup >= timeout)
            {
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Reacts only when the local player's own role finishes its escape tween: it reports
    /// escape-over to the server and returns to the Gaming state.
    /// </summary>
    private void OnEscapeTweenFinish(RoleBattleEvent roleBattleEvent)
    {

        if (roleBattleEvent.m_Role.roleAttr.rid == Role.curLoginRid)
        {
            ClientSendProtocolMsg.SendBattleBattleEscapeOver();
            StateMachine.Instance.ChangeState<Gaming>(); //成功逃跑
        }
    }

    /// <summary>
    /// Resets all per-playback state; the rid argument is not read. Setting m_PlayFlag to null
    /// stops Update from taking further entries, even if some are still queued.
    /// </summary>
    private void BattleEnd(long rid)
    {
        m_AttackBackDic.Clear();
        m_DotHotAllCount = 0;
        m_CurAttackSeqInfo = null;
        IsPlayOver = true;
        m_PlayFlag = null;
        FreeSceneEffect();
        EventManager.HideBattleRoleCmdUI.BroadcastMessage(null);
    }

    private void BattleWatchInterrupt(MessageRouteArg arg)
    {
        if (BattleScene.Instance.isWatchBattle)
        {
            StateMachine.Instance.ChangeState<Gaming>();
        }
    }

    /// <summary>
    /// Requires a non-null arg with battleEnd set and a positive m_battleIndex, and returns
    /// otherwise. Every accepted call sets mode to END. The state changes here only when no local
    /// escape is in progress and the queue is already empty; otherwise the remaining entries keep
    /// playing.
    /// </summary>
    public void BattleEnd(MessageRouteArg arg)
    {
        if (arg == null || !arg.battleEnd || BattleScene.Instance.m_battleIndex <= 0)
        {
            return;
        }

        BattleScene.Instance.mode = BattleMode.END;
        
        //战报演出期间如果被踢下线等终止战斗的原因
        if (m_EscapeFlag == false && BattleScene.Instance.m_BattleAttackSeq.Count <= 0)
        {
            StateMachine.Instance.ChangeState<Gaming>();
        }
    }

    /// <summary>
    /// Tests whether a battle flag applies to the role numbered battleNo. A flag counts when its
    /// value is in m_NewFlag or its bits overlap m_Flag; with a flag value of 4 and m_Flag 5, 5
    /// &amp; 4 = 4 &gt; 0 gives true. A non-null damageInfo is the only record consulted and must
    /// belong to battleNo, otherwise the result is false. With null, the current entry's records
    /// are searched.
    /// </summary>
    public bool IsExistFlagByDamageInfo(BattleFlag checkFlag, int battleNo, BattleScene.DamgeInfo damageInfo)
    {
        if (damageInfo != null && battleNo == damageInfo.m_DefenseBattleNo)
        {
            if (damageInfo.m_NewFlag.Contains((long)checkFlag))
            {
                return true;
            }
            else if ((damageInfo.m_Flag & (long)checkFlag) > 0)
            {
                return true;
            }
        }
        else if (damageInfo == null)
        {
            // The first record for battleNo decides the answer, even when that answer is false;
            // later records for the same role are not examined. This path requires
            // m_CurAttackSeqInfo to be non-null.
            for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
            {
                if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo != null && battleNo ==
                    m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo)
                {
                    if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_NewFlag.Contains((long)checkFlag))
                    {
                        return true;
                    }
                    else
                    {
                        return (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_Flag & (long)checkFlag) > 0;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Runs when a melee attacker arrives at its target, as a MoveTo callback, and again for the
    /// next pair taken from m_AttackBackDic. It puts the attacker on the top sorting layer and
    /// stands it, waits for the target to settle, and turns the attacker toward it. It then goes to
    /// capture, to the protect sequence, or to the normal hit in RolePhysicalAttackImpl.
    /// </summary>
    public IEnumerator RoleMoveOverCallBack(GameObject attackGo, GameObject defenseGo)
    {
        RoleBattleEvent attackRoleBattleEvent = attackGo.GetComponent<RoleBattleEvent>();
        RoleBattleEvent defenseRoleBattleEvent = defenseGo.GetComponent<RoleBattleEvent>();
        int attackNo = attackRoleBattleEvent.GetBattleNo();
        int defenseNo = defenseRoleBattleEvent.GetBattleNo();
        attackRoleBattleEvent.SetHighestOrderLayer1();
        attackRoleBattleEvent.PlayStand();
        // The flag is set by RolePhysicalAttackImpl from the skill's groupPhysical, and cleared by
        // AttackMoveBackCallBack and the reflex-fly path. While it stays true, arrivals stop here
        // after standing.
        if (BattleScene.Instance.m_groupPhysicalOnce)//群攻也是施法
        {
            yield break;
        }
        // Without a current entry or attacker list there is nothing left to hit, for example after
        // BattleEnd has cleared the entry.
        if (m_CurAttackSeqInfo == null || m_CurAttackSeqInfo.m_AttackBattleNos == null || defenseRoleBattleEvent == null)
        {
            yield break;
        }
        // A single-attacker entry waits up to 1.5 s for the target to return to STAND. Joint
        // attacks, with more than one attacker, skip this wait.
        float timeout = Time.realtimeSinceStartup + 1.5f;
        while (m_CurAttackSeqInfo.m_AttackBattleNos.Count <= 1 && defenseRoleBattleEvent.GetAction() != ActionEnum.STAND)
        {
            if (Time.realtimeSinceStartup >= timeout)
            {
                break;
            }
            yield return null;
        }

        // DirEnum.MAX from GetDirWithPos means no direction was found, so the stored direction and
        // facing are left unchanged.
        DirEnum attackDir = Singleton<BattleLogic>.Instance.GetDirWithPos(attackRoleBattleEvent.GetBattleNowPos(), defenseRoleBattleEvent.GetBattleNowPos(), true);
        if (attackDir != DirEnum.MAX)
        {
            Role tempRole;
            if (BattleScene.Instance.m_roleInfos.TryGetValue(attackNo, out tempRole))
            {
                tempRole.roleAttr.dir = (int)attackDir;
            }
            attackRoleBattleEvent.ChangeDir();
        }
        if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (long)BattleCmd.CAPTURE)
        {
            AttackCaptureDefense(attackGo, defenseGo);
            yield break;
        }
        // Protect case: the first record is flagged m_ProtectRoleStatus and its m_DefenseBattleNo
        // is the protector. If the protector has a GameObject and a role exists five numbers below
        // it (protector 12 gives role 7), the protector moves to that role's battleTargetPos and
        // the attack continues in RoleProtectMoveOverCallback. Meanwhile the role five below plays
        // MoveFall. If either lookup fails, the hit goes straight to RolePhysicalAttackImpl.
        if (m_CurAttackSeqInfo.m_AttackDamageInfo != null && m_CurAttackSeqInfo.m_AttackDamageInfo.Count > 0
                                                          && m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo != null
                                                          && m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_ProtectRoleStatus)
        {
            int protectorNo = (int)m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_DefenseBattleNo;
            if (BattleScene.Instance.m_battleRoleGo.ContainsKey(protectorNo))
            {
                GameObject protectGo = BattleScene.Instance.m_battleRoleGo[protectorNo];
                RoleBattleEvent protectEvent = protectGo.GetComponent<RoleBattleEvent>();
                Role protectRoleDefine;
                if (BattleScene.Instance.m_roleInfos.TryGetValue(protectorNo - 5, out protectRoleDefine))
                {
                    protectEvent.PlayProtectImage();
                    protectEvent.MoveTo(protectRoleDefine.battleTargetPos, 2f, RoleProtectMoveOverCallback, attackGo, false, true, true);
                    defenseRoleBattleEvent.SetProtectGo(protectGo);
                    if (BattleScene.Instance.m_battleRoleGo.ContainsKey(protectorNo - 5))
                    {
                        BattleScene.Instance.m_battleRoleGo[protectorNo - 5].GetComponent<RoleBattleEvent>().MoveFall(1.5f, true, 2);
                    }
                }
                else
                {
                    RolePhysicalAttackImpl(attackGo, defenseGo, false, m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo); //被保护者是宠物采用正常的物理攻击
                }
            }
            else
            {
                RolePhysicalAttackImpl(attackGo, defenseGo, false, m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo);
            }
        }
        else
        {
            RolePhysicalAttackImpl(attackGo, defenseGo, false, m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo);
        }
    }

    /// <summary>
    /// Runs when the protector reaches the protected role's place. It calls FaceSelfPos on the
    /// protector and starts the normal hit against the first record's defender, which must still be
    /// in m_battleRoleGo.
    /// </summary>
    IEnumerator RoleProtectMoveOverCallback(GameObject protectGo, GameObject attackGo)
    {
        protectGo.GetComponent<RoleBattleEvent>().FaceSelfPos();
        int defenseNo = (int)m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_DefenseBattleNo;
        GameObject defenseGo = BattleScene.Instance.m_battleRoleGo[defenseNo];
        RolePhysicalAttackImpl(attackGo, defenseGo, false, m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo);
        yield return null;
    }

    /// <summary>
    /// Plays one melee swing. It chooses the hit effect, stores the skill's groupPhysical in
    /// m_groupPhysicalOnce, builds the target list and starts PlayAttack. A single attacker gets
    /// RoleAttackOverCallBack and its hit effect right away. In a joint attack the swing ends in
    /// RoleAttackOverBackCallback, which shows the hit and passes the turn to the next attacker.
    /// </summary>
    private void RolePhysicalAttackImpl(GameObject attackGo, GameObject defenseGo, bool protect = false,
        BattleScene.DamgeInfo damgeInfo = null)
    {
        int defenseNo;
        defenseNo = defenseGo.GetComponent<RoleBattleEvent>().GetBattleNo();
        BattleSide defenseSide = Singleton<BattleLogic>.Instance.ThisSide(defenseNo);
        // The default hit effect is 160000 in front. It is replaced by the skill's afterEffect
        // when that id is positive, and then by afterEffectDown when the target is on SIDE_DOWN. A
        // skill with both set, hitting a SIDE_DOWN target, therefore uses afterEffectDown.
        int attackEffect = 160000;
        BattleEffectType effectType = BattleEffectType.FRONT;
        Data.SkillDefine skillInfo = null;
        RoleBattleEvent roleBattleEvent = attackGo.GetComponent<RoleBattleEvent>();
        if (m_CurAttackSeqInfo.m_SkillInfo.skillId > 0)
        {
            // A positive skillId must resolve to a skill, because the result is used without a
            // null check.
            skillInfo = Common.m_Configs.GetSkillByID((int)m_CurAttackSeqInfo.m_SkillInfo.skillId);
            if (skillInfo.afterEffect.effectId > 0)
            {
                effectType = (BattleEffectType)skillInfo.afterEffect.type;
                attackEffect = skillInfo.afterEffect.effectId;
            }
            if (skillInfo.afterEffectDown.effectId > 0 && defenseSide == BattleSide.SIDE_DOWN)
            {
                effectType = (BattleEffectType)skillInfo.afterEffectDown.type;
                attackEffect = skillInfo.afterEffectDown.effectId;
            }
            BattleScene.Instance.m_groupPhysicalOnce = skillInfo.groupPhysical;
        }
        List<GameObject> defenseGos = new List<GameObject>();
        if (skillInfo != null && skillInfo.onceFlag)//宠物合击的处理方式是一次群攻，全体被判定
        {
            // Every record's defender must be in m_battleRoleGo, because the dictionary indexer
            // throws for a missing key.
            for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
            {
                defenseNo = (int)m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                defenseGos.Add(BattleScene.Instance.m_battleRoleGo[defenseNo]);
            }
        }
        else
        {
            defenseGos.Add(defenseGo);
        }
        // The die flags come from the first target only, using the passed damgeInfo, or the
        // entry's records when it is null.
        RoleBattleEvent defenseRoleBattleEvent = defenseGos[0].GetComponent<RoleBattleEvent>();
        bool flyFlag = IsExistFlagByDamageInfo(BattleFlag.ROLE_DIE, defenseRoleBattleEvent.GetBattleNo(), damgeInfo);
        bool moveFallFlag = IsExistFlagByDamageInfo(BattleFlag.ROLE_FLY, defenseRoleBattleEvent.GetBattleNo(), damgeInfo);
        if (m_CurAttackSeqInfo.m_AttackBattleNos.Count == 1)
        {
            // die is true when either ROLE_DIE or ROLE_FLY is set for that target.
            bool die = (flyFlag || moveFallFlag) ? true : false;
            roleBattleEvent.PlayAttack(defenseGos, RoleAttackOverCallBack, false, protect,false,die, damgeInfo);
            ShowDefenseHurtEffect(attackGo, defenseGos, attackEffect, effectType, true, damgeInfo);
        }
        else//合击的处理方式
        {
            Debug.Log("合击：" + roleBattleEvent.GetBattleNo());
            //攻击动画播放完成后流血特效播放，然后上浮消失
            roleBattleEvent.PlayAttack(defenseGos, RoleAttackOverBackCallback, false, false,false,false, damgeInfo);
        }
    }

    /// <summary>
    /// Shows the hit reaction on each target: an invincible marker, a dodge, absorb or miss
    /// reaction, or a hit effect with knockback and damage numbers. Each target starts from
    /// attackEffect, or from 160000 when attackEffect is not positive. Flags are looked up per
    /// target; with a non-null damgeInfo, any target other than its m_DefenseBattleNo gets every
    /// flag false. The numbers all come from the single damgeInfo.
    /// </summary>
    void ShowDefenseHurtEffect(GameObject attackGo, List<GameObject> defenseGos, int attackEffect = 0,
        BattleEffectType effectType = BattleEffectType.FRONT, bool isMoveFall = true, BattleScene.DamgeInfo damgeInfo = null)
    {
        RoleBattleEvent defenseGoEvent;
        bool defenseFlag = false;
        bool isCrit = false;
        bool isDodge = false;
        bool isAnnaly = false;
        bool isInvincible = false;
        bool isMiss = false;
        bool isReflex = false;
        bool isFly = false;
        bool isDie = false;
        int soundAttackEffect = 160000;
        PaticleAttackEffect particAttackEffect = PaticleAttackEffect.NONE;
        if (attackEffect > 0)
        {
            soundAttackEffect = attackEffect;
        }
        // attackEffectBk keeps the starting effect, so a crit or defense change made for one
        // target is undone at the top of the next iteration.
        int attackEffectBk = soundAttackEffect;
        bool isBlock = false;
        for (int i = 0; i < defenseGos.Count; i++)
        {
            if (defenseGos[i] == null)
            {
                continue;
            }
            particAttackEffect = PaticleAttackEffect.NONE;
            soundAttackEffect = attackEffectBk;
            defenseGoEvent = defenseGos[i].GetComponent<RoleBattleEvent>();
            int defenseNo = defenseGoEvent.GetBattleNo();
            defenseGoEvent.ChangeDir();


            // Invincible takes precedence: when it is set, no other flag is read and only the
            // 160006 marker is shown.
            isInvincible = IsExistFlagByDamageInfo(BattleFlag.INVINCIBLE, defenseNo, damgeInfo);
            if (isInvincible == false)
            {
                defenseFlag = IsExistFlagByDamageInfo(BattleFlag.DEFENSE, defenseNo, damgeInfo);
                isBlock = IsExistFlagByDamageInfo(BattleFlag.BLOCK, defenseNo, damgeInfo);
                isCrit = IsExistFlagByDamageInfo(BattleFlag.CRIT, defenseNo, damgeInfo);
                isDodge = IsExistFlagByDamageInfo(BattleFlag.DODGE, defenseNo, damgeInfo);
                isMiss = IsExistFlagByDamageInfo(BattleFlag.MISS, defenseNo, damgeInfo);
                isAnnaly = IsExistFlagByDamageInfo(BattleFlag.PHYSICAL_ABSORB, defenseNo, damgeInfo);
                isReflex = IsExistFlagByDamageInfo(BattleFlag.PHYSICAL_REFLEX, defenseNo, damgeInfo);
                isFly = IsExistFlagByDamageInfo(BattleFlag.FLY, defenseNo, damgeInfo);
                isDie = IsExistFlagByDamageInfo(BattleFlag.DIE, defenseNo, damgeInfo);

                // Dodge, absorb and miss suppress the hit effect and knockback. They are handled
                // in the else branch: dodge first, then absorb, then miss.
                if (isDodge == false && isAnnaly == false && isMiss == false)
                {
                    string sound = "red";
                    // Crit and defense swap the effect only while it is still the default 160000.
                    // With both set, crit runs first and changes it to 200221, so the defense test
                    // then fails and the crit effect stays. A skill-supplied effect is never
                    // swapped.
                    if (isCrit && soundAttackEffect == 160000)
                    {
                        soundAttackEffect = 200221;
                        sound = "crit";
                    }
                    if (defenseFlag && soundAttackEffect == 160000)
                    {
                        soundAttackEffect = 160001;
                        sound = "blue";
                    }
                    if (particAttackEffect != PaticleAttackEffect.NONE)
                    {
                        defenseGoEvent.PlayParticleAttackEffect(particAttackEffect);
                    }
                    else
                    {
                        // With the new damage display, a crit uses SetDamageEffect; every other
                        // case plays the chosen effect id through SetSelfEffect.
                        if (!string.IsNullOrEmpty(sound) && sound == "crit" && DataManager.Instance.UseNewBattleDamageShow())
                        {
                            defenseGoEvent.SetDamageEffect(sound, false);
                        }
                        else
                        {
                            defenseGoEvent.SetSelfEffect(soundAttackEffect, effectType, new Vector3(0, 0.1f), null, null, false, true, RoleImageType.ATTACKEFFECT);
                        }

                    }
                    // PHYSICAL_REFLEX skips the knockback and the numbers for this target.
                    if (isReflex == false)
                    {
                        // With isMoveFall false, as in joint-attack swings before the last one,
                        // only the hurt animation plays. Numbers appear on the call where
                        // isMoveFall is true.
                        if (isMoveFall)
                        {
                            defenseGoEvent.MoveFall(1f, false, 1);
                            defenseGoEvent.PlayHurt(attackGo, defenseFlag, 0f, isBlock);
                            //伤害值显示
                            float hurtWaitTime = 0;
                            List<StringBuilder> sbList = new List<StringBuilder>();
                            // A dying or flying target delays the old-style number by 0.8 s. The
                            // new display does not use hurtWaitTime.
                            if (isDie || isFly)
                            {
                                hurtWaitTime = 0.8f;
                            }
                            StringBuilder sb = new StringBuilder();
                            NewDamageShowInfo damageShowInfo = new NewDamageShowInfo();
                            List<NewDamageShowInfo> newDamageShowInfoList = new List<NewDamageShowInfo>();
                            // damgeInfo must be non-null on this path. Role damage and ride damage
                            // are shown only when positive; in the old display the ride value goes
                            // on a second line, so 120 and 30 appear as two lines.
                            long roleDamage = damgeInfo.m_Damage;
                            long rideDamage = damgeInfo.m_RideDamage;
                            if (roleDamage > 0 || rideDamage > 0)
                            {
                                if (roleDamage > 0)
                                {
                                    if (!DataManager.Instance.UseNewBattleDamageShow())
                                    {
                                        sb.Append(string.Format("<color=#FF3200>{0}", roleDamage));
                                    }
                                    else
                                    {
                                        damageShowInfo.roleValue = roleDamage;
                                        damageShowInfo.color = "r";
                                    }
                                }
                                if (rideDamage > 0)
                                {
                                    if (!DataManager.Instance.UseNewBattleDamageShow())
                                    {
                                        sb.Append(string.Format("\n<color=#FF3200>{0}", rideDamage));
                                    }
                                    else
                                    {
                                        damageShowInfo.rideValue = rideDamage;
                                        damageShowInfo.rideColor = "r";
                                    }
                                }
                                if (!DataManager.Instance.UseNewBattleDamageShow())
                                {
                                    sbList.Add(sb);
                                }
                                else
                                {
                                    damageShowInfo.isHeal = false;
                                    newDamageShowInfoList.Add(damageShowInfo);
                                }
                            }
                            if (!DataManager.Instance.UseNewBattleDamageShow())
                            {
                                if (sbList.Count > 0)
                                {
                                    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, defenseGoEvent.ShowDamageHealImpl(sbList, 0, 0, hurtWaitTime));
                                }
                            }
                            else
                            {
                                if (newDamageShowInfoList.Count > 0)
                                {
                                    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, defenseGoEvent.NewShowDamageHealImpl(newDamageShowInfoList, 0, 0f));
                                }
                            }
                        }
                        else
                        {
                            defenseGoEvent.OnlyPlayHurt(defenseFlag);
                        }
                    }
                }
                else
                {
                    // PlayDodge receives true only for the first target in the list.
                    if (isDodge)
                    {
                        defenseGoEvent.PlayDodge(i == 0);
                    }
                    else if (isAnnaly)
                    {
                        defenseGoEvent.SetSelfEffect(160007, effectType, new Vector3(0, 0.2f), null, null, true, false, RoleImageType.EFFECT);
                    }
                    else if (isMiss)
                    {
                        defenseGoEvent.PlayMiss();
                    }
                }
            }
            else if (isInvincible)
            {
                soundAttackEffect = 160006;
                defenseGoEvent.SetSelfEffect(soundAttackEffect, effectType, new Vector3(0, 0.4f), null, null, true, false, RoleImageType.EFFECT);
                Debug.Log("isInvincible:" + isInvincible + "#defenseNo:" + defenseNo);
            }
        }
    }


    /// <summary>
    /// Joint-attack chain, called when one attacker's swing ends, and acting only if that attacker
    /// is listed in the entry. The attacker leaves m_AttackBackDic; if none remain,
    /// RoleAttackOverCallBack resolves the hit. Otherwise the attacker walks back and the next one
    /// swings. With A, B and C: A ends and B swings without death or knockback; B ends and C swings
    /// with the die flag and knockback, since one pair is left; C ends and the hit resolves.
    /// </summary>
    private void RoleAttackOverBackCallback(GameObject attackGo, List<GameObject> defenseGos, BattleScene.DamgeInfo damgeInfo = null)
    {
        RoleBattleEvent attackRoleBattleEvent = attackGo.GetComponent<RoleBattleEvent>();
        int attackNo = attackRoleBattleEvent.GetBattleNo();
        for (int i = 0; i < m_CurAttackSeqInfo.m_AttackBattleNos.Count; i++)
        {
            if (attackNo == m_CurAttackSeqInfo.m_AttackBattleNos[i])
            {
                if (m_AttackBackDic.ContainsKey(attackGo))
                {
                    m_AttackBackDic.Remove(attackGo);
                }
                //合击播放流血特效和规划回原位最后一次调用
                if (m_AttackBackDic.Count <= 0)
                {
                    RoleAttackOverCallBack(attackGo, defenseGos, damgeInfo);
                    return;
                }
                int defenseNo = defenseGos[0].GetComponent<RoleBattleEvent>().GetBattleNo();
                bool flyFlag = IsExistFlagByDamageInfo(BattleFlag.ROLE_DIE, defenseNo, damgeInfo);
                bool moveFallFlag = IsExistFlagByDamageInfo(BattleFlag.ROLE_FLY, defenseNo, damgeInfo);
                bool die = (flyFlag || moveFallFlag) ? true : false;
                // A finished attacker walks straight back. MoveBack gets no callback, so it is not
                // counted a second time.
                attackRoleBattleEvent.MoveBack(null, false, 2, true);
                GameObject tempAttackGo = null;
                long nextBattlePos = -1;
                // Picks the first remaining attacker whose roleBattlePos differs from attackNo.
                // Since attackGo was just removed, that is normally the first pair.
                foreach (KeyValuePair<GameObject, GameObject> kv in m_AttackBackDic)
                {
                    tempAttackGo = kv.Key;
                    nextBattlePos = kv.Key.GetComponent<RoleBattleEvent>().m_Role.roleBattlePos;
                    if (nextBattlePos != attackNo)
                    {
                        break;
                    }
                }
                if (tempAttackGo != null)
                {
                    tempAttackGo.GetComponent<RoleBattleEvent>().PlayAttack(defenseGos, RoleAttackOverBackCallback, false, false, false,
                                                                            die && m_AttackBackDic.Count == 1, damgeInfo);
                }
                // The hurt effect for this swing is shown now, with knockback only when exactly
                // one attacker is left.
                ShowDefenseHurtEffect(attackGo, defenseGos, 0, BattleEffectType.FRONT, m_AttackBackDic.Count == 1, damgeInfo);
                Debug.Log("ShowDefenseHurtEffect:" + nextBattlePos);
                return;
            }
        }
    }

    //物理攻击播放完毕后回调
    public void RoleAttackOverCallBack(GameObject attackGo, List<GameObject> defenseGos, BattleScene.DamgeInfo damgeInfo = null)
    {
        // Resolves a melee hit once the swing finishes. For each target it frees the attack
        // effect. On dodge it tries a counter through NewBeatBackHandle; otherwise the target goes
        // back and the attacker's return is checked. On a hit it shows damage through
        // ShowDamageHeal and picks the target's reaction from the return code. For onceFlag skills
        // only the first target reacts; the others just stand.
        RoleBattleEvent attackRoleBattleEvent = attackGo.GetComponent<RoleBattleEvent>();
        int defenseNo = defenseGos[0].GetComponent<RoleBattleEvent>().GetBattleNo(); ;
        bool beFly = IsExistFlagByDamageInfo(BattleFlag.ROLE_DIE, defenseNo, damgeInfo);
        bool moveFallFlag = IsExistFlagByDamageInfo(BattleFlag.ROLE_FLY, defenseNo, damgeInfo);
        bool isInvincible = false;
        bool groupOnce = false;
        Data.SkillDefine skillInfo = null;
        if (m_CurAttackSeqInfo.m_SkillInfo.skillId > 0)
        {
            skillInfo = Common.m_Configs.GetSkillByID((int)m_CurAttackSeqInfo.m_SkillInfo.skillId);
        }
        if (skillInfo != null)
        {
            if (skillInfo.onceFlag)
            {
                groupOnce = true;
            }
        }
        for (int i = 0; i < defenseGos.Count; i++)
        {
            RoleBattleEvent defenseRoleBattleEvent = defenseGos[i].GetComponent<RoleBattleEvent>();
            defenseRoleBattleEvent.FreeAttackEffect();
            if (IsExistFlagByDamageInfo(BattleFlag.DODGE, defenseRoleBattleEvent.m_RoleBattlePos, damgeInfo))
            {
                //反击
                if (!NewBeatBackHandle(attackRoleBattleEvent, defenseRoleBattleEvent, damgeInfo))
                {
                    defenseRoleBattleEvent.MoveBack(DefenseMoveBackCallBack, false, 1.5f);
                    CheckAttackIsBack(attackGo, defenseGos[i], false, false, damgeInfo);
                }
            }
            else
            {
                isInvincible = IsExistFlagByDamageInfo(BattleFlag.INVINCIBLE, defenseRoleBattleEvent.m_RoleBattlePos, damgeInfo);
                bool isMiss = IsExistFlagByDamageInfo(BattleFlag.MISS, defenseRoleBattleEvent.m_RoleBattlePos, damgeInfo);
                // beFly is recomputed for each target: true for invincible, absorb, miss or a
                // BEATBACK entry, and false otherwise. It is passed on to PlayHurtBack.
                if ((isInvincible ||
                    IsExistFlagByDamageInfo(BattleFlag.PHYSICAL_ABSORB, defenseRoleBattleEvent.m_RoleBattlePos, damgeInfo)
                    || isMiss)
                    || m_CurAttackSeqInfo.m_SkillInfo.skillType == (long)BattleCmd.BEATBACK)
                {
                    beFly = true;
                }
                else
                {
                    beFly = false;
                }
                int defenseBattleNo = defenseGos[i].GetComponent<RoleBattleEvent>().GetBattleNo();
                // ShowDamageHeal returns 1 for damage and reflex, 2 for damage only, 3 for reflex
                // only and 0 for neither. Codes 1 and 2 play a knockback that ends in
                // RoleHurtBackCallBack; 0 calls that callback at once. Code 3 only stands the
                // target; in that case RoleReflexCallback was handed to the target's
                // ShowDamageHeal.
                int checkBackFlag = ShowDamageHeal(attackGo, defenseBattleNo, null, false, false, RoleReflexCallback);
                if (!groupOnce || i == 0)
                {
                    if (checkBackFlag == 1)
                    {
                        defenseRoleBattleEvent.PlayHurtBack(attackGo, RoleHurtBackCallBack, beFly, moveFallFlag, damgeInfo, false);
                    }
                    else if (checkBackFlag == 2)
                    {
                        defenseRoleBattleEvent.PlayHurtBack(attackGo, RoleHurtBackCallBack, beFly, moveFallFlag, damgeInfo, false);
                    }
                    else if (checkBackFlag == 0)
                    {
                        RoleHurtBackCallBack(attackGo, defenseGos[i], null);
                    }
                    else if (checkBackFlag == 3)
                    {
                        defenseRoleBattleEvent.PlayStand();
                    }
                }
                else
                {
                    defenseRoleBattleEvent.PlayStand();
                }
                //保护者技能回滚
                if (defenseRoleBattleEvent.isProtectGo() && BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseRoleBattleEvent.GetBattleNo() - 5))
                {
                    // When the target was a protector, the role five numbers below it walks back
                    // as well, over 0.5 s.
                    BattleScene.Instance.m_battleRoleGo[defenseRoleBattleEvent.GetBattleNo() - 5].GetComponent<RoleBattleEvent>().MoveBack(null, false, 0.5f);
                }
            }
        }
    }

    /// <summary>
    /// Counter-attack, taken when the record carries a positive m_BeatBackDamge; otherwise returns
    /// false and the caller continues normally. The attacker's HP, and its ride HP when rideAttr
    /// exists, are reduced locally and clamped at 0, so 120 HP hit for 150 becomes 0 rather than
    /// -30. The defender then walks back and, on arrival, swings at the attacker, ending in
    /// RoleBeatBackAttackOverCallBack. Returning true tells the caller this chain takes over.
    /// </summary>
    private bool NewBeatBackHandle(RoleBattleEvent attackRoleBattleEvent, RoleBattleEvent defenseRoleBattleEvent,BattleScene.DamgeInfo damgeInfo)
    {
        if (damgeInfo != null && damgeInfo.m_BeatBackDamge > 0)
        {
            Debug.Log("新反击");
            defenseRoleBattleEvent.PlayCounterImage();
            List<GameObject> ls = new List<GameObject>();
            ls.Add(attackRoleBattleEvent.gameObject);
            attackRoleBattleEvent.m_Role.roleAttr.hp = attackRoleBattleEvent.m_Role.roleAttr.hp - damgeInfo.m_BeatBackDamge;
            if (attackRoleBattleEvent.m_Role.roleAttr.hp < 0)
            {
                attackRoleBattleEvent.m_Role.roleAttr.hp = 0;
            }
            if (damgeInfo.m_BeatBackRideDamge > 0 && attackRoleBattleEvent.m_Role.rideAttr != null)
            {
                attackRoleBattleEvent.m_Role.rideAttr.hp = attackRoleBattleEvent.m_Role.rideAttr.hp - damgeInfo.m_BeatBackRideDamge;
                if (attackRoleBattleEvent.m_Role.rideAttr.hp < 0)
                {
                    attackRoleBattleEvent.m_Role.rideAttr.hp = 0;
                }
            }
            if (damgeInfo.m_BeatBackRideDie)
            {
                attackRoleBattleEvent.FallHorse();
            }
            attackRoleBattleEvent.PlayHurt(null, false, 0, false);
            defenseRoleBattleEvent.MoveBack(delegate(GameObject rgo, bool ff)
            {
                // The sorting layers are swapped so the counter-attacker draws above its target.
                attackRoleBattleEvent.SetOrderLayer(0, 0, 0);
                defenseRoleBattleEvent.SetHighestOrderLayer1();
                defenseRoleBattleEvent.PlayAttack(ls, RoleBeatBackAttackOverCallBack, false, false, false, false, damgeInfo);
                // New-style numbers are shown as the counter swing starts; old-style numbers are
                // shown later, in RoleBeatBackAttackOverCallBack.
                if (DataManager.Instance.UseNewBattleDamageShow())
                {
                    NewDamageShowInfo damageShowInfo = new NewDamageShowInfo();
                    damageShowInfo.roleValue = damgeInfo.m_BeatBackDamge;
                    damageShowInfo.color = "r";
                    if (damgeInfo.m_BeatBackRideDamge > 0)
                    {
                        damageShowInfo.rideValue = damgeInfo.m_BeatBackRideDamge;
                        damageShowInfo.rideColor = "r";
                    }
                    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, attackRoleBattleEvent.NewShowDamageHealImpl(new List<NewDamageShowInfo> {damageShowInfo}, 0, 0));
                }
            }, false, 1.5f);
            return true;
        }
        return false;
    }

    /// <summary>
    /// End of a counter swing. Here attackGo is the counter-attacker and defenseGos[0] is the
    /// original attacker. After the old-style number, it calls CheckAttackIsBack with the roles
    /// swapped, so the original attacker returns, flies off (m_BeatBackFly) or dies on return
    /// (m_BeatBackDie). damgeInfo must be non-null.
    /// </summary>
    public void RoleBeatBackAttackOverCallBack(GameObject attackGo, List<GameObject> defenseGos,BattleScene.DamgeInfo damgeInfo = null)
    {
        RoleBattleEvent attackEvent = attackGo.GetComponent<RoleBattleEvent>();
        RoleBattleEvent defenseEvent = defenseGos[0].GetComponent<RoleBattleEvent>();
        if (!DataManager.Instance.UseNewBattleDamageShow())
        {
            StringBuilder sbHeal = new StringBuilder();
            sbHeal.Append(string.Format("<color=#FF3200>{0}", damgeInfo.m_BeatBackDamge));
            if (damgeInfo.m_BeatBackRideDamge > 0)
            {
                sbHeal.Append(string.Format("\n<color=#FF3200>{0}", damgeInfo.m_BeatBackRideDamge));
            }
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, defenseEvent.ShowDamageHealImpl(new List<StringBuilder> { sbHeal }, 0, 0, 0f));
        }
        attackEvent.PlayStand();
        CheckAttackIsBack(defenseGos[0], attackGo, damgeInfo.m_BeatBackFly, damgeInfo.m_BeatBackDie, damgeInfo);
    }

    /// <summary>
    /// Runs after a target's knockback. Without ROLE_FLY, it first offers a counter when an
    /// attacker is given, and returns if one starts; otherwise the target walks back and dies or
    /// stands on arrival. With ROLE_FLY, the target flies off. When attackGo is null there is no
    /// return check, and a record marked m_isLastRemote ends the entry here through NextSeq.
    /// </summary>
    public void RoleHurtBackCallBack(GameObject attackGo,GameObject defenseGo, BattleScene.DamgeInfo damgeInfo = null)
    {
        RoleBattleEvent defenseRoleBattleEvent = defenseGo.GetComponent<RoleBattleEvent>();
        int defenseNo = defenseRoleBattleEvent.GetBattleNo();
        // With a null damgeInfo, IsExistFlagByDamageInfo falls back to searching the entry's
        // records.
        if (!IsExistFlagByDamageInfo(BattleFlag.ROLE_FLY, defenseNo, damgeInfo))
        {
            if (attackGo != null)
            {
                RoleBattleEvent attackRoleBattleEvent = attackGo.GetComponent<RoleBattleEvent>();
                // A started counter owns the rest of the chain, including its own
                // CheckAttackIsBack, so this method stops here.
                if (NewBeatBackHandle(attackRoleBattleEvent, defenseRoleBattleEvent, damgeInfo))
                {
                    return;
                }
            }
            bool isDie = IsExistFlagByDamageInfo(BattleFlag.ROLE_DIE, defenseNo, damgeInfo);
            defenseRoleBattleEvent.MoveBack((GameObject rgo, bool ff) =>
            {
                if (ff)
                {
                    rgo.GetComponent<RoleBattleEvent>().PlayDie();
                }
                else
                {
                    rgo.GetComponent<RoleBattleEvent>().PlayStand();
                }
                if (damgeInfo != null && damgeInfo.m_isLastRemote)
                {
                    NextSeq();
                    Debug.Log("NextSeq m_isLastRemote");
                }
            }, isDie, 1.5f);
        }
        else
        {
            defenseRoleBattleEvent.PlayFly(attackGo == null);
            if (damgeInfo != null && damgeInfo.m_isLastRemote)
            {
                NextSeq();
                Debug.Log("NextSeq m_isLastRemote1");
            }
        }
        if (attackGo != null)
        {
            CheckAttackIsBack(attackGo, defenseGo, false, false, damgeInfo);
        }
    }

    /// <summary>
    /// Decides, after one target is resolved, whether the attacker goes home or on to its next
    /// target. It first removes the consumed record: all of them for onceFlag skills, the first one
    /// when attacker and target are the same object, and otherwise the first record for this
    /// target. With records for 11 and 12, resolving 11 sends the attacker on to 12; after 12 none
    /// are left and it returns.
    /// </summary>
    void CheckAttackIsBack(GameObject attackGo, GameObject defenseGo, bool attackNoFly = false, bool attackNoDie = false, BattleScene.DamgeInfo damgeInfo = null)
    {
        RoleBattleEvent attackRoleBattleEvent = attackGo.GetComponent<RoleBattleEvent>();
        Data.SkillDefine skillInfo = null;
        if (m_CurAttackSeqInfo == null)
        {
            Debug.LogError("m_CurAttackSeqInfo == null");
        }
        if (m_CurAttackSeqInfo.m_SkillInfo.skillId > 0)
        {
            skillInfo = Common.m_Configs.GetSkillByID((int)m_CurAttackSeqInfo.m_SkillInfo.skillId);
        }
        if (m_CurAttackSeqInfo.m_AttackDamageInfo.Count > 0)
        {
            if (skillInfo != null && skillInfo.onceFlag)
            {
                m_CurAttackSeqInfo.m_AttackDamageInfo.Clear();
            }
            else if (attackRoleBattleEvent.GetBattleNo() == defenseGo.GetComponent<RoleBattleEvent>().GetBattleNo())
            {
                m_CurAttackSeqInfo.m_AttackDamageInfo.RemoveAt(0);
            }
            else
            {
                for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
                {
                    if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo == defenseGo.GetComponent<RoleBattleEvent>().GetBattleNo())
                    {
                        m_CurAttackSeqInfo.m_AttackDamageInfo.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        // groupPhysical skills go to the return branch after the first resolution, whatever
        // records remain.
        if (m_CurAttackSeqInfo.m_AttackDamageInfo.Count <= 0 || (skillInfo != null && skillInfo.groupPhysical))
        {
            BattleCmd roleBattleCmd = BattleCmd.ATTACK;
            // When the next queued entry is SPURT, REFLEX or BEATBACK, the attacker is not walked
            // back; AttackMoveBackCallBack runs while it stays in place.
            if (BattleScene.Instance.m_BattleAttackSeq.Count > 0)
            {
                roleBattleCmd = (BattleCmd)(int)BattleScene.Instance.m_BattleAttackSeq.Peek().m_SkillInfo.skillType;
            }
            if (BattleScene.Instance.m_BattleAttackSeq.Count <= 0
                    || (roleBattleCmd != BattleCmd.SPURT &&
                        roleBattleCmd != BattleCmd.REFLEX &&
                        roleBattleCmd != BattleCmd.BEATBACK))
            {
                //被弹飞则暂时不调用返回原始位置方法
                if (!attackNoFly)
                {
                    // Other roles turn through OtherFaceToSelf before the attacker walks back.
                    // AttackMoveBackCallBack runs on arrival and plays death there when
                    // attackNoDie is set.
                    OtherFaceToSelf(m_CurAttackSeqInfo.m_AttackBattleNos, defenseGo);
                    attackRoleBattleEvent.MoveBack(AttackMoveBackCallBack, attackNoDie, 1.5f);
                }
                else
                {
                    // Knocked-away attacker: it leaves m_AttackBackDic and flies off. The entry
                    // continues in reflexFlyFinishCallBack, called either by the fly animation or
                    // by a 2-second scheduler; a scheduler still pending from before is stopped
                    // before a new one is made.
                    BattleScene.Instance.m_groupPhysicalOnce = false;
            
                    if (m_AttackBackDic.ContainsKey(attackGo))
                    {
                        m_AttackBackDic.Remove(attackGo);
                    }
                    attackRoleBattleEvent.PlayFly(true,reflexFlyFinishCallBack);
                    if (m_reflexFlyCallBackFinsh != null)
                    {
                        m_reflexFlyCallBackFinsh.StopScheduler();
                    }
                    m_reflexFlyCallBackFinsh = Scheduler.DaleyScheduler(2, () =>
                    {
                        reflexFlyFinishCallBack(null);
                    });
                }
            }
            else
            {
                AttackMoveBackCallBack(attackGo, attackNoDie);
            }
        }
        else
        {
            // Records remain, so the same attacker walks on to the next target.
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, AttackRoleMoveToDefense(attackGo));
        }
    }

    /// <summary>
    /// Pending 2-second fallback for reflexFlyFinishCallBack, or null when none is pending.
    /// </summary>
    private Scheduler m_reflexFlyCallBackFinsh = null; 

    /// <summary>
    /// Stops and clears the fallback scheduler. It then ends the entry if no attackers remain in
    /// m_AttackBackDic, or replays the first remaining pair through RoleMoveOverCallBack.
    /// </summary>
    void reflexFlyFinishCallBack(object data)
    {
        if (m_reflexFlyCallBackFinsh != null)
        {
            m_reflexFlyCallBackFinsh.StopScheduler();
            m_reflexFlyCallBackFinsh = null;
        }
        if (m_AttackBackDic.Count <= 0)
        {
            NextSeq();
        }
        else
        {
            foreach (KeyValuePair<GameObject, GameObject> kv in m_AttackBackDic)
            {
                SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, RoleMoveOverCallBack(kv.Key, kv.Value));
                break;
            }
        }
    }

    //其他精灵朝向进攻者
    private void OtherFaceToSelf(List<long> attackNos, GameObject defenseGo)
    {
        // Calls FaceSelfPos on each living role that is not the target, not flagged toProtectFlag
        // and not one of the attackers. toProtectFlag is then cleared on every role, including
        // dead ones and the target. A null defenseGo uses -1 as the target number.
        int defenseNo = -1;
        if(defenseGo != null)
            defenseNo = defenseGo.GetComponent<RoleBattleEvent>().GetBattleNo();
        foreach (KeyValuePair<long, Role> kv in BattleScene.Instance.m_roleInfos)
        {
            if (kv.Value.isBattleDie == false && kv.Key != defenseNo && kv.Value.toProtectFlag == false)
            {
                bool searchFlag = false;
                int i;
                for (i = 0; i < attackNos.Count; i++)
                {
                    if (kv.Key == attackNos[i])
                    {
                        searchFlag = true;
                        break;
                    }
                }
                GameObject tempGo = null;
                if (searchFlag == false && BattleScene.Instance.m_battleRoleGo.TryGetValue(kv.Key, out tempGo) && tempGo != null)
                {
                    tempGo.GetComponent<RoleBattleEvent>().FaceSelfPos();
                }
            }
            kv.Value.toProtectFlag = false;
        }
    }
    //其他精灵朝向被进攻对象
    private void OtherFaceToDefense(List<long> attackNos, long defenseNo)
    {
        // Turns the living roles on the target's side, other than the target and the attackers,
        // toward the first attacker's current position. attackNos must be non-empty, and
        // attackNos[0] must be present in m_roleInfos.
        BattleSide side = Singleton<BattleLogic>.Instance.ThisSide((int)defenseNo);
        foreach (KeyValuePair<long, Role> kv in BattleScene.Instance.m_roleInfos)
        {
            if (kv.Value.isBattleDie == false && kv.Key != defenseNo && Singleton<BattleLogic>.Instance.ThisSide((int)kv.Key) == side)
            {
                bool searchFlag = false;
                for (int i = 0; i < attackNos.Count; i++)
                {
                    if (kv.Key == attackNos[i])
                    {
                        searchFlag = true;
                        break;
                    }
                }
                if (searchFlag == false && BattleScene.Instance.m_battleRoleGo.ContainsKey(kv.Key))
                {
                    BattleScene.Instance.m_battleRoleGo[kv.Key].GetComponent<RoleBattleEvent>().FaceToPos(BattleScene.Instance.m_roleInfos[attackNos[0]].battleNowPos);
                }
            }
        }
    }

    /// <summary>
    /// End of a target's move back: it dies on arrival when moveBackDie is set, and stands
    /// otherwise.
    /// </summary>
    public void DefenseMoveBackCallBack(GameObject rolebattleGo, bool moveBackDie = false)
    {
        if (moveBackDie)
        {
            rolebattleGo.GetComponent<RoleBattleEvent>().PlayDie();
        }
        else
        {
            rolebattleGo.GetComponent<RoleBattleEvent>().PlayStand();
        }
    }

    /// <summary>
    /// An attacker is back home. This clears the group-physical flag, plays death when requested
    /// and removes the attacker from m_AttackBackDic. An empty dictionary ends the entry through
    /// NextSeq. Otherwise only the first remaining pair is replayed, and that attacker's own return
    /// repeats this step for the rest.
    /// </summary>
    public void AttackMoveBackCallBack(GameObject attackGo, bool die = false)
    {
        BattleScene.Instance.m_groupPhysicalOnce = false;
        if (die && attackGo != null)
        {
            Debug.Log("PlayDie:" + attackGo.GetComponent<RoleBattleEvent>().GetBattleNo());
            attackGo.GetComponent<RoleBattleEvent>().PlayDie();
        }
        if (m_AttackBackDic.ContainsKey(attackGo))
        {
            m_AttackBackDic.Remove(attackGo);
        }
        if (m_AttackBackDic.Count <= 0)
        {
            NextSeq();
        }
        else
        {
            foreach (KeyValuePair<GameObject, GameObject> kv in m_AttackBackDic)
            {
                SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, RoleMoveOverCallBack(kv.Key, kv.Value));
                break;
            }
        }
    }

    /// <summary>
    /// Called when the skill-name display ends, or directly when no name is shown; the skillId must
    /// resolve to a skill. A positive beforeEffect plays first and continues in
    /// BeforeEffectCallBack. Either way, before-buffs are applied and then ShowSkillAttack runs, in
    /// that order.
    /// </summary>
    public void SkillNameCallBack(GameObject attackGo)
    {
        Data.SkillDefine skillInfo = Common.m_Configs.GetSkillByID((int)m_CurAttackSeqInfo.m_SkillInfo.skillId);
        RoleBattleEvent attackEvent = attackGo.GetComponent<RoleBattleEvent>();
        if (skillInfo.beforeEffect.effectId > 0)
        {
            attackEvent.PlaySelfEffect(attackGo, skillInfo.beforeEffect.effectId, (BattleEffectType)skillInfo.beforeEffect.type, BeforeEffectCallBack);
        }
        else
        {
            DealBeforeBuff();
            ShowSkillAttack(attackGo);
        }
    }

    /// <summary>
    /// Applies each non-missed before-buff group to the role named by its first buffInfo's
    /// battleNo, which must be in m_battleRoleGo. The list is cleared afterwards, so re-entering
    /// this step cannot apply the buffs twice.
    /// </summary>
    void DealBeforeBuff()
    {
        if (m_CurAttackSeqInfo.m_SkillInfo.beforeBuff != null)
        {
            for (int i = 0; i < m_CurAttackSeqInfo.m_SkillInfo.beforeBuff.Count; i++)
            {
                if (m_CurAttackSeqInfo.m_SkillInfo.beforeBuff[i] != null &&
                    m_CurAttackSeqInfo.m_SkillInfo.beforeBuff[i].miss == false
                    && m_CurAttackSeqInfo.m_SkillInfo.beforeBuff[i].buffInfo != null
                    && m_CurAttackSeqInfo.m_SkillInfo.beforeBuff[i].buffInfo.Count > 0)
                {
                    int tempBattleNo = (int)m_CurAttackSeqInfo.m_SkillInfo.beforeBuff[i].buffInfo[0].battleNo;
                    BattleScene.Instance.m_battleRoleGo[tempBattleNo].GetComponent<RoleBattleEvent>().DealBuff(m_CurAttackSeqInfo.m_SkillInfo.beforeBuff[i].buffInfo);
                    Debug.LogError("DealBeforeBuff");
                }
            }
            m_CurAttackSeqInfo.m_SkillInfo.beforeBuff.Clear();
        }
    }

    public void BeforeEffectCallBack(GameObject attackGo, GameObject defenseGo)
    {
        DealBeforeBuff();
        ShowSkillAttack(attackGo);
    }
    /// <summary>
    /// Applies only the after-buffs aimed at this record's own defender; entries for other roles
    /// are skipped. Callers set m_AfterBuffInfo to null afterwards so the buffs run only once.
    /// </summary>
    void DealAfterBuff(BattleScene.DamgeInfo DefenseDamageInfo)
    {
        if (DefenseDamageInfo.m_AfterBuffInfo != null && DefenseDamageInfo.m_AfterBuffInfo.Count > 0)
        {
            for (int i = 0; i < DefenseDamageInfo.m_AfterBuffInfo.Count; i++)
            {
                if (DefenseDamageInfo.m_AfterBuffInfo[i].miss == false
                    && DefenseDamageInfo.m_AfterBuffInfo[i].HasBuffInfo)
                {
                    int battleNo = (int)DefenseDamageInfo.m_AfterBuffInfo[i].battleNo;
                    if (DefenseDamageInfo.m_DefenseBattleNo == battleNo)
                    {
                        BattleScene.Instance.m_battleRoleGo[battleNo].GetComponent<RoleBattleEvent>().DealBuff(DefenseDamageInfo.m_AfterBuffInfo[i].buffInfo);
                        Debug.LogError("DealAfterBuff");
                    }
                }
            }
        }
    }

    /// <summary>
    /// End of a magic effect. It shows damage and healing for all targets, adding one pending count
    /// that the callback handed to the display removes; NextSeq runs when the count drops to zero.
    /// Any earlier scene effect is then freed, and a down-scene effect, or failing that an up-scene
    /// effect, is spawned if the skill configures one.
    /// </summary>
    public void AfterEffectCallBack(GameObject attackGo, GameObject defenseGo)
    {
        if (m_CurAttackSeqInfo == null)
        {
            return;
        }

        m_DotHotAllCount++;
        // ShowDamageHeal hands cb only to the record at loop index 0, when that record's target is
        // present, so the single increment above is matched by one decrement here. A role left
        // with positive HP returns to stand.
        ShowDamageHeal(attackGo, null, delegate(GameObject sgo, BuffDotHotCallBack scb)
        {
            scb = null;
            if (sgo.GetComponent<RoleBattleEvent>().m_Role.roleAttr.hp > 0)
            {
                sgo.GetComponent<RoleBattleEvent>().PlayStand();
            }
            m_DotHotAllCount--;
            if (m_DotHotAllCount <= 0)
            {
                NextSeq();
            }
        }, true, true);
        FreeSceneEffect();
        if (m_CurAttackSeqInfo.m_SkillInfo.downSceneEffect > 0)
        {
            m_DownSceneEffectGo = Singleton<GoManager>.Instance.getBattleMagicEffectGo();
            m_DownSceneEffectGo.GetComponent<BattleMagicEffect>().Init(m_CurAttackSeqInfo.m_SkillInfo.downSceneEffect, null, null, null, BattleSide.SIDE_NONE, BattleSide.SIDE_NONE);
        }
        else if (m_CurAttackSeqInfo.m_SkillInfo.upSceneEffect > 0)
        {
            m_UpSceneEffectGo = Singleton<GoManager>.Instance.getBattleMagicEffectGo();
            m_UpSceneEffectGo.GetComponent<BattleMagicEffect>().Init(m_CurAttackSeqInfo.m_SkillInfo.upSceneEffect, null, null, null, BattleSide.SIDE_NONE, BattleSide.SIDE_NONE);
        }
    }

    private void FreeSceneEffect()
    {
        if (m_DownSceneEffectGo != null)
        {
            Debug.Log("FreeSceneEffect");
            m_DownSceneEffectGo.GetComponent<BattleMagicEffect>().DeleteMagicEffect();
            m_DownSceneEffectGo = null;
        }
        if (m_UpSceneEffectGo != null)
        {
            Debug.Log("FreeSceneEffect");
            m_UpSceneEffectGo.GetComponent<BattleMagicEffect>().DeleteMagicEffect();
            m_UpSceneEffectGo = null;
        }
    }

    //攻击或法术行为失败
    public void SkillFailCallBack(GameObject battleGo)
    {
        // A failed action has nothing more to play, so the entry ends here.
        NextSeq();
    }

    /// <summary>
    /// Applies and displays the current entry's results, on all targets or only on targetDefenseNo,
    /// stopping after that one. For each record it handles attacker-side outcomes, pet-to-bag,
    /// shield absorb, numbers, magic reactions, after-buffs and mount falls, and it totals
    /// life-steal. Records whose defender has no GameObject are skipped. The return code uses the
    /// damage and reflex of the last record processed: damage 30 then 0 with reflex 0 then 5
    /// returns 3.
    /// </summary>
    private int ShowDamageHeal(GameObject attackGo, int? targetDefenseNo = null, BuffDotHotCallBack cb = null, bool showDamageAction = false, bool isMagic = false, BuffDotHotCallBack reflexCb = null)
    {
        if (attackGo == null)
        {
            return 0;
        }
        if (m_CurAttackSeqInfo == null)
        {
            return 0;
        }
        int defenseNo;
        long stealHpValue = 0;
        long stealMpValue = 0;
        long stealRideHpValue = 0;
        bool stealCritValue = false;
        bool hadHealFlag = false; //有治疗效果
        bool attackBackReflexFlag, reflexDieFlag, addBuff;
        long damgeValue = 0;
        long reflexDamge = 0;
        long healValue = 0;
        long mpRecover = 0;
        long spRecover = 0;
        List<long> newFlag = new List<long>();
        long attackNoReflexDamge = 0;
        bool deathBlowFlag, rideAbsorbFlag;
        // A skill that does not resolve leaves the combo count at 1.
        Data.SkillDefine skillDefine = Common.m_Configs.GetSkillByID((int)m_CurAttackSeqInfo.m_SkillInfo.skillId);
        long skillCombo = 1;
        if (skillDefine != null)
        {
             skillCombo = skillDefine.skillCombo;
        }
        for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
        {
            defenseNo = (int)m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
            if (BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseNo))
            {
                if (targetDefenseNo != null && targetDefenseNo != defenseNo)
                {
                    continue;
                }
                BattleDamage damgeType = (BattleDamage)(int)m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DamageType;
                damgeValue = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_Damage;
                reflexDamge = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_ReflexDamage;
                healValue = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_Heal;
                mpRecover = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_MpRecover;
                spRecover = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_SpRecover;
                // Each flag counts when it is in m_NewFlag or set in the m_Flag bits.
                // attackBackReflexFlag reads RABSORB_FLY and reflexDieFlag reads RABSORB_DIE; when
                // isMagic is set, they lead to SetOverDie and SetOverFly on the target.
                attackBackReflexFlag = (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_NewFlag.Contains((long)BattleFlag.RABSORB_FLY) ||
                                        (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_Flag & (long)BattleFlag.RABSORB_FLY) > 0) ? true : false;
                reflexDieFlag = (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_NewFlag.Contains((long)BattleFlag.RABSORB_DIE) ||
                        (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_Flag & (long)BattleFlag.RABSORB_DIE) > 0) ? true : false;

                //骑手吸收
                rideAbsorbFlag = ((long)BattleFlag.RABSORB_FLY & m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_RideFlag) > 0 ? true : false;

                addBuff = (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_NewFlag.Contains((long)BattleFlag.DEATH_BLOW) ||
                           (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_Flag & (long)BattleFlag.DEATH_BLOW) > 0) ? true : false;
                attackNoReflexDamge = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_AttackNoReflexDamage;
                // Attacker outcomes come from m_AttackNoFlag. The RABSORB_FLY bit marks the
                // attacker with SetOverDie; otherwise the RABSORB_DIE bit marks it with
                // SetOverReflexFly. The RABSORB_FLY bit of m_AttackNoRideFlag makes the attacker
                // fall from its mount.
                deathBlowFlag = ((long)BattleFlag.RABSORB_FLY & m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_AttackNoFlag) > 0 ? true : false;
                bool attackNoRideFlag = ((long)BattleFlag.RABSORB_FLY & m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_AttackNoRideFlag) > 0 ? true : false;
                bool moveFallFlag = ((long)BattleFlag.RABSORB_DIE & m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_AttackNoFlag) > 0 ? true : false;
                if (healValue > 0 || m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_RideHeal > 0)
                {
                    hadHealFlag = true;
                }
                RoleBattleEvent defenseEvent = BattleScene.Instance.m_battleRoleGo[defenseNo].GetComponent<RoleBattleEvent>();
                RoleBattleEvent attackEvent = attackGo.GetComponent<RoleBattleEvent>();
                if (deathBlowFlag)
                {
                    attackEvent.SetOverDie();
                }
                else if (moveFallFlag)
                {
                    attackEvent.SetOverReflexFly();
                }
                if (attackNoRideFlag)
                {
                    attackEvent.FallHorse();
                }
                // For the same record, a dead pet going to the bag takes precedence over a living
                // one.
                if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_hitPetDieToBagFlg)
                {
                    Debug.Log("尸体回宠物栏");
                    defenseEvent.SetDieOverToBag();
                }
                else  if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_livePetToBagFlg)
                {
                    Debug.Log("宠物回宠物栏");
                    defenseEvent.SetOverToBag();
                }
                // Steal totals add up over all processed records; stealCrit keeps the first true
                // value it meets.
                if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_StealFlag)
                {
                    stealHpValue += m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_StealHp;
                    stealRideHpValue += m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_StealRideHp;
                    stealMpValue += m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_StealMp;
                    if (stealCritValue == false)
                    {
                        stealCritValue = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_StealCrit;
                    }
                }
                // Protect damage and its flags come from m_ProtectDamageInfo when present; newFlag
                // holds the last list assigned so far in the loop.
                long protectDamge = 0;
                if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_ProtectDamageInfo != null)
                {
                    protectDamge = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_ProtectDamageInfo.m_Damage;
                    newFlag = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_ProtectDamageInfo.m_NewFlag;
                }
                defenseEvent.RefreshShieldAbsorb((int)m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_ShieldAbsorb);
                // Once a record with damage has been processed, reflexCb stays null for that
                // record and every later one.
                if (damgeValue > 0)
                {
                    reflexCb = null;
                }
                // Only the record at index 0 receives cb; later records pass null.
                if (i == 0)
                {
                    defenseEvent.ShowDamageHeal(damgeValue, healValue, damgeType, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_RideDamage, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_RideHeal, rideAbsorbFlag, IsExistFlagByDamageInfo(BattleFlag.CRIT, defenseNo, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo), cb,
                        showDamageAction, protectDamge, newFlag, skillCombo, mpRecover, spRecover, IsExistFlagByDamageInfo(BattleFlag.SHIELD, defenseNo, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo), reflexDamge, attackGo, reflexCb, attackNoReflexDamge,
                        false, moveFallFlag, isMagic, false);
                }
                else
                {
                    defenseEvent.ShowDamageHeal(damgeValue, healValue, damgeType, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_RideDamage, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_RideHeal, rideAbsorbFlag, IsExistFlagByDamageInfo(BattleFlag.CRIT, defenseNo, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo), null, showDamageAction,
                        protectDamge, newFlag, skillCombo, mpRecover, spRecover, IsExistFlagByDamageInfo(BattleFlag.SHIELD, defenseNo, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo), reflexDamge, attackGo, reflexCb, attackNoReflexDamge,
                        false, moveFallFlag, isMagic, false);
                }
                if (isMagic)
                {
                    if (attackBackReflexFlag)
                    {
                        defenseEvent.SetOverDie();
                    }
                    else if (reflexDieFlag)
                    {
                        defenseEvent.SetOverFly();
                    }
                    else if (IsExistFlagByDamageInfo(BattleFlag.MAGIC_DODGE, defenseNo, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo)
                             || IsExistFlagByDamageInfo(BattleFlag.DODGE, defenseNo, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo))
                    {
                        defenseEvent.PlayMiss();
                    }
                    else if (IsExistFlagByDamageInfo(BattleFlag.BLOCK, defenseNo, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo))
                    {
                        defenseEvent.PlayBlockImage();
                    }
                }
                // After-buffs are applied once here and then set to null, so later paths such as
                // RoleReflexCallback and the remote hit handlers skip them.
                if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_AfterBuffInfo != null)
                {
                    DealAfterBuff(m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo);
                    m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_AfterBuffInfo = null;
                }
                // DEATH_BLOW makes the target fall from its mount.
                if (addBuff)
                {
                    defenseEvent.FallHorse();// 碎骨
                }
                if (targetDefenseNo != null)
                {
                    break;
                }
            }
        }
        // Life-steal is shown on the attacker as one heal, with stolen ride HP passed alongside.
        // HP is shown when any HP was stolen, otherwise MP: 20 HP and 40 MP show 20 as HEAL_HP,
        // while 0 HP and 40 MP show 40 as HEAL_MP.
        if (stealHpValue > 0 || stealMpValue > 0)
        {
            healValue = (stealHpValue > 0) ? stealHpValue : stealMpValue;
            BattleDamage damgeType = (stealHpValue > 0) ? BattleDamage.HEAL_HP : BattleDamage.HEAL_MP;
            RoleBattleEvent attackEvent = attackGo.GetComponent<RoleBattleEvent>();
            hadHealFlag = true;
            attackEvent.ShowDamageHeal(0, healValue, damgeType, 0, stealRideHpValue, false, stealCritValue, null, false, 0, null, 1, 0, 0, false, 0, null, null, 0, false, false, isMagic, false);
        }
        // A single heal sound plays per call, whether the heal came from a record or from
        // life-steal.
        if (hadHealFlag)
        {
            Sound.PlayImpl(SoundEnum.HEAL);
        }
        if (damgeValue > 0 && reflexDamge > 0)
        {
            return 1;
        }
        else if (damgeValue > 0 && reflexDamge <= 0)
        {
            return 2;
        }
        else if (damgeValue <= 0 && reflexDamge > 0)
        {
            return 3;
        }
        return 0;
    }


    /// <summary>
    /// Group melee: instead of moving the attacker, one pooled copy per target runs in. Each copy
    /// is keyed (attackNo + 1) * 1000 + i, so attacker 3 and target index 2 give 4002. Each takes a
    /// random image from groupPhysicalImage, or the attacker's own, and is registered in
    /// m_AttackBackDic with its target. Only the first copy arrives into RoleMoveOverCallBack and
    /// drives the hit; the others just stand on arrival.
    /// </summary>
    private void GroupAttackHandle(GameObject attackGo, Data.SkillDefine skillInfo)
    {
        RoleBattleEvent roleBattleEvent;
        System.Random rand = new System.Random();
        RoleBattleEvent attackEvent = attackGo.GetComponent<RoleBattleEvent>();
        long imageId = attackEvent.m_Role.roleAttr.imageId;
        // Cleared so that the copies created below are the only pending attackers.
        m_AttackBackDic.Clear();
        int defenseNo;
        int attackNo = attackEvent.GetBattleNo();
        Dictionary<int, bool> deleteRecoring = new Dictionary<int, bool>();
        // Collects the indexes of records whose defender is gone. Only an index at or beyond the
        // last position is removed. With three records and missing defenders at 0 and 2, record 2
        // is removed and record 0 stays, to be skipped by the ContainsKey test in the next loop.
        for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
        {
            defenseNo = (int)m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
            if (!BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseNo))
            {
                deleteRecoring[i] = true;
            }
        }
        foreach (KeyValuePair<int, bool> kv in deleteRecoring)
        {
            if (kv.Key >= (m_CurAttackSeqInfo.m_AttackDamageInfo.Count - 1))
            {
                m_CurAttackSeqInfo.m_AttackDamageInfo.RemoveAt(kv.Key);
            }
        }
        deleteRecoring.Clear();
        List<RoleBattleEvent> roleBattleList = new List<RoleBattleEvent>();
        List<long> defenseNoList = new List<long>();
        for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
        {
            defenseNo = (int)m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
            if (BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseNo))
            {
                Debug.Log(" 群公 defenseNo:" + defenseNo);
                roleBattleEvent = SingletonTemplate<BattleRolePoolMange>.Instance.getRoleBattleGo((attackNo + 1) * 1000 + i);
                long tempImageId = imageId;
                if (skillInfo.groupPhysicalImage != null && skillInfo.groupPhysicalImage.Count > 0)
                {
                    // rand.Next() is non-negative, so the modulo stays in range: three images and
                    // a draw of 7 pick index 1.
                    tempImageId = skillInfo.groupPhysicalImage[rand.Next() % skillInfo.groupPhysicalImage.Count];
                }
                roleBattleEvent.Init(attackNo, true, true, -1, tempImageId);
                m_AttackBackDic.Add(roleBattleEvent.gameObject, BattleScene.Instance.m_battleRoleGo[defenseNo]);
                roleBattleList.Add(roleBattleEvent);
                defenseNoList.Add(defenseNo);
            }
        }
        for (int i = 0; i < roleBattleList.Count; i++)
        {
            Vector3 pos = Singleton<BattleLogic>.Instance.GetBattleMoveToPos(attackNo, (int)defenseNoList[i]);
            // Both branches move over 2 s; they differ only in which method runs on arrival.
            if (i == 0)
            {
                roleBattleList[i].MoveTo(pos, 2f, RoleMoveOverCallBack, BattleScene.Instance.m_battleRoleGo[defenseNoList[i]], false, true, true);
            }
            else
            {
                roleBattleList[i].MoveTo(pos, 2f, AttackGroupRoleMoveOverCallBack, BattleScene.Instance.m_battleRoleGo[defenseNoList[i]], false, true, true);
            }
        }
    }

    /// <summary>
    /// Arrival of a group copy other than the first: it raises its sorting layer and stands, while
    /// the first copy drives the hit.
    /// </summary>
    public IEnumerator AttackGroupRoleMoveOverCallBack(GameObject attackGo, GameObject defenseGo)
    {
        RoleBattleEvent attackRoleBattleEvent = attackGo.GetComponent<RoleBattleEvent>();
        RoleBattleEvent defenseRoleBattleEvent = defenseGo.GetComponent<RoleBattleEvent>();
        int attackNo = attackRoleBattleEvent.GetBattleNo();
        int defenseNo = defenseRoleBattleEvent.GetBattleNo();
        attackRoleBattleEvent.SetHighestOrderLayer1();
        attackRoleBattleEvent.PlayStand();
        yield break;
    }

    //判断并显示法术伤害以及流程向下继续
    private void ShowSkillAttack(GameObject attackGo)
    {
        // Chooses how an action plays after its name and before-effect. Assault entries end at
        // once; earth-round hides the attacker through PlayEarthRound; an unknown skill ends the
        // entry. Remote-physical and remote-weapon skills fire projectiles, and physical skills
        // walk in or spawn group copies. Magic skills play their after-effect on each target or as
        // one group effect, or end the entry when no after-effect is configured.
        if (m_CurAttackSeqInfo == null)
        {
            return;
        }

        if (m_CurAttackSeqInfo.m_SkillInfo.isAssault == true)
        {
            NextSeq();
            return;
        }

        //遁地
        if (m_CurAttackSeqInfo.m_SkillInfo.earthRound == true)
        {
            attackGo.GetComponent<RoleBattleEvent>().PlayEarthRound(AttackEarthRoundOver);
            return;
        }
        Data.SkillDefine skillInfo = Common.m_Configs.GetSkillByID((int)m_CurAttackSeqInfo.m_SkillInfo.skillId);
        if (skillInfo == null)
        {
            Debug.LogError("ShowSkillAttack skillId is not exsit :" + m_CurAttackSeqInfo.m_SkillInfo.skillId);
            NextSeq();
            return;
        }
        if (skillInfo.remotePhysical > 0)
        {
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, PlayRemotePhysicalEffect());
            return;
        }
        else if (skillInfo.remoteWeapon > 0)
        {
            // Remote-weapon skills from the config resolve each hit with
            // PlayRemotePhysicalEffectOver, whereas the isRemoteWapon path in PlayBattleByStep
            // uses PlayRemoteWaponEffectOver.
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, PlayNewRemoteWaponEffect(skillInfo.remoteWeapon, PlayRemotePhysicalEffectOver));
            return;
        }
        int attackNo = attackGo.GetComponent<RoleBattleEvent>().GetBattleNo();
        if (skillInfo.skillType == (int)SkillType.PHYSICAL)
        {
            if (!skillInfo.groupPhysical)
            {
                SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, AttackRoleMoveToDefense(attackGo));
            }
            else
            {
                GroupAttackHandle(attackGo, skillInfo);
            }
        }
        else if (skillInfo.skillType == (int)SkillType.MAGIC)
        {
            Debug.Log("SkillType.MAGIC");
            if (skillInfo.afterEffect.effectId > 0)
            {
                BattleEffectType effectType = (BattleEffectType)skillInfo.afterEffect.type;
                long effect = skillInfo.afterEffect.effectId;
                BattleSide side = Singleton<BattleLogic>.Instance.ThisSide(attackNo);
                // For magic, the down variant is chosen when the caster stands on SIDE_UP;
                // RolePhysicalAttackImpl instead chooses it when the target is on SIDE_DOWN.
                if (skillInfo.afterEffectDown.effectId > 0 && side == BattleSide.SIDE_UP)
                {
                    effectType = (BattleEffectType)skillInfo.afterEffectDown.type;
                    effect = skillInfo.afterEffectDown.effectId;
                }
                if (!skillInfo.groupMagic)
                {
                    Debug.Log("!skillInfo.groupMagic");
                    RoleBattleEvent roleBattleEvent;
                    // The first pass collects the indexes of records whose target GameObject
                    // exists and is active. The second pass plays the effect on each, re-checking
                    // presence and the component's enabled state. Only the last index gets
                    // AfterEffectCallBack, so the magic is resolved once, after the last effect.
                    Dictionary<int, bool> defenseNos = new Dictionary<int, bool>();
                    for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
                    {
                        if (BattleScene.Instance.m_battleRoleGo.ContainsKey(m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo))
                        {
                            if (BattleScene.Instance.m_battleRoleGo[m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo] != null)
                            {
                                roleBattleEvent = BattleScene.Instance.m_battleRoleGo[m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo].GetComponent<RoleBattleEvent>();
                                if (roleBattleEvent != null)
                                {
                                    if (roleBattleEvent.gameObject.activeSelf)
                                    {
                                        defenseNos[i] = true;
                                    }
                                }
                            }
                        }
                    }
                    List<int> tempNos = new List<int>();
                    foreach (KeyValuePair<int, bool> kv in defenseNos)
                    {
                        tempNos.Add(kv.Key);
                    }
                    int tempNo;
                    for (int i = 0; i < tempNos.Count; i++)
                    {
                        tempNo = tempNos[i];
                        if (m_CurAttackSeqInfo.m_AttackDamageInfo.Count > tempNo &&
                            BattleScene.Instance.m_battleRoleGo.ContainsKey(m_CurAttackSeqInfo.m_AttackDamageInfo[tempNo].m_DefenseDamageInfo.m_DefenseBattleNo))
                        {
                            if (BattleScene.Instance.m_battleRoleGo[m_CurAttackSeqInfo.m_AttackDamageInfo[tempNo].m_DefenseDamageInfo.m_DefenseBattleNo] != null)
                            {
                                roleBattleEvent = BattleScene.Instance.m_battleRoleGo[m_CurAttackSeqInfo.m_AttackDamageInfo[tempNo].m_DefenseDamageInfo.m_DefenseBattleNo].GetComponent<RoleBattleEvent>();
                                if (roleBattleEvent != null)
                                {
                                    if (roleBattleEvent.enabled)
                                    {
                                        if (i == tempNos.Count - 1)
                                        {
                                            roleBattleEvent.PlaySelfEffect(attackGo, (int)effect, effectType,AfterEffectCallBack);
                                        }
                                        else
                                        {
                                            roleBattleEvent.PlaySelfEffect(attackGo, (int)effect, effectType, null);
                                        }
                                        // Invincible or absorb also shows a marker on the target:
                                        // 160006, or 160007 when absorb is set. Absorb wins when
                                        // both are set.
                                        bool invincibleFlag = (m_CurAttackSeqInfo.m_AttackDamageInfo[tempNo].m_DefenseDamageInfo.m_NewFlag.Contains((long)BattleFlag.INVINCIBLE) ||
                                                              (m_CurAttackSeqInfo.m_AttackDamageInfo[tempNo].m_DefenseDamageInfo.m_Flag & (long)BattleFlag.INVINCIBLE) > 0) ? true : false;
                                        bool absorbFlag = (m_CurAttackSeqInfo.m_AttackDamageInfo[tempNo].m_DefenseDamageInfo.m_NewFlag.Contains((long)BattleFlag.PHYSICAL_ABSORB) ||
                                                               (m_CurAttackSeqInfo.m_AttackDamageInfo[tempNo].m_DefenseDamageInfo.m_Flag & (long)BattleFlag.PHYSICAL_ABSORB) > 0) ? true : false;
                                        if (invincibleFlag || absorbFlag)
                                        {
                                            int attackEffect = 160006;
                                            if (absorbFlag)
                                            {
                                                attackEffect = 160007;
                                            }
                                            roleBattleEvent.SetSelfEffect(attackEffect, BattleEffectType.FRONT, new Vector3(0, 0.4f), null, null, true, false, RoleImageType.EFFECT);
                                            Debug.Log("INVINCIBLE.m_DefenseBattleNo:" + m_CurAttackSeqInfo.m_AttackDamageInfo[tempNo].m_DefenseDamageInfo.m_DefenseBattleNo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    Debug.Log("skillInfo.groupMagic");
                    // Group magic: one pooled BattleMagicEffect covers all targets. side1 ends up
                    // as the side of the last present target, and the effect calls
                    // AfterEffectCallBack when done.
                    BattleSide side1 = BattleSide.SIDE_NONE;
                    for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
                    {
                        if (BattleScene.Instance.m_battleRoleGo.ContainsKey(m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo))
                        {
                            if (BattleScene.Instance.m_battleRoleGo[m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo] != null)
                            {
                                RoleBattleEvent defenseBattleEvent = BattleScene.Instance.m_battleRoleGo[m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo].GetComponent<RoleBattleEvent>();
                                if (defenseBattleEvent != null)
                                {
                                    side1 = Singleton<BattleLogic>.Instance.ThisSide(defenseBattleEvent.GetBattleNo());
                                }
                            }
                        }
                    }
                    GameObject go = Singleton<GoManager>.Instance.getBattleMagicEffectGo();
                    go.GetComponent<BattleMagicEffect>().Init(effect, attackGo, AfterEffectCallBack, skillInfo, BattleSide.SIDE_NONE, side1);
                }
            }
            else
            {
                // Magic without an after-effect has nothing to show, so the entry ends.
                Debug.Log("skillInfo:" + skillInfo.ID);
                NextSeq();
            }
        }
    }

    /// <summary>
    /// Shows a fail hint over the actor and ends the entry through SkillFailCallBack. Reasons 1 to
    /// 10 use message id 10000008 + reason, so reason 3 uses 10000011, and reason 12 uses 10000019.
    /// Any other reason, 11 included, leaves the hint empty.
    /// </summary>
    private void ShowSkillFail(int battleNo, long failReason)
    {
        RoleBattleEvent roleBattleEvent = BattleScene.Instance.m_battleRoleGo[battleNo].GetComponent<RoleBattleEvent>();
        string hint = string.Empty;
        if (failReason == 1)
        {
            hint = Common.GetLanguageMsgByIDEx(10000009, 0, null, 0, false);
        }
        else if (failReason == 2)
        {
            hint = Common.GetLanguageMsgByIDEx(10000010, 0, null, 0, false);
        }
        else if (failReason == 3)
        {
            hint = Common.GetLanguageMsgByIDEx(10000011, 0, null, 0, false);
        }
        else if (failReason == 4)
        {
            hint = Common.GetLanguageMsgByIDEx(10000012, 0, null, 0, false);
        }
        else if (failReason == 5)
        {
            hint = Common.GetLanguageMsgByIDEx(10000013, 0, null, 0, false);
        }
        else if (failReason == 6)
        {
            hint = Common.GetLanguageMsgByIDEx(10000014, 0, null, 0, false);
        }
        else if (failReason == 7)
        {
            hint = Common.GetLanguageMsgByIDEx(10000015, 0, null, 0, false);
        }
        else if (failReason == 8)
        {
            hint = Common.GetLanguageMsgByIDEx(10000016, 0, null, 0, false);
        }
        else if (failReason == 9)
        {
            hint = Common.GetLanguageMsgByIDEx(10000017, 0, null, 0, false);
        }
        else if (failReason == 10)
        {
            hint = Common.GetLanguageMsgByIDEx(10000018, 0, null, 0, false);
        }
        else if (failReason == 12)
        {
            hint = Common.GetLanguageMsgByIDEx(10000019, 0, null, 0, false);
        }
        roleBattleEvent.PlaySkillFailHint(hint, SkillFailCallBack);
    }

    /// <summary>
    /// Plays every queued damage/heal-over-time tick at once, after the entry queue is empty. Each
    /// tick shows its numbers and plays the heal sound when it heals; a role at or below 0 HP is
    /// marked to die. If not every display callback has reported, the coroutine yields one frame.
    /// It then clears the list and calls NextSeq, which no longer takes the tick branch because the
    /// list is empty.
    /// </summary>
    IEnumerator PlayAllDotHot()
    {
        RoleBattleEvent roleBattleEvent;
        if (BattleScene.Instance.m_DotHotList.Count > 0)
        {
            int okNUm = 0;
            for (int i = 0; i < BattleScene.Instance.m_DotHotList.Count; i++)
            {
                bool hadHealFlag = false;
                BattleScene.DotHotInfo info = BattleScene.Instance.m_DotHotList[i];
                bool critFlag = (info.newFlag.Contains((long)BattleFlag.CRIT) ||
                                      ((int)info.flag & (int)BattleFlag.CRIT) > 0) ? true : false;
                roleBattleEvent = BattleScene.Instance.m_battleRoleGo[info.battleNo].GetComponent<RoleBattleEvent>();
                // The last argument asks for the damage action only on ticks that deal damage.
                roleBattleEvent.ShowDamageHeal(info.damge, info.heal, (BattleDamage)info.damgeType, info.rideDamage, info.rideHeal, false, critFlag, delegate(GameObject rgo, BuffDotHotCallBack scb)
                {
                    scb = null;
                    if (roleBattleEvent.m_Role.roleAttr.hp > 0)
                    {
                        roleBattleEvent.PlayStand();
                    }
                    else
                    {
                        roleBattleEvent.SetOverDie();
                    }
                    okNUm = okNUm + 1;
                }, (info.damge > 0));
                if (info.heal > 0 || info.rideHeal > 0)
                {
                    hadHealFlag = true;
                }
                if (roleBattleEvent.m_Role.roleAttr.hp <= 0)
                {
                    roleBattleEvent.SetOverDie();
                }
                if (hadHealFlag)
                {
                    Sound.PlayImpl(SoundEnum.HEAL);
                }
            }
            if (okNUm < BattleScene.Instance.m_DotHotList.Count)
            {
                yield return null;
            }
            BattleScene.Instance.m_DotHotList.Clear();
            NextSeq();
        }
    }

    /// <summary>
    /// Same bookkeeping as the callback in AfterEffectCallBack: stand if still alive, decrement the
    /// count, and end the entry at zero.
    /// </summary>
    public void DotHotCallBack(GameObject roleBattleGo)
    {
        if (roleBattleGo.GetComponent<RoleBattleEvent>().m_Role.roleAttr.hp > 0)
        {
            roleBattleGo.GetComponent<RoleBattleEvent>().PlayStand();
        }
        m_DotHotAllCount--;
        if (m_DotHotAllCount <= 0)
        {
            NextSeq();
        }
    }

    /// <summary>
    /// Single continuation point after an entry's animations. Monster events come first and monster
    /// calls second, one per call; each returns, and its completion callback calls NextSeq again
    /// for the next one. An entry with two pending calls therefore spawns them in two passes, and
    /// the third pass moves on. With the queue empty and ticks pending, PlayAllDotHot runs.
    /// Otherwise the field is refreshed, the entry cleared and Update re-armed after 0.5 s.
    /// </summary>
    private void NextSeq()
    {
        if (CheckMonsterEvent())
        {
            return;
        }
        if (CheckMonsterCall())
        {
            return;
        }
        if (BattleScene.Instance.m_BattleAttackSeq.Count <= 0 && BattleScene.Instance.m_DotHotList.Count > 0)
        {
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, PlayAllDotHot());
            return;
        }

        EventManager.RefreshBattleField.BroadcastMessage(null);
        m_PlayFlag = true;
        m_CurAttackSeqInfo = null;
        m_waitNextSeqTime = Time.realtimeSinceStartup + 0.5f;
        Debug.Log("NextSeq func");
    }

    //是否所有飞行动画播放完毕
    bool isAllPlayFlyOver()
    {
        // True when no role on the field reports isFlyingNow; roles without a RoleBattleEvent are
        // ignored.
        foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
        {
            RoleBattleEvent roleBattleEvent = kv.Value.GetComponent<RoleBattleEvent>();
            if (roleBattleEvent != null && roleBattleEvent.isFlyingNow())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// True when every role on the target's side reports IsMoveBack. Used as a gate before an
    /// attacker walks to, or shoots at, that side.
    /// </summary>
    bool checkSideIsAllMoveBack(long defenseNo)
    {
        BattleSide side = Singleton<BattleLogic>.Instance.ThisSide((int)defenseNo);
        foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
        {
            RoleBattleEvent roleBattleEvent = kv.Value.GetComponent<RoleBattleEvent>();
            long battleNo = roleBattleEvent.GetBattleNo();
            if (Singleton<BattleLogic>.Instance.ThisSide((int)battleNo) == side)
            {
                if (roleBattleEvent.IsMoveBack() == false)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Same gate as checkSideIsAllMoveBack, but requires IsHurtBack on every role of the target's
    /// side.
    /// </summary>
    bool checkSideIsAllHurtBack(long defenseNo)
    {
        BattleSide side = Singleton<BattleLogic>.Instance.ThisSide((int)defenseNo);
        foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
        {
            RoleBattleEvent roleBattleEvent = kv.Value.GetComponent<RoleBattleEvent>();
            long battleNo = roleBattleEvent.GetBattleNo();
            if (Singleton<BattleLogic>.Instance.ThisSide((int)battleNo) == side)
            {
                if (roleBattleEvent.IsHurtBack() == false)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Walks an attacker to the first record's target. It drops the first record marked
    /// m_isProtected and waits up to 2 s for the target's side to finish moving and hurting back.
    /// It then waits up to 3.5 s for the entry's other attackers, enumerated before this one, to
    /// get back. It adjusts the destination for protect and earth-round cases, starts the move, and
    /// registers the attacker in m_AttackBackDic unless the action is a capture.
    /// </summary>
    IEnumerator AttackRoleMoveToDefense(GameObject attackBattleGo, bool isLast = true)
    {
        bool allBack = false;
        long attackNo = attackBattleGo.GetComponent<RoleBattleEvent>().GetBattleNo();
        if ((m_CurAttackSeqInfo.m_AttackDamageInfo == null) || (m_CurAttackSeqInfo.m_AttackDamageInfo.Count <= 0))
        {
            yield break;
        }
        if (m_CurAttackSeqInfo.m_AttackDamageInfo != null && m_CurAttackSeqInfo.m_AttackDamageInfo.Count > 0)
        {
            for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
            {
                if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo != null)
                {
                    if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_isProtected)
                    {
                        // Only the first protected record is removed; the loop stops after one
                        // removal.
                        m_CurAttackSeqInfo.m_AttackDamageInfo.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        if (m_CurAttackSeqInfo.m_AttackDamageInfo == null || m_CurAttackSeqInfo.m_AttackDamageInfo.Count <= 0)
        {
            Debug.LogError("AttackRoleMoveToDefense error");
            yield break;
        }
        long defenseNo = m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_DefenseBattleNo;
        float timeout = Time.realtimeSinceStartup + 2f;
        while (checkSideIsAllMoveBack(defenseNo) == false
               || checkSideIsAllHurtBack(defenseNo) == false)
        {
            if (Time.realtimeSinceStartup >= timeout)
            {
                break;
            }
            yield return null;
        }
        timeout = Time.realtimeSinceStartup + 3.5f;
        while (!allBack)
        {
            allBack = true;
            // Enumeration stops at the moving attacker itself, so only attackers visited before it
            // are checked with CheckBackPos.
            foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
            {
                RoleBattleEvent roleBattleEvent = kv.Value.GetComponent<RoleBattleEvent>();
                long battleNo = roleBattleEvent.GetBattleNo();
                bool isAttackRole = false;
                if (m_CurAttackSeqInfo != null)
                {
                    for (int i = 0; i < m_CurAttackSeqInfo.m_AttackBattleNos.Count; i++)
                    {
                        if (battleNo == m_CurAttackSeqInfo.m_AttackBattleNos[i])
                        {
                            isAttackRole = true;
                            break;
                        }
                    }
                }
                if (isAttackRole && !roleBattleEvent.CheckBackPos() && attackBattleGo != kv.Value)
                {
                    allBack = false;
                    break;
                }
                else if (isAttackRole && attackBattleGo == kv.Value)
                {
                    break;
                }
            }
            if (allBack || Time.realtimeSinceStartup >= timeout)
            {
                break;
            }
            yield return null;
        }
        // If the attacker, the target or the entry disappeared during the waits, the entry ends
        // here.
        if (BattleScene.Instance.m_battleRoleGo.ContainsKey(attackNo) == false
            || BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseNo) == false
            || m_CurAttackSeqInfo == null)
        {
            NextSeq();
            yield break;
        }
        Vector3 attackMoveToPos = Singleton<BattleLogic>.Instance.GetBattleMoveToPos((int)attackNo, (int)defenseNo);
        float cost = 2f;
        // Protect case: the walk goes to the place of the role five numbers below the target and
        // takes 1.5 s instead of 2.
        if (m_CurAttackSeqInfo.m_AttackDamageInfo != null && m_CurAttackSeqInfo.m_AttackDamageInfo.Count > 0
                                                          && m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo != null
                                                          && m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_ProtectRoleStatus)
        {
            attackMoveToPos = Singleton<BattleLogic>.Instance.GetBattleMoveToPos((int)attackNo, (int)defenseNo - 5);//移动到目标保护的位置
            cost = 1.5f;
        }
        // Earth-round attack: the hidden attacker is reactivated and placed at the position
        // computed from the target. Its destination is shifted 2 units in y, up when the target is
        // on SIDE_DOWN and down otherwise; y 3 becomes 5 for a SIDE_DOWN target.
        if (m_CurAttackSeqInfo.m_SkillInfo.earthRoundAttack)
        {
            BattleScene.Instance.m_battleRoleGo[attackNo].SetActive(true);
            BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>().SetActiveTrueCallBack();
            BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>().ResetPos(Singleton<BattleLogic>.Instance.CacleBattleRolePosition((int)defenseNo, true));
            if (Singleton<BattleLogic>.Instance.ThisSide((int)defenseNo) == BattleSide.SIDE_DOWN)
            {
                attackMoveToPos.y = attackMoveToPos.y + 2;
            }
            else
            {
                attackMoveToPos.y = attackMoveToPos.y - 2;
            }
        }
        // In a joint attack, only the call with isLast moves with RoleMoveOverCallBack; that is
        // attacker index 0, started last by PlayBattleByStep. The others move without a callback
        // and swing later, from RoleAttackOverBackCallback.
        if (isLast)
        {
            BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>().MoveTo(attackMoveToPos, cost, RoleMoveOverCallBack, BattleScene.Instance.m_battleRoleGo[defenseNo], false, true, true);
        }
        else
        {
            BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>().MoveTo(attackMoveToPos, cost, null, BattleScene.Instance.m_battleRoleGo[defenseNo], false, true, true);
        }
        // Captures are not added here. A second call for an attacker already in the dictionary
        // does not add it twice.
        if (m_CurAttackSeqInfo.m_SkillInfo.skillType != (long)BattleCmd.CAPTURE && !m_AttackBackDic.ContainsKey(attackBattleGo))
        {
            m_AttackBackDic.Add(attackBattleGo, BattleScene.Instance.m_battleRoleGo[defenseNo]);
        }
    }

    #region 动画播放回调

    /// <summary>
    /// End of an escape animation: the role stands, a ROLE-type role reports escape-over for its
    /// rid, and the entry always moves on through NextSeq.
    /// </summary>
    private void EscapeRoleCallback(GameObject roleBattleGo, bool result)
    {
        if (roleBattleGo != null)
        {
            RoleBattleEvent battleEvent = roleBattleGo.GetComponent<RoleBattleEvent>();
            battleEvent.PlayStand(true);
            if (battleEvent.m_Role.roleAttr.roleType == (long)RoleType.ROLE)//战斗客户端播放完毕通知逃跑成功
            {
                ClientSendProtocolMsg.SendBattleBattleEscapeOver(battleEvent.m_Role.roleAttr.rid);
            }
        }
        NextSeq();
    }

    /// <summary>
    /// The AI dialog is over and PlayBattleByStep restarts. Because aiId was zeroed before the
    /// dialog, the restarted step goes past the dialog this time.
    /// </summary>
    private void AiDialogCallback()
    {
       SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, PlayBattleByStep());
    }

    private void AttackCaptureDefense(GameObject attackGo, GameObject defenseGo)
    {
        attackGo.GetComponent<RoleBattleEvent>().PlayCapture(defenseGo, AttackCaptureOverCallback);
    }

    /// <summary>
    /// Capture result. A non-zero skillResult is a failure: the target stops spinning and walks
    /// back, and the entry ends in CaptureDefenseBackCallback. Zero removes the target and ends the
    /// entry at once. The capture branch in PlayBattleByStep comes before its skillResult check, so
    /// failed captures still reach this point.
    /// </summary>
    private void AttackCaptureOverCallback(GameObject attackGo, GameObject defenseGo)
    {
        if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (long)BattleCmd.CAPTURE)
        {
            RoleBattleEvent roleBattleEvent = attackGo.GetComponent<RoleBattleEvent>();
            RoleBattleEvent defenseBattleEvent = defenseGo.GetComponent<RoleBattleEvent>();
            if (m_CurAttackSeqInfo.m_SkillInfo.skillResult != 0)
            {
                roleBattleEvent.PlayCaptureTip(false);
                defenseBattleEvent.StopSpin();
                defenseBattleEvent.MoveBack(CaptureDefenseBackCallback, false, 1.5f);
            }
            else
            {
                roleBattleEvent.PlayCaptureTip(true);
                defenseBattleEvent.DeleteBattleRole();
                NextSeq();
            }
        }
        else
        {
            NextSeq();
        }
    }

    private void CaptureDefenseBackCallback(GameObject battleRoleGo, bool die)
    {
        battleRoleGo.GetComponent<RoleBattleEvent>().PlayStand();
        NextSeq();
    }

    /// <summary>
    /// The attacker stays hidden until a later earthRoundAttack entry reactivates it in
    /// AttackRoleMoveToDefense.
    /// </summary>
    private IEnumerator AttackEarthRoundOver(GameObject attackGo, GameObject defenseGo)
    {
        attackGo.SetActive(false);
        NextSeq();
        yield break;
    }

    private void BattleTripCallback()
    {
        NextSeq();
    }

    /// <summary>
    /// Dispatches the current entry by skill type, and the order of checks matters. Pet escape,
    /// capture and trip play before the generic failure check on skillResult. The shake animation
    /// and the AI dialog each run once: the shake by re-entering with nonoFlag true, the dialog by
    /// zeroing aiId. Field and border state is copied into BattleScene, and SendRever is applied to
    /// each target, before the type-specific animation starts.
    /// </summary>
    private IEnumerator PlayBattleByStep(bool nonoFlag = false)
    {
        // attackNo stays 0 when there is no attacker list, and the presence test below then
        // decides whether to continue.
        long attackNo = 0;
        if (m_CurAttackSeqInfo.m_AttackBattleNos != null && m_CurAttackSeqInfo.m_AttackBattleNos.Count > 0)
        {
            attackNo = m_CurAttackSeqInfo.m_AttackBattleNos[0];
        }
        if (BattleScene.Instance.m_battleRoleGo.ContainsKey(attackNo) == false)
        {
            NextSeq();
            yield break;
        }
        if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (long)SkillType.PET_ESCAPE)
        {
            BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>().PlayNoNoEscape(PlayNoNoEscapeCallback);
            yield break;
        }
        if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (long)BattleCmd.CAPTURE)
        {
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, AttackRoleMoveToDefense(BattleScene.Instance.m_battleRoleGo[attackNo]));
            yield break;
        }
        if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)SkillType.TRIP)
        {
            RoleBattleEvent attackEvent = BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>();
            // Skill-battle ids combine skill and level as skillId * 1000 + skillLevel, so skill 12
            // at level 3 gives 12003. The same formula is used below and in ShowBattleCmdTip.
            long skillId = m_CurAttackSeqInfo.m_SkillInfo.skillId * 1000 + m_CurAttackSeqInfo.m_SkillInfo.skillLevel;
            Data.SkillBattleDefine skillBattleDefine = Common.m_Configs.GetSkillBattleByID(skillId);
            attackEvent.PlaySkillName(DataManager.Instance.GetSkillName(skillBattleDefine), null);
            // A trip targets the first record's defender, and BattleTripCallback ends the entry.
            attackEvent.PlayTrip(m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_DefenseBattleNo, m_CurAttackSeqInfo.m_SkillInfo.tripResult, BattleTripCallback);
            yield break;
        }
        // Any other entry with a non-zero skillResult shows the fail hint and ends there.
        if (m_CurAttackSeqInfo.m_SkillInfo.skillResult != 0)
        {
            ShowSkillFail((int)attackNo, m_CurAttackSeqInfo.m_SkillInfo.skillResult);
            yield break;
        }
        // On the first pass, an entry flagged nonoFlag plays PlayNoNoShake. PlayNoNoCallback then
        // re-enters with nonoFlag true, which skips this block and the skill names.
        if (nonoFlag == false && m_CurAttackSeqInfo.m_AttackBattleNos != null)
        {
            if (m_CurAttackSeqInfo.m_SkillInfo.nonoFlag)
            {
                RoleBattleEvent attackEvent = BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>();
                SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, attackEvent.PlayNoNoShake(PlayNoNoCallback, 2));
                yield break;
            }
        }
        if (m_CurAttackSeqInfo.m_SkillInfo.aiId > 0)
        {
            Data.MonsterAiDefine aiDefine = Common.m_Configs.GetMonsterAiByID((int)m_CurAttackSeqInfo.m_SkillInfo.aiId);
            if (aiDefine != null && aiDefine.dialogID > 0)
            {
                BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>().PlayDialog(aiDefine.dialogID, AiDialogCallback);
                m_CurAttackSeqInfo.m_SkillInfo.aiId = 0;
                yield break;
            }
        }
        // The entry carries the field and border state after this action. It is copied as given,
        // with narrowing casts to int.
        BattleScene.Instance.m_battleField = (BattleField)(int)m_CurAttackSeqInfo.m_SkillInfo.battleField;
        BattleScene.Instance.m_battleFieldTurn = (int)m_CurAttackSeqInfo.m_SkillInfo.battleFieldTurn;
        BattleScene.Instance.m_battleFieldPower = m_CurAttackSeqInfo.m_SkillInfo.battleFieldPower;
        BattleScene.Instance.m_upborderType = (BattleBorder)(int)m_CurAttackSeqInfo.m_SkillInfo.upborderType;
        BattleScene.Instance.m_upborderTurn = (int)m_CurAttackSeqInfo.m_SkillInfo.upborderTurn;
        BattleScene.Instance.m_upborderPower = (int)m_CurAttackSeqInfo.m_SkillInfo.upborderPower;
        BattleScene.Instance.m_downborderType = (BattleBorder)(int)m_CurAttackSeqInfo.m_SkillInfo.downborderType;
        BattleScene.Instance.m_downborderTurn = (int)m_CurAttackSeqInfo.m_SkillInfo.downborderTurn;
        BattleScene.Instance.m_downborderPower = (int)m_CurAttackSeqInfo.m_SkillInfo.downborderPower;
        // SendRever is sent only to records whose target currently has a GameObject.
        if (m_CurAttackSeqInfo.m_AttackDamageInfo != null && m_CurAttackSeqInfo.m_AttackDamageInfo.Count > 0)
        {
            for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
            {
                if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo != null)
                {
                    long defenseNo = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                    if (BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseNo))
                    {
                        BattleScene.Instance.m_battleRoleGo[defenseNo].GetComponent<RoleBattleEvent>().SendRever(m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_SelfRever);
                    }
                }
            }
        }
        if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)SkillType.PHYSICAL)
        {
            long skillId = m_CurAttackSeqInfo.m_SkillInfo.skillId * 1000 + m_CurAttackSeqInfo.m_SkillInfo.skillLevel;
            Data.SkillBattleDefine skillBattleDefine = Common.m_Configs.GetSkillBattleByID(skillId);
            // Attackers are started from last to first, so index 0 starts last and is the one
            // given isLast. skillBattleDefine must exist on this path.
            for (int i = m_CurAttackSeqInfo.m_AttackBattleNos.Count - 1; i >= 0; i--)
            {
                long tempAttackBattleNo = m_CurAttackSeqInfo.m_AttackBattleNos[i];
                if (skillBattleDefine.showName && !nonoFlag)
                {
                    BattleScene.Instance.m_battleRoleGo[tempAttackBattleNo].GetComponent<RoleBattleEvent>().PlaySkillName(DataManager.Instance.GetSkillName(skillBattleDefine), null);
                }
                if (m_CurAttackSeqInfo.m_SkillInfo.isRemoteWapon == false)
                {
                    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, AttackRoleMoveToDefense(BattleScene.Instance.m_battleRoleGo[tempAttackBattleNo],
                                       isLast: (i == 0)));
                }
                else
                {
                    Debug.Log("m_SkillInfo.isRemoteWapon PlayNewRemoteWaponEffect");
                    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, PlayNewRemoteWaponEffect((int)m_CurAttackSeqInfo.m_SkillInfo.weaponType, PlayRemoteWaponEffectOver));
                }
            }
        }
        else if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)BattleCmd.MAGIC)
        {
            long skillId = m_CurAttackSeqInfo.m_SkillInfo.skillId * 1000 + m_CurAttackSeqInfo.m_SkillInfo.skillLevel;
            Data.SkillBattleDefine skillBattleDefine = Common.m_Configs.GetSkillBattleByID(skillId);
            if (skillBattleDefine == null)
            {
                NextSeq();
                yield break;
            }
            RoleBattleEvent attackBattleEvent = BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>();
            // When the skill shows its name, the name display ends in SkillNameCallBack, except on
            // the nonoFlag re-entry, which calls it directly. A heal item shows the item's name
            // instead; otherwise SkillNameCallBack runs directly.
            if (skillBattleDefine.showName)
            {
                if (nonoFlag == false)
                {
                    attackBattleEvent.PlaySkillName(DataManager.Instance.GetSkillName(skillBattleDefine), SkillNameCallBack);
                }
                else
                {
                    SkillNameCallBack(BattleScene.Instance.m_battleRoleGo[attackNo]);
                }
            }
            else if (m_CurAttackSeqInfo.m_SkillInfo.healItemId > 0)
            {
                Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID((int)m_CurAttackSeqInfo.m_SkillInfo.healItemId);
                if (itemDefine != null)
                {
                    attackBattleEvent.PlaySkillName(DataManager.Instance.GetItemNameById(itemDefine.ID), SkillNameCallBack);
                }
                else
                {
                    SkillNameCallBack(BattleScene.Instance.m_battleRoleGo[attackNo]);
                }
            }
            else
            {
                SkillNameCallBack(BattleScene.Instance.m_battleRoleGo[attackNo]);
            }
        }
        else if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)SkillType.DOT_HOT)
        {
            // Tick entries are not played now. Each record is copied into a DotHotInfo, with
            // values narrowed to int, and queued in m_DotHotList; the entry then ends, and NextSeq
            // plays the ticks once the queue is empty.
            if (m_CurAttackSeqInfo.m_AttackDamageInfo != null)
            {
                for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
                {
                    BattleScene.DamgeInfo dot = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo;
                    if (dot != null)
                    {
                        BattleScene.DotHotInfo info = new BattleScene.DotHotInfo();
                        info.battleNo = (int)dot.m_DefenseBattleNo;
                        info.damgeType = (int)dot.m_DamageType;
                        info.damge = (int)dot.m_Damage;
                        info.heal = (int)dot.m_Heal;
                        info.flag = (BattleFlag)(int)dot.m_Flag;
                        info.newFlag = dot.m_NewFlag;
                        info.rideDamage = (int)dot.m_RideDamage;
                        info.rideHeal = (int)dot.m_RideHeal;
                        BattleScene.Instance.m_DotHotList.Add(info);
                    }
                }
            }
            NextSeq();
        }
        else if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)SkillType.ESCAPE)
        {
            // The escape animation ends in EscapeRoleCallback. On success the local player's own
            // role sets m_EscapeFlag. A ROLE-type escaper also takes along a PET found five
            // numbers above it, which escapes without a callback.
            BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>().PlayEscape(BattleScene.Instance.m_battleRoleGo[attackNo], m_CurAttackSeqInfo.m_SkillInfo.escapeFlag, EscapeRoleCallback);
            if (m_CurAttackSeqInfo.m_SkillInfo.escapeFlag)
            {
                if (BattleScene.Instance.m_roleInfos[attackNo].roleAttr.rid == Singleton<Role>.Instance.roleAttr.rid)
                {
                    m_EscapeFlag = true;
                }
                if (BattleScene.Instance.m_roleInfos[attackNo].roleAttr.roleType == (long)RoleType.ROLE)
                {
                    if (BattleScene.Instance.m_roleInfos.ContainsKey(attackNo + 5))
                    {
                        if (BattleScene.Instance.m_roleInfos[attackNo + 5].roleAttr.roleType == (long)RoleType.PET)
                        {
                            BattleScene.Instance.m_battleRoleGo[attackNo + 5].GetComponent<RoleBattleEvent>().PlayEscape(BattleScene.Instance.m_battleRoleGo[attackNo + 5], m_CurAttackSeqInfo.m_SkillInfo.escapeFlag, null);
                        }
                    }
                }
            }
        }
        else if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)SkillType.MONSTER_EVENT)
        {
            CheckMonsterEvent();
        }
        else if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)SkillType.CALLBACK)
        {
            // Recall before a new summon. If a role exists five numbers above and has an image, it
            // plays the recall, and CallPetBackCallback summons after 0.3 s. If it exists without
            // an image, it is deleted and the summon runs at once. With no role there, the summon
            // also runs at once.
            if (BattleScene.Instance.m_roleInfos.ContainsKey(attackNo + 5) && BattleScene.Instance.m_roleInfos[attackNo + 5].roleAttr.imageId > 0)
            {
                BattleScene.Instance.m_battleRoleGo[attackNo + 5].GetComponent<RoleBattleEvent>().PlayCallback(BattleScene.Instance.m_battleRoleGo[attackNo], CallPetBackCallback);
            }
            else if (BattleScene.Instance.m_roleInfos.ContainsKey(attackNo + 5) && BattleScene.Instance.m_roleInfos[attackNo + 5].roleAttr.imageId <= 0)
            {
                BattleScene.Instance.m_battleRoleGo[attackNo + 5].GetComponent<RoleBattleEvent>().DeleteBattleRole();
                CallPetImpl();
            }
            else
            {
                CallPetImpl();
            }
        }
        else if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)SkillType.HIT_PET)
        {
            // Waits up to 2.5 s for the attacker to stand and shows the skill name from
            // reflexShowSkillId if one is set. It then plays the reflex at the first record's
            // target and shows that damage, with RoleReflexCallback continuing the chain.
            RoleBattleEvent attackBattleEvent = BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>();
            float timeout = Time.realtimeSinceStartup + 2.5f;
            while (attackBattleEvent.GetAction() != ActionEnum.STAND)
            {
                if (Time.realtimeSinceStartup >= timeout)
                {
                    break;
                }
                yield return null;
            }
            if (m_CurAttackSeqInfo.m_SkillInfo.reflexShowSkillId > 0)
            {
                Data.SkillBattleDefine skillBattleDefine = Common.m_Configs.GetSkillBattleByID(m_CurAttackSeqInfo.m_SkillInfo.reflexShowSkillId);
                if (skillBattleDefine != null)
                {
                    attackBattleEvent.PlaySkillName(DataManager.Instance.GetSkillName(skillBattleDefine), null);
                }
            }
            long defenseNo = m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_DefenseBattleNo;
            attackBattleEvent.PlayReflex(BattleScene.Instance.m_battleRoleGo[defenseNo], null);
            BattleScene.Instance.m_battleRoleGo[defenseNo].GetComponent<RoleBattleEvent>().ShowDamageHeal(m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_Damage, 0,
                                                        (BattleDamage)(int)m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_DamageType, 0, 0, false, IsExistFlagByDamageInfo(BattleFlag.CRIT, (int)defenseNo, m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo), RoleReflexCallback, true);
        }
        else if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)SkillType.BEATBACK)
        {
            // Counter-attack entry: the target stands and the attacker gets up to 1.5 s to return
            // to STAND. The hit then runs through RoleMoveOverCallBack without a walk.
            Debug.Log("BEATBACK");
            RoleBattleEvent attackBattleEvent = BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>();
            long defenseNo = m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_DefenseBattleNo;
            BattleScene.Instance.m_battleRoleGo[defenseNo].GetComponent<RoleBattleEvent>().PlayStand();
            float timeout = Time.realtimeSinceStartup + 1.5f;
            while (attackBattleEvent.GetAction() != ActionEnum.STAND)
            {
                if (Time.realtimeSinceStartup >= timeout)
                {
                    break;
                }
                yield return null;
            }
            attackBattleEvent.PlayCounterImage();
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, RoleMoveOverCallBack(BattleScene.Instance.m_battleRoleGo[attackNo], BattleScene.Instance.m_battleRoleGo[defenseNo]));
        }

        else if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)SkillType.REFLEX)
        {
            // Reflex entry: damage is shown on every target, the attacker shows a fixed name
            // message, and it walks back, ending in AttackMoveBackCallBack.
            for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
            {
                long defenseNo = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                BattleScene.Instance.m_battleRoleGo[defenseNo].GetComponent<RoleBattleEvent>().ShowDamageHeal(m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_Damage, 0,
                                                        (BattleDamage)(int)m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DamageType, 0, 0, false,
                                                        IsExistFlagByDamageInfo(BattleFlag.CRIT, (int)defenseNo, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo), null, true);
            }
            RoleBattleEvent attackBattleEvent = BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>();
            attackBattleEvent.PlaySkillName(Common.GetLanguageMsgByIDEx(10000022, 0, null, 0, false), null);
            attackBattleEvent.MoveBack(AttackMoveBackCallBack, false, 1.5f);
        }
        else if (m_CurAttackSeqInfo.m_SkillInfo.skillType == (int)BattleCmd.EQUIP)
        {
            // Equip entry: the first record's m_EquipItemId is equipped, and PlayEqiupOverCallback
            // ends the entry.
            BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>().PlayEquip(m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_EquipItemId, PlayEqiupOverCallback);
        }
        else
        {
            // Skill types not handled above end the entry.
            NextSeq();
        }
        yield return null;
    }


    private void PlayEqiupOverCallback()
    {
        NextSeq();
    }

    /// <summary>
    /// Continuation after a reflex display. It applies the first record's after-buffs once, then
    /// calls CheckAttackIsBack with the same object as attacker and target, which removes the first
    /// record. The RABSORB_DIE bit of m_AttackNoFlag makes the role fly off instead of walking
    /// back. The current entry must have at least one record.
    /// </summary>
    public void RoleReflexCallback(GameObject defenseGo, BuffDotHotCallBack cb)
    {
        if (m_CurAttackSeqInfo != null && m_CurAttackSeqInfo.m_AttackDamageInfo != null && m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_AfterBuffInfo != null)
        {
            DealAfterBuff(m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo);
            m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_AfterBuffInfo = null;
        }
        bool moveFallFlag = ((long)BattleFlag.RABSORB_DIE & m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_AttackNoFlag) > 0 ? true : false;
        CheckAttackIsBack(defenseGo, defenseGo, moveFallFlag);
    }
    #endregion

    /// <summary>
    /// Delays the summon by 0.3 s after the recall animation.
    /// </summary>
    void CallPetBackCallback(GameObject attackGo)
    {
        Scheduler.DaleyScheduler(0.3f, CallPetImpl);
    }

    /// <summary>
    /// Summons the role described by the first record's m_RoleCallInfo into its rolePos. It takes a
    /// pooled RoleBattleEvent, registers it together with a new Role built from the info, sets the
    /// target position and moves it in over 0.5 s; CallPetOverCallback ends the entry. Without call
    /// info the entry ends at once. With an active role already in that slot, an error is logged
    /// and the method returns.
    /// </summary>
    void CallPetImpl()
    {
        if (m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_RoleCallInfo == null)
        {
            NextSeq();
            return;
        }
        BattleRoleInfo battleRoleInfo = m_CurAttackSeqInfo.m_AttackDamageInfo[0].m_DefenseDamageInfo.m_RoleCallInfo;
        long defenseBattleNo = battleRoleInfo.rolePos;
        long attackNo = m_CurAttackSeqInfo.m_AttackBattleNos[0];
        if (BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseBattleNo) && BattleScene.Instance.m_battleRoleGo[defenseBattleNo].activeSelf)
        {
            Debug.LogError(string.Format(Common.GetLanguageMsgByIDEx(10000024, 0, null, 0, false), defenseBattleNo));
            return;
        }
        RoleBattleEvent defenseEvent = SingletonTemplate<BattleRolePoolMange>.Instance.getRoleBattleGo(defenseBattleNo);
        BattleScene.Instance.m_battleRoleGo.Add(defenseBattleNo, defenseEvent.gameObject);
        BattleScene.Instance.m_roleInfos[defenseBattleNo] = Singleton<BattleLogic>.Instance.NewRoleFromBattleRoleInfo(battleRoleInfo);
        BattleScene.Instance.m_roleInfos[defenseBattleNo].battleTargetPos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(defenseBattleNo, false);
        // Init receives the summoner's number as its fourth argument, whereas monster calls in
        // ExcuteCallOneBattleRole pass -1.
        defenseEvent.Init(defenseBattleNo, false, false, (int)attackNo, 0);
        defenseEvent.MoveTo(Singleton<BattleLogic>.Instance.CacleBattleRolePosition(defenseBattleNo, false), 0.5f, CallPetOverCallback, null, false, true, true);
    }

    /// <summary>
    /// attackGo is the role that just moved, which here is the summoned one.
    /// </summary>
    private IEnumerator CallPetOverCallback(GameObject attackGo, GameObject defenseGo)
    {
        attackGo.GetComponent<RoleBattleEvent>().PlayStand();
        Debug.LogError("CallPetOverCallback");
        NextSeq();
        yield return null;
    }

    /// <summary>
    /// Passes the new-turn flag to SubRoleBuffTurn on every role on the field.
    /// </summary>
    private void RefreshRoleBuffStatus(bool newTurnRefresh = false)
    {
        foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
        {
            kv.Value.GetComponent<RoleBattleEvent>().SubRoleBuffTurn(newTurnRefresh);
        }
    }

    /// <summary>
    /// Shows or hides the HP bar of every role on the field.
    /// </summary>
    private void ShowHp(bool show)
    {
        foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
        {
            kv.Value.GetComponent<RoleBattleEvent>().ShowHp(show);
        }
    }
    /// <summary>
    /// Spawns one called monster in its rolePos unless that slot already has a GameObject. It uses
    /// cached role info from m_callBattleRoleInfos when present, initialises with -1 as the
    /// summoner and plays the call effect. The end of that effect calls MonsterCallCallback, and so
    /// NextSeq.
    /// </summary>
    private void ExcuteCallOneBattleRole(BattleRoleInfo battleRoleInfo)
    {
        long battleNo = battleRoleInfo.rolePos;
        if (BattleScene.Instance.m_battleRoleGo.ContainsKey(battleNo))
        {
            return;
        }
        RoleBattleEvent defenseEvent = SingletonTemplate<BattleRolePoolMange>.Instance.getRoleBattleGo(battleNo);
        BattleScene.Instance.m_battleRoleGo.Add(battleNo, defenseEvent.gameObject);
        BattleScene.Instance.m_roleInfos[battleNo] = Singleton<BattleLogic>.Instance.NewRoleFromBattleRoleInfo(battleRoleInfo);
        BattleScene.Instance.m_roleInfos[battleNo].battleTargetPos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(battleNo, false);
        if (BattleScene.Instance.m_callBattleRoleInfos.ContainsKey(battleNo))
        {
            defenseEvent.CacheRoleInfo(BattleScene.Instance.m_callBattleRoleInfos[battleNo]);
        }
        defenseEvent.Init(battleNo, false, false, -1, 0);
        defenseEvent.PlayCallEffect(MonsterCallCallback);
    }

    /// <summary>
    /// Finds the first pending monster call whose slot is empty, spawns it, removes it from the
    /// record's dictionary and returns true, so each true return handles one call. Calls for
    /// occupied slots stay in the dictionary. Returns false when nothing can be spawned.
    /// </summary>
    private bool CheckMonsterCall()
    {
        if (m_CurAttackSeqInfo == null || m_CurAttackSeqInfo.m_AttackDamageInfo == null)
        {
            return false;
        }
        for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
        {
            if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_MonsterCallInfo != null)
            {
                if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_MonsterCallInfo.Count > 0)
                {
                    foreach (KeyValuePair<long, SprotoType.Battle_BattleCmdSeq.request.BattleMonsterCallInfo> kv in m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_MonsterCallInfo)
                    {
                        long defenseBattleNo = kv.Key;
                        if (!BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseBattleNo))
                        {
                            ExcuteCallOneBattleRole(kv.Value.battleRoleInfo);
                            // Returns immediately after the removal, so the loop never continues
                            // over the changed dictionary.
                            m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_MonsterCallInfo.Remove(kv.Key);
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Handles the first pending battle event. An event whose config has a dialog plays it on the
    /// trigger role and zeroes eventId; an event with call info spawns it and nulls callInfo.
    /// Either case returns true and consumes the event, so the next NextSeq moves on. An event with
    /// an id but no dialog falls through to its call-info check.
    /// </summary>
    private bool CheckMonsterEvent()
    {
        if (m_CurAttackSeqInfo == null || m_CurAttackSeqInfo.m_AttackDamageInfo == null)
        {
            return false;
        }
        Data.MonsterEventDefine monsterEventDefine;
        long dialogId;
        for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
        {
            if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_AllEventInfos != null)
            {
                if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_AllEventInfos.Count > 0)
                {
                    foreach (SprotoType.Battle_BattleCmdSeq.request.BattleEventInfo eventInfo in m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_AllEventInfos)
                    {
                        if (eventInfo.eventId > 0)
                        {
                            monsterEventDefine = Common.m_Configs.GetMonsterEventByID((int)eventInfo.eventId);
                            dialogId = 0;
                            if (monsterEventDefine != null)
                            {
                                dialogId = monsterEventDefine.dialogID;
                            }
                            if (dialogId > 0)
                            {
                                BattleScene.Instance.m_battleRoleGo[eventInfo.triggerNo].GetComponent<RoleBattleEvent>().PlayDialog(dialogId, MonsterCallCallback);
                                eventInfo.eventId = 0;
                                return true;
                            }
                        }
                        if (eventInfo.HasCallInfo)
                        {
                            if (eventInfo.callInfo != null)
                            {
                                ExcuteCallOneBattleRole(eventInfo.callInfo);
                                eventInfo.callInfo = null;
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    private void MonsterCallCallback()
    {
        NextSeq();
    }

    /// <summary>
    /// Fires one projectile per record from the first attacker. A first pass waits, up to 1.5 s
    /// each, for every non-flying target's side to settle, and records the index of each target's
    /// last record. The second pass waits again, plays the attack animation, flies a particle along
    /// an arc and sets the last-hit flags, with 0.5 s between shots. Hits resolve in
    /// PlayRemotePhysicalEffectOver.
    /// </summary>
    private IEnumerator PlayRemotePhysicalEffect()
    {
        Debug.Log("PlayRemotePhysicalEffect");
        long attackNo = m_CurAttackSeqInfo.m_AttackBattleNos[0];
        Data.SkillDefine skillInfo = Common.m_Configs.GetSkillByID(m_CurAttackSeqInfo.m_SkillInfo.skillId);
        long particleId = skillInfo.remotePhysical;
        RoleBattleEvent attackEvent = BattleScene.Instance.m_battleRoleGo[attackNo].GetComponent<RoleBattleEvent>();
        Vector3 beginPos = attackEvent.getRemoteAttackPointTransformPos();
        long defenseNo = 0;
        GameObject goP;
        WaitForSeconds ws = WaitForSecondsCache.GetWaitForSeconds(0.5f);
        float timeout;
        if (m_CurAttackSeqInfo.m_AttackDamageInfo != null)
        {
            Dictionary<long, int> record = new Dictionary<long, int>();
            for (int j = 0; j < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; j++)
            {
                defenseNo = m_CurAttackSeqInfo.m_AttackDamageInfo[j].m_DefenseDamageInfo.m_DefenseBattleNo;
                GameObject defenseRoleGo;
                if (BattleScene.Instance.m_battleRoleGo.TryGetValue(defenseNo, out defenseRoleGo))
                {
                    if (defenseRoleGo.GetComponent<RoleBattleEvent>().isFlying() == false)//正在飞行中的敌人，不进行判断
                    {
                        timeout = Time.realtimeSinceStartup + 1.5f;
                        while (checkSideIsAllMoveBack(defenseNo) == false
                                || checkSideIsAllHurtBack(defenseNo) == false)
                        {
                            if (Time.realtimeSinceStartup >= timeout)
                            {
                                break;
                            }
                            yield return null;
                        }
                        // record keeps the last index per target: targets [7, 8, 7] give {7: 2, 8:
                        // 1}.
                        record[defenseNo] = j;
                    }
                }
            }
            for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; i++)
            {
                defenseNo = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                if (BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseNo))
                {
                    RoleBattleEvent objevent = BattleScene.Instance.m_battleRoleGo[defenseNo].GetComponent<RoleBattleEvent>();
                    if (objevent.isFlying() == false)
                    {
                        Debug.LogError("MoveBack:" + defenseNo + "#" + objevent.IsMoveBack());
                        timeout = Time.realtimeSinceStartup + 1.5f;
                        while (checkSideIsAllMoveBack(defenseNo) == false || checkSideIsAllHurtBack(defenseNo) == false)
                        {
                            Debug.LogError("checkSideIsAllMoveBack" + defenseNo);
                            if (Time.realtimeSinceStartup >= timeout)
                            {
                                break;
                            }
                            yield return null;
                        }
                        goP = Singleton<GoManager>.Instance.PopParticle(particleId);
                        attackEvent.PlayAttack(null, PhysicalRemoteActionOver, false, false, false,false, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo);

                        defenseNo = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                        Vector3 endPos = objevent.getRemoteAttackPointTransformPos();
                        // The arc's midpoint is raised by 1: begin (0,0,0) and end (4,2,0) give
                        // (2,2,0).
                        Vector3 midPos = (beginPos + endPos) / 2f;
                        ++midPos.y;
                        Vector3[] arcPoints = new Vector3[]{beginPos, midPos, endPos};
                        bool moveFallFlag;
                        if (!m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_NewFlag.Contains((long)BattleFlag.RABSORB_DIE))
                        {
                            moveFallFlag = (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_Flag & (long)BattleFlag.RABSORB_DIE) > 0;
                        }
                        else
                        {
                            moveFallFlag = true;
                        }
                        // Both flags are reset first so earlier values do not carry over.
                        // m_isLastRemoteAttack marks a target's final projectile, which plays the
                        // knockback; m_isLastRemote marks the entry's final one, whose resolution
                        // ends the entry.
                        m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemoteAttack = false;
                        m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemote = false;
                        if (record.ContainsKey(defenseNo) && i == record[defenseNo])
                        {
                            m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemoteAttack = true;
                        }
                        if (i == m_CurAttackSeqInfo.m_AttackDamageInfo.Count - 1)
                        {
                            m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemote = true;
                        }
                        goP.GetComponent<ProjectileMoveScript>().Init(arcPoints, PlayRemotePhysicalEffectOver, m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo, 0.65f);
                        yield return ws;
                    }
                }
            }
        }
        yield break;
    }

    /// <summary>
    /// Resolves one remote projectile hit on its target. It shows the invincible or absorb marker,
    /// then either a ROLE_FLY knockback, which ends the entry on the last projectile, or, for a
    /// target's last projectile, a knockback continuing in RoleHurtBackCallBack. Next come miss,
    /// crit or block, the numbers and the after-buffs. Finally the target flies off (ROLE_FLY) or
    /// is marked to die (ROLE_DIE).
    /// </summary>
    private void PlayRemotePhysicalEffectOver(BattleScene.DamgeInfo damgeInfo)
    {
        Debug.Log("PlayRemotePhysicalEffectOver");
        int defenseNo = (int)damgeInfo.m_DefenseBattleNo;
        if (BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseNo))
        {
            RoleBattleEvent roleBattleEvent = BattleScene.Instance.m_battleRoleGo[defenseNo].GetComponent<RoleBattleEvent>();
            if (roleBattleEvent == null)
            {
                return;
            }
            bool defenseNoFlag = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.DEFENSE) ||
                                  (damgeInfo.m_Flag & (long)BattleFlag.DEFENSE) > 0) ? true : false;
            bool rideFlag = (damgeInfo.m_RideFlag & (long)BattleFlag.RABSORB_FLY) > 0 ? true : false;
            bool critFlag = (damgeInfo.m_RideFlag & (long)BattleFlag.CRIT) > 0 ? true : false;
            bool blockFlag = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.BLOCK) ||
                                        (damgeInfo.m_Flag & (long)BattleFlag.BLOCK) > 0) ? true : false;
            bool attackFlyFlag = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.ROLE_DIE) ||
                                  (damgeInfo.m_Flag & (long)BattleFlag.ROLE_DIE) > 0) ? true : false;
            bool attackNoDieFlag = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.ROLE_FLY) ||
                                    (damgeInfo.m_Flag & (long)BattleFlag.ROLE_FLY) > 0) ? true : false;
            bool invincibleFlag = false;
            bool isInvincible = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.INVINCIBLE) || (damgeInfo.m_Flag & (long)BattleFlag.INVINCIBLE) > 0);
            bool isAbsorb = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.PHYSICAL_ABSORB) || (damgeInfo.m_Flag & (long)BattleFlag.PHYSICAL_ABSORB) > 0);
            bool missFlag = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.MISS) ||
                                        (damgeInfo.m_Flag & (long)BattleFlag.MISS) > 0) ? true : false;
            if (isInvincible || isAbsorb)
            {
                invincibleFlag = true;
                int attackEffect = 160006;
                if (isAbsorb)
                {
                    attackEffect = 160007;
                }
                roleBattleEvent.SetSelfEffect(attackEffect, BattleEffectType.FRONT, new Vector3(0, 0.4f), null, null, true, false, RoleImageType.EFFECT);
                Debug.Log("PlayRemotePhysicalEffectOver INVINCIBLE");
            }
            if (attackNoDieFlag)
            {
                roleBattleEvent.PlayHurtBack(null, null, invincibleFlag, false, damgeInfo, defenseNoFlag);
                if (damgeInfo.m_isLastRemote)
                {
                    NextSeq();
                }
            }
            else if (damgeInfo.m_isLastRemoteAttack)
            {
                Debug.LogError("m_isLastRemoteAttack");
                roleBattleEvent.PlayHurtBack(null, RoleHurtBackCallBack, invincibleFlag, false, damgeInfo, defenseNoFlag);
            }
            if (damgeInfo.m_Damage <= 0)
            {
                if (missFlag)
                {
                    roleBattleEvent.PlayMiss();
                }
            }
            else
            {
                if (critFlag)
                {
                    roleBattleEvent.SetSelfEffect(200221, BattleEffectType.FRONT, new Vector3(0, 0.1f), null, null, true, true, RoleImageType.ATTACKEFFECT);
                }
                if (blockFlag)//格挡吸收
                {
                    roleBattleEvent.PlayBlockImage();
                }
            }
            roleBattleEvent.ShowDamageHeal(damgeInfo.m_Damage, damgeInfo.m_Heal, (BattleDamage)(int)damgeInfo.m_DamageType, damgeInfo.m_RideDamage, damgeInfo.m_RideHeal, rideFlag, critFlag,
                                           null, true, 0, null, 1, 0, 0, false, 0, null, null, 0, attackFlyFlag, false, true, defenseNoFlag);
            // After-buffs apply when the hit dealt damage or healing, or when the target was
            // invincible.
            if (damgeInfo.m_Damage > 0 || damgeInfo.m_Heal > 0)
            {
                if (damgeInfo.m_AfterBuffInfo != null)
                {
                    DealAfterBuff(damgeInfo);
                    damgeInfo.m_AfterBuffInfo = null;
                }
            }
            else if (isInvincible)
            {
                if (damgeInfo.m_AfterBuffInfo != null)
                {
                    DealAfterBuff(damgeInfo);
                    damgeInfo.m_AfterBuffInfo = null;
                }
            }
            // With ROLE_FLY the method returns after the fly, so the ROLE_DIE check below is not
            // reached.
            if (attackNoDieFlag)
            {
                roleBattleEvent.PlayFly(true, null);
                return;
            }
            if (attackFlyFlag)
            {
                Debug.Log("SetOverDie");
                roleBattleEvent.SetOverDie();
            }
        }
    }

    /// <summary>
    /// Throws the entry's trajectory effect from the first attacker at each target, in a shape
    /// chosen by weapon type. It resets the last-hit flags, waits up to 1.5 s per target for its
    /// side to settle, and records each target's last record index. Dart, hammer and throw fire one
    /// target at a time, 0.1 s or 0.4 s apart, and mark the final record m_isLastRemote. The
    /// boomerang flies once through all targets. cb resolves each hit.
    /// </summary>
    private IEnumerator PlayNewRemoteWaponEffect(int weaponType, TrajectoryOverCallback cb)
    {
        Debug.Log("PlayNewRemoteWaponEffect");
        long attackNo = m_CurAttackSeqInfo.m_AttackBattleNos[0];
        long particleId = m_CurAttackSeqInfo.m_SkillInfo.trajectoryEffect;
        GameObject battleRoleGo;
        if (!BattleScene.Instance.m_battleRoleGo.TryGetValue(attackNo, out battleRoleGo))
        {
            yield break;
        }
        RoleBattleEvent attackEvent = battleRoleGo.GetComponent<RoleBattleEvent>();
        long defenseNo = 0;
        GameObject defRoleGo;
        WaitForSeconds ws = WaitForSecondsCache.GetWaitForSeconds(0.4f);
        List<BattleScene.AttackDamageInfo> attackDamageInfo = m_CurAttackSeqInfo.m_AttackDamageInfo;
        // The attack animation starts before the waits; the attacker returns to stand after the
        // throws are issued.
        attackEvent.PlayAttack(null, null, false, false,true, false, null);
        List<BattleScene.AttackDamageInfo> allDamageInfo = new List<BattleScene.AttackDamageInfo>();
        Dictionary<long, int> record = new Dictionary<long, int>();
        for (int i = 0; i < attackDamageInfo.Count; i++)
        {
            attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemoteAttack = false;
            attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemote = false;
            defenseNo = attackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
            if (BattleScene.Instance.m_battleRoleGo.TryGetValue(defenseNo, out defRoleGo))
            {
                if (defRoleGo == null)
                {
                    Debug.Log("defRoleGo == null");
                    continue;
                }
                float timeout = Time.realtimeSinceStartup + 1.5f;
                while (checkSideIsAllMoveBack(defenseNo) == false
                        || checkSideIsAllHurtBack(defenseNo) == false)
                {
                    if (Time.realtimeSinceStartup >= timeout)
                    {
                        break;
                    }
                    yield return null;
                }
                record[defenseNo] = i;
            }
        }
        if (weaponType == (int)WeaponType.WEAPON_DART)//镖枪类远程特效飞行轨迹
        {
            ws = WaitForSecondsCache.GetWaitForSeconds(0.1f);
            List<GameObject> targetList = new List<GameObject>();
            for (int i = 0; i < attackDamageInfo.Count; i++)
            {
                allDamageInfo.Clear();
                targetList.Clear();
                defenseNo = attackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                if (BattleScene.Instance.m_battleRoleGo.TryGetValue(defenseNo, out defRoleGo))
                {
                    if (defRoleGo == null)
                    {
                        Debug.Log("defRoleGo == null");
                        continue;
                    }
                    float timeout = Time.realtimeSinceStartup + 1.5f;
                    while (checkSideIsAllMoveBack(defenseNo) == false
                            || checkSideIsAllHurtBack(defenseNo) == false)
                    {
                        if (Time.realtimeSinceStartup >= timeout)
                        {
                            break;
                        }
                        yield return null;
                    }
                    if (record.ContainsKey(defenseNo) && i == record[defenseNo])
                    {
                        attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemoteAttack = true;
                    }
                    // Only the final record is marked m_isLastRemote, and its resolution ends the
                    // entry.
                    attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemote = (i == attackDamageInfo.Count - 1);
                    allDamageInfo.Add(attackDamageInfo[i]);
                    GameObject bloodEffectGo = defRoleGo.GetComponent<RoleBattleEvent>().m_bloodEffect;
                    if (bloodEffectGo != null)
                    {
                        targetList.Add(bloodEffectGo);
                    }
                    UIBattleAtcManager.Instance.ArrowMove(targetList, battleRoleGo, null, cb, allDamageInfo);
                    yield return ws;
                }
            }
            attackEvent.PlayStand();
        }
        else if (weaponType == (int)WeaponType.WEAPON_BOOMERANG)//飞去来器远程特效飞行轨迹
        {
            List<GameObject> bloodEffectList = new List<GameObject>();
            Dictionary<GameObject, BattleScene.AttackDamageInfo> bloodDamageMap = new Dictionary<GameObject, BattleScene.AttackDamageInfo>();
            GameObject bloodEffectGo;
            for (int i = 0; i < attackDamageInfo.Count; i++)
            {
                attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemote = false;
                attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemoteAttack = false;
                defenseNo = attackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                if (BattleScene.Instance.m_battleRoleGo.TryGetValue(defenseNo, out defRoleGo))
                {
                    bloodEffectGo = defRoleGo.GetComponent<RoleBattleEvent>().m_bloodEffect;
                    bloodEffectList.Add(bloodEffectGo);
                    bloodDamageMap[bloodEffectGo] = attackDamageInfo[i];
                }
            }
            if (bloodEffectList.Count > 0)
            {
                // Targets are sorted by blood-effect height, highest first, so heights 1, 3, 2
                // become 3, 2, 1 and the lowest gets m_isLastRemote. Every boomerang target is
                // marked m_isLastRemoteAttack.
                bloodEffectList.Sort(delegate (GameObject a, GameObject b)
                {
                    Vector3 aPos = b.transform.position;//越高的先放出回旋镖被处理
                    return aPos.y.CompareTo(a.transform.position.y);
                });
                for (int i = 0; i < bloodEffectList.Count; i++)
                {
                    if (i == bloodEffectList.Count - 1)
                    {
                        bloodDamageMap[bloodEffectList[i]].m_DefenseDamageInfo.m_isLastRemote = true;
                    }
                    bloodDamageMap[bloodEffectList[i]].m_DefenseDamageInfo.m_isLastRemoteAttack = true;
                    allDamageInfo.Add(bloodDamageMap[bloodEffectList[i]]);
                }
                UIBattleAtcManager.Instance.BoomerangMove(bloodEffectList, battleRoleGo, null, cb, allDamageInfo);
            }
            yield return ws;
            attackEvent.PlayStand();
        }
        else if (weaponType == (int)WeaponType.WEAPON_HAMMER)//铁球
        {
            List<GameObject> targetList = new List<GameObject>();
            for (int i = 0; i < attackDamageInfo.Count; i++)
            {
                targetList.Clear();
                allDamageInfo.Clear();
                defenseNo = attackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                if (BattleScene.Instance.m_battleRoleGo.TryGetValue(defenseNo, out defRoleGo))
                {
                    targetList.Add(defRoleGo.GetComponent<RoleBattleEvent>().m_bloodEffect);
                    if (record.ContainsKey(defenseNo) && i == record[defenseNo])
                    {
                        attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemoteAttack = true;
                    }
                    attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemote = (i == attackDamageInfo.Count - 1);
                    allDamageInfo.Add(attackDamageInfo[i]);
                    UIBattleAtcManager.Instance.ShiTouMove(targetList, battleRoleGo, null, cb, allDamageInfo);
                    yield return ws;
                }
            }
            attackEvent.PlayStand();
        }
        else if (weaponType == (int)WeaponType.WEAPON_THROW)//飞镰
        {
            List<GameObject> targetList = new List<GameObject>();
            for (int i = 0; i < attackDamageInfo.Count; i++)
            {
                targetList.Clear();
                allDamageInfo.Clear();
                defenseNo = attackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                if (BattleScene.Instance.m_battleRoleGo.TryGetValue(defenseNo, out defRoleGo))
                {
                    targetList.Add(defRoleGo.GetComponent<RoleBattleEvent>().m_bloodEffect);
                    if (record.ContainsKey(defenseNo) && i == record[defenseNo])
                    {
                        attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemoteAttack = true;
                    }
                    attackDamageInfo[i].m_DefenseDamageInfo.m_isLastRemote = (i == attackDamageInfo.Count - 1);
                    allDamageInfo.Add(attackDamageInfo[i]);
                    UIBattleAtcManager.Instance.FuTouMove(targetList, battleRoleGo, null, cb, allDamageInfo);
                    yield return ws;
                }
            }
            attackEvent.PlayStand();
        }
    }

    /// <summary>
    /// Resolves one remote-weapon hit. A missing target ends the entry only when this is the last
    /// hit. Otherwise it shows the invincible or absorb marker, then a blood effect plus crit
    /// marker on damage, or a miss, or a block. A target's last hit plays a knockback ending in
    /// RoleHurtBackCallBack, which ends the entry on the last remote hit. Numbers and after-buffs
    /// follow.
    /// </summary>
    private void PlayRemoteWaponEffectOver(BattleScene.DamgeInfo damgeInfo)
    {
        Debug.Log("PlayRemoteWaponEffectOver");
        int defenseNo = (int)damgeInfo.m_DefenseBattleNo;
        if (!BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseNo))
        {
            if (damgeInfo.m_isLastRemote)
            {
                Debug.LogError("PlayRemoteWaponEffectOver !BattleScene.Instance.m_battleRoleGo.ContainsKey(defenseNo) ");
                NextSeq();
            }
            return;
        }
        RoleBattleEvent roleBattleEvent = BattleScene.Instance.m_battleRoleGo[defenseNo].GetComponent<RoleBattleEvent>();
        bool defenseNoFlag = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.DEFENSE) ||
                              (damgeInfo.m_Flag & (long)BattleFlag.DEFENSE) > 0) ? true : false;
        bool blockFlag = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.BLOCK) ||
                     (damgeInfo.m_Flag & (long)BattleFlag.BLOCK) > 0) ? true : false;
        bool rideFlag = (damgeInfo.m_RideFlag & (long)BattleFlag.RABSORB_FLY) > 0 ? true : false;
        bool critFlag = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.CRIT) ||
                             (damgeInfo.m_Flag & (long)BattleFlag.CRIT) > 0) ? true : false;
        bool invincibleFlag = false;
        bool isInvincible = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.INVINCIBLE) || (damgeInfo.m_Flag & (long)BattleFlag.INVINCIBLE) > 0);
        bool isAbsorb = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.PHYSICAL_ABSORB) || (damgeInfo.m_Flag & (long)BattleFlag.PHYSICAL_ABSORB) > 0);
        bool missFlag = (damgeInfo.m_NewFlag.Contains((long)BattleFlag.MISS) || (damgeInfo.m_Flag & (long)BattleFlag.MISS) > 0);

        if (isInvincible || isAbsorb)
        {
            invincibleFlag = true;
            int attackEffect = 160006;
            if (isAbsorb)
            {
                attackEffect = 160007;
            }
            roleBattleEvent.SetSelfEffect(attackEffect, BattleEffectType.FRONT, new Vector3(0, 0.4f), null, null, true, false, RoleImageType.EFFECT);
        }
        if (damgeInfo.m_Damage > 0)
        {
            roleBattleEvent.m_bloodEffect.SetActive(true);
            if (critFlag)
            {
                roleBattleEvent.SetSelfEffect(200221, BattleEffectType.FRONT, new Vector3(0, 0.1f), null, null, true, true, RoleImageType.ATTACKEFFECT);
            }
        }
        else if (missFlag)
        {
            roleBattleEvent.PlayMiss();
        }
        else if (blockFlag)
        {
            roleBattleEvent.PlayBlockImage();
        }
        if (damgeInfo.m_isLastRemoteAttack)
        {
            roleBattleEvent.PlayHurtBack(null, RoleHurtBackCallBack, invincibleFlag, false, damgeInfo, defenseNoFlag);
        }
        roleBattleEvent.ShowDamageHeal(damgeInfo.m_Damage, damgeInfo.m_Heal, (BattleDamage)(int)damgeInfo.m_DamageType, damgeInfo.m_RideDamage, damgeInfo.m_RideHeal, rideFlag, critFlag,
                                       null, true, 0, null, 1, 0, 0, false, 0, null, null, 0, false, false, true, false);
        if (damgeInfo.m_Damage > 0 || damgeInfo.m_Heal > 0)
        {
            if (damgeInfo.m_AfterBuffInfo != null)
            {
                DealAfterBuff(damgeInfo);
                damgeInfo.m_AfterBuffInfo = null;
            }
        }
        else if (isInvincible)
        {
            if (damgeInfo.m_AfterBuffInfo != null)
            {
                DealAfterBuff(damgeInfo);
                damgeInfo.m_AfterBuffInfo = null;
            }
        }
    }

    /// <summary>
    /// End of the pet's escape; the entry ends.
    /// </summary>
    private void PlayNoNoEscapeCallback(GameObject go, bool result)
    {
        NextSeq();
    }

    /// <summary>
    /// The shake is done. The step runs again with nonoFlag true, so the shake and the skill names
    /// are skipped.
    /// </summary>
    private void PlayNoNoCallback(GameObject go)
    {
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, PlayBattleByStep(true));
    }

    /// <summary>
    /// Only returns the shooter to stand; each projectile's arrival continues the entry.
    /// </summary>
    private void PhysicalRemoteActionOver(GameObject attackGo, List<GameObject> defenseGos, BattleScene.DamgeInfo damgeInfo = null)
    {
        RoleBattleEvent attackRoleBattleEvent = attackGo.GetComponent<RoleBattleEvent>();
        if (attackRoleBattleEvent != null)
        {
            attackRoleBattleEvent.PlayStand();
        }
    }

    /// <summary>
    /// Sends a battle command for a role or pet and remembers it locally. The command goes out only
    /// when BattleLogic reports that role or pet alive for _rid. The local record and the extra pet
    /// command for escape are written in either case. Pets never send a changeCmd.
    /// </summary>
    public void SendBattleCmdImpl(RoleType _roleType, BattleCmd _battleCmd, int _cmdTarget = 0, string _cmdArg = "", bool noShowNex = false, string _cmdArgEx = "",
            bool noRecord = false, string changeCmd = "", long _rid = 0)
    {
        if (_roleType == RoleType.PET)
        {
            changeCmd = "";
        }

        if ((_roleType == RoleType.PET && Singleton<BattleLogic>.Instance.CheckPetLive(true, _rid)) ||
                (_roleType == RoleType.ROLE && Singleton<BattleLogic>.Instance.CheckRoleLive(true, _rid)))
        {
            ClientSendProtocolMsg.SendBattleBattleRoleCmd(_roleType, _battleCmd, _cmdTarget, _cmdArg, _cmdArgEx, null, changeCmd,BattleCmd.ATTACK,"","",0,99999, _rid);
        }
        if (_battleCmd == BattleCmd.CAPTURE || _battleCmd == BattleCmd.ITEM || _battleCmd == BattleCmd.CALL)//针对多人的捕获或使用道具在本地记录为攻击操作，UI界面也要体现出来
        {
            // This rewrite comes after the send, so the server receives the original command and
            // only the stored value becomes ATTACK.
            _battleCmd = BattleCmd.ATTACK;
        }
        // Unless noRecord is set, the command, target and both arguments are stored per rid under
        // role or pet keys; ShowBattleCmdTip reads the arguments back.
        if (!noRecord)
        {
            if (_roleType == RoleType.ROLE)
            {
                LocalStore.SetStringValue(LocalName.LastRoleCmd, ((int)_battleCmd).ToString(), _rid);
                LocalStore.SetStringValue(LocalName.LastRoleCmdTarget, _cmdTarget.ToString(), _rid);
                LocalStore.SetStringValue(LocalName.LastRoleCmdArg, _cmdArg, _rid);
                LocalStore.SetStringValue(LocalName.LastRoleCmdArgEx, _cmdArgEx, _rid);
            }
            else if (_roleType == RoleType.PET)
            {
                LocalStore.SetStringValue(LocalName.LastPetCmd, ((int)_battleCmd).ToString(), _rid);
                LocalStore.SetStringValue(LocalName.LastPetCmdTarget, _cmdTarget.ToString(), _rid);
                LocalStore.SetStringValue(LocalName.LastPetCmdArg, _cmdArg, _rid);
                LocalStore.SetStringValue(LocalName.LastPetCmdArgEx, _cmdArgEx, _rid);
            }
        }
        if (_battleCmd == BattleCmd.ESCAPE)//针对逃跑指令则还需封装给宠物的动作
        {
            noShowNex = true;
            // The pet is sent a DEFENSE command with no target or argument.
            ClientSendProtocolMsg.SendBattleBattleRoleCmd(RoleType.PET, BattleCmd.DEFENSE, 0, string.Empty, "",null, changeCmd, BattleCmd.ATTACK, "", "", 0, 99999, _rid);
        }
    }

    public void HideAllTargetEffect()
    {
        foreach (GameObject go in BattleScene.Instance.m_battleRoleGo.Values)
        {
            go.GetComponent<RoleBattleEvent>().HideTargetEffect();
        }
    }

    /// <summary>
    /// Highlights the valid targets for the command being chosen. It finds the actor's battle
    /// number (role or pet), hides all highlights, builds the target list for the command type and
    /// shows the highlight on each. Magic and item commands read the last stored argument, may send
    /// the command at once for self-only skills, and may refuse banned items.
    /// </summary>
    public void ShowBattleCmdTip(BattleCmd m_CurBattleCmdType, RoleType m_CurBattleRoleType, long _rid = 0)
    {
        int roleBattleNo;
        if (m_CurBattleRoleType == RoleType.ROLE)
        {
            roleBattleNo = Singleton<BattleLogic>.Instance.GetRoleBattleNo(_rid);
        }
        else
        {
            roleBattleNo = Singleton<BattleLogic>.Instance.GetPetBattleNo(_rid);
        }
        int targetNum = 1;
        int targetEx = 0;
        bool liveFlag = false;
        List<int> showTargetBattleNos;
        foreach (KeyValuePair<long, GameObject> kv in BattleScene.Instance.m_battleRoleGo)
        {
            kv.Value.GetComponent<RoleBattleEvent>().HideTargetEffect();
        }
        showTargetBattleNos = new List<int>();
        if (m_CurBattleCmdType == BattleCmd.ATTACK)
        {
            int startBattleNo, endBattleNo;
            // Attack targets are the living numbers in the half-open range of the opposite side: a
            // range from 10 to 20 checks 10 through 19.
            Singleton<BattleLogic>.Instance.GetSideBattleRange(Singleton<BattleLogic>.Instance.FilpSide(roleBattleNo), out startBattleNo, out endBattleNo);
            for (int i = startBattleNo; i < endBattleNo; i++)
            {
                if (!Singleton<BattleLogic>.Instance.IsDie(i))
                {
                    showTargetBattleNos.Add(i);
                }
            }
        }
        else if (m_CurBattleCmdType == BattleCmd.PROTECT)
        {
            showTargetBattleNos = Singleton<BattleLogic>.Instance.GetBattleNosByTargetType(roleBattleNo, BattleTarget.WITHOUT_SELF_LIVE);
        }
        else if (m_CurBattleCmdType == BattleCmd.MAGIC)
        {
            string lastCmdArg = string.Empty;
            string skillAddIndex = string.Empty;
            if (m_CurBattleRoleType == RoleType.ROLE)
            {
                lastCmdArg = LocalStore.GetStringValue(LocalName.LastRoleCmdArg, _rid);
                skillAddIndex = LocalStore.GetStringValue(LocalName.LastRoleCmdArgEx, _rid);
            }
            else
            {
                lastCmdArg = LocalStore.GetStringValue(LocalName.LastPetCmdArg, _rid);
                skillAddIndex = LocalStore.GetStringValue(LocalName.LastPetCmdArgEx, _rid);
            }
            if (!string.IsNullOrEmpty(lastCmdArg))
            {
                // Convert.ToInt64 parses the stored strings, and the level is written back as its
                // numeric text.
                long skillId = Convert.ToInt64(lastCmdArg);
                long level = Convert.ToInt64(skillAddIndex);
                if (m_CurBattleRoleType == RoleType.ROLE)
                {
                    LocalStore.SetStringValue(LocalName.LastRoleCmdArgEx, level.ToString(), _rid);
                }
                else
                {
                    LocalStore.SetStringValue(LocalName.LastPetCmdArgEx, level.ToString(), _rid);
                }
                // targetNum is 1 plus targetExNum, so 2 extra targets give 3. liveFlag is set only
                // for ALL_LIVE skills whose targetNum is at most 10.
                Data.SkillBattleDefine skillBattleDefine = Common.m_Configs.GetSkillBattleByID(skillId * 1000 + level);
                if (skillBattleDefine != null)
                {
                    targetNum = targetNum + skillBattleDefine.targetExNum;
                    targetEx = skillBattleDefine.targetEx;
                }
                Data.SkillDefine skillDefine = Common.m_Configs.GetSkillByID(skillId);
                if (skillDefine != null)
                {
                    if (skillDefine.target == (int)BattleTarget.SELF_WITHOUT_WATER)//水润术只能对自己用无需额外选择
                    {
                        SingletonMono<GameUIManager>.Instance.CloseUI<UIBattleCmdSelectPromptScreen>();
                        SingletonTemplate<BattleSeqEvent>.Instance.SendBattleCmdImpl(m_CurBattleRoleType, m_CurBattleCmdType, roleBattleNo, lastCmdArg, false, level.ToString(), false, "", _rid);
                        return;
                    }
                    else
                    {
                        showTargetBattleNos = Singleton<BattleLogic>.Instance.GetBattleNosByTargetType(roleBattleNo, (BattleTarget)skillDefine.target);
                    }
                    if (skillDefine.target == (int)BattleTarget.ALL_LIVE && targetNum <= 10)
                    {
                        liveFlag = true;
                    }
                }
            }
        }
        else if (m_CurBattleCmdType == BattleCmd.CAPTURE)
        {
            showTargetBattleNos = Singleton<BattleLogic>.Instance.GetBattleNosByTargetType(roleBattleNo, BattleTarget.ANY_ENEMY_LIVE);
        }
        else if (m_CurBattleCmdType == BattleCmd.ITEM)
        {
            string lastCmdArg = string.Empty;
            string lastCmdArgEx = string.Empty;
            if (m_CurBattleRoleType == RoleType.ROLE)
            {
                lastCmdArg = LocalStore.GetStringValue(LocalName.LastRoleCmdArg, _rid);
                lastCmdArgEx = LocalStore.GetStringValue(LocalName.LastRoleCmdArgEx, _rid);
            }
            else
            {
                lastCmdArg = LocalStore.GetStringValue(LocalName.LastPetCmdArg, _rid);
                lastCmdArgEx = LocalStore.GetStringValue(LocalName.LastPetCmdArgEx, _rid);
            }
            // The stored argument is an index into this rid's itemInfos.
            long index = Convert.ToInt64(lastCmdArg);
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID((int)MultiDataMgr<Role>.GetEx(_rid).itemInfos[index].itemId);
            if (itemDefine.skillBattleId > 0)
            {
                Data.SkillBattleDefine skillBattleDefine = Common.m_Configs.GetSkillBattleByID(itemDefine.skillBattleId);
                if (skillBattleDefine != null)
                {
                    targetEx = skillBattleDefine.targetEx;
                    targetNum = targetNum + skillBattleDefine.targetExNum;
                    // banType 1 blocks the item in watch-video battles and 2 blocks it outside
                    // them, both with a message; 3 blocks it silently.
                    if (skillBattleDefine.banType > 0)
                    {
                        if (skillBattleDefine.banType == 1)
                        {
                            if (BattleScene.Instance.battleType == (int)BattleType.WATCH_VIDEO_TYPE)
                            {
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31554), true);
                                return;
                            }
                        }
                        else if (skillBattleDefine.banType == 2)
                        {
                            if (BattleScene.Instance.battleType != (int)BattleType.WATCH_VIDEO_TYPE)
                            {
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31555), true);
                                return;
                            }
                        }
                        else if (skillBattleDefine.banType == 3)
                        {
                            return;
                        }
                    }
                }
                // Item skill-battle ids are split back by integer division: 12003 / 1000 gives
                // skill 12.
                Data.SkillDefine skillDefine = Common.m_Configs.GetSkillByID(itemDefine.skillBattleId / 1000);
                if (skillDefine != null)
                {
                    if (skillDefine.target == (int)BattleTarget.SELF_WITHOUT_WATER)//水润术不去选择直接走下一步
                    {
                        SingletonMono<GameUIManager>.Instance.CloseUI<UIBattleCmdSelectPromptScreen>();
                        SingletonTemplate<BattleSeqEvent>.Instance.SendBattleCmdImpl(m_CurBattleRoleType, m_CurBattleCmdType, roleBattleNo, lastCmdArg, false, skillDefine.level.ToString(), false, "", _rid);
                        return;
                    }
                    if (skillDefine.target == (int)BattleTarget.ALL_LIVE && targetNum <= 10)
                    {
                        liveFlag = true;
                    }
                    // Targets are computed from the player's role number for _rid, even when the
                    // command is for a pet.
                    showTargetBattleNos = Singleton<BattleLogic>.Instance.GetBattleNosByTargetType(Singleton<BattleLogic>.Instance.GetRoleBattleNo(_rid), (BattleTarget)skillDefine.target);
                }
            }
        }
        if (showTargetBattleNos != null)
        {
            foreach (int targetBattleNo in showTargetBattleNos)
            {
                // Every listed number must have a GameObject in m_battleRoleGo.
                BattleScene.Instance.m_battleRoleGo[targetBattleNo].GetComponent<RoleBattleEvent>().ShowTargetEffect(1, targetNum, targetEx, liveFlag);
            }
        }
    }
}
