/*
 * Runs a round's skills either one after another or all at once. AddSkill makes this object the
 * skill's state listener and then either queues the skill or hands it straight to the dispatcher.
 * Start dispatches only the head of the queue. Each time a queued skill reports End,
 * ChangeSkillState dequeues the head and dispatches the next, so queued skills run strictly in
 * order.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗执行
/// </summary>

public class BattleRoundPerform:ISkillState
{
    public int battleRoundId ;

    public Queue<BaseSkill> skillQueues;

    public BattleRoundPerform()
    {
        skillQueues = new Queue<BaseSkill>();
    }

    /// <summary>
    /// 战斗开始
    /// </summary>
    public void Start()
    {
        //发起第一个装备技能，后面挂载技能队列
        BaseSkill baseSkill = skillQueues.Peek();
        // Peek throws on an empty queue, so at least one Queue-mode skill must be added before
        // Start.
        SingletonTemplate<BattleDispther>.Instance.AddSkill(baseSkill);
    }

    public void AddSkill(BaseSkill baseSkill, ESkillPerformMode performMode)
    {
        baseSkill.AddSkillStateListener(this);
        if (performMode == ESkillPerformMode.Queue)
        {
            skillQueues.Enqueue(baseSkill);
        }
        else
        {
            SingletonTemplate<BattleDispther>.Instance.AddSkill(baseSkill);
        }
    }
    

    public void ChangeSkillState(BaseSkill baseSkill)
    {
        if (baseSkill.currentState == ESillState.End)
        {
            if (skillQueues.Contains(baseSkill))
            {
                // Dequeue removes the head; only the head is ever dispatched from the queue, so
                // that is the skill that ended.
                skillQueues.Dequeue();    
                if (skillQueues.Count > 0)
                {
                    BaseSkill skill = skillQueues.Peek();
                    SingletonTemplate<BattleDispther>.Instance.AddSkill(skill);
                }

            }

        }
    }
}
