/*
 * Applies one attack sequence's results to the shared BattleScene singleton. PlayBattleSeq takes
 * the first entry of m_AttackBattleNos as the attacker's battle number and stops unless the scene
 * has a role object under that number. Otherwise it calls freshBattleInfo, which copies the
 * battlefield settings and the upper and lower border type, turn and power from the skill info
 * into BattleScene. It then passes each defender's m_SelfRever value to the RoleBattleEvent on
 * that defender's role object. m_CurAttackSeqInfo is the only state both steps read.
 */
using UnityEngine;
using System.Collections;
using Spine;
using System.Collections.Generic;
public class BattleSeqPlayHandler : SingletonTemplate<BattleSeqPlayHandler>
{
    private BattleScene.AttackSeqInfo m_CurAttackSeqInfo;

    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
    }

    /// <summary>
    /// The body contains no yield return, so a single MoveNext runs it to completion; with a null
    /// or empty attacker list the role lookup uses -1 as the key.
    /// </summary>
    public IEnumerator PlayBattleSeq()
    {
        long selfBattleNo = -1;
        if (m_CurAttackSeqInfo.m_AttackBattleNos != null && m_CurAttackSeqInfo.m_AttackBattleNos.Count > 0)
        {
            selfBattleNo = m_CurAttackSeqInfo.m_AttackBattleNos[0];
        }
        if (!SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(selfBattleNo))
        {
            yield break;
        }

        freshBattleInfo();

        yield break;
    }

    private void freshBattleInfo()
    {
        // Numeric fields reach the BattleField and BattleBorder enums through an int cast;
        // battleFieldPower is assigned without one.
        SingletonTemplate<BattleScene>.Instance.m_battleField = (BattleField)(int)m_CurAttackSeqInfo.m_SkillInfo.battleField;
        SingletonTemplate<BattleScene>.Instance.m_battleFieldTurn = (int)m_CurAttackSeqInfo.m_SkillInfo.battleFieldTurn;
        SingletonTemplate<BattleScene>.Instance.m_battleFieldPower = m_CurAttackSeqInfo.m_SkillInfo.battleFieldPower;
        SingletonTemplate<BattleScene>.Instance.m_upborderType = (BattleBorder)(int)m_CurAttackSeqInfo.m_SkillInfo.upborderType;
        SingletonTemplate<BattleScene>.Instance.m_upborderTurn = (int)m_CurAttackSeqInfo.m_SkillInfo.upborderTurn;
        SingletonTemplate<BattleScene>.Instance.m_upborderPower = (int)m_CurAttackSeqInfo.m_SkillInfo.upborderPower;
        SingletonTemplate<BattleScene>.Instance.m_downborderType = (BattleBorder)(int)m_CurAttackSeqInfo.m_SkillInfo.downborderType;
        SingletonTemplate<BattleScene>.Instance.m_downborderTurn = (int)m_CurAttackSeqInfo.m_SkillInfo.downborderTurn;
        SingletonTemplate<BattleScene>.Instance.m_downborderPower = (int)m_CurAttackSeqInfo.m_SkillInfo.downborderPower;
        // A defender entry is skipped when its damage info is null or its battle number has no
        // role object in the scene; every other entry gets its m_SelfRever through SendRever.
        if (m_CurAttackSeqInfo.m_AttackDamageInfo != null && m_CurAttackSeqInfo.m_AttackDamageInfo.Count > 0)
        {
            for (int i = 0; i < m_CurAttackSeqInfo.m_AttackDamageInfo.Count; ++i)
            {
                    if (m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo != null)
                    {
                                long defenseNo = m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_DefenseBattleNo;
                        if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(defenseNo))
                        {
                            SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[defenseNo].GetComponent<RoleBattleEvent>().SendRever(
                                    m_CurAttackSeqInfo.m_AttackDamageInfo[i].m_DefenseDamageInfo.m_SelfRever);
                        }
                    }
            }
        }
    }
}
