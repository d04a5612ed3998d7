/*
 * Singleton that drives the active skills each frame. Dispth walks the list and moves each skill
 * along: NotReady skills get Ready, Ready ones get Perform, and an ended skill gets End and is
 * removed. Pause and Resume forward to every skill and also set Unity's Time.timeScale to 0 or 1.
 * That freezes or restores everything driven by scaled time.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleDispther : SingletonTemplate<BattleDispther>
{
    private List<BaseSkill> currentSkills = new List<BaseSkill>();

    public bool isPause { get; private set; }
    
    /// <summary>
    /// 添加战斗技能,派发后变成当前战斗战斗轮，结果以事件方式派发出去.
    /// </summary>
    /// <param name="baseSkill"></param>
    public void AddSkill(BaseSkill baseSkill)
    {
        // Null skills are skipped; the same skill can be added more than once.
        if (baseSkill != null)
        {
            currentSkills.Add(baseSkill);
        }
    }

    public override void Init()
    {
        base.Init();

    }

    public override void UnInit()
    {
        base.UnInit();
    }

    public void Pause()
    {
        isPause = true;
        foreach (var i in currentSkills)
        {
            if (i != null)
            {
                i.Pause();
            }
        }

        // A timeScale of 0 halts anything running on scaled time, such as DOTween tweens with
        // default settings.
        Time.timeScale = 0;
    }

    public void Resume()
    {
        isPause = false;
        foreach (var i in currentSkills)
        {
            if (i != null)
            {
                i.Resume();
            }
        }
        Time.timeScale = 1;
    }
    
    public void Dispth()
    {
        // While paused, no skill advances.
        if (isPause)
        {
            return;
        }
        foreach (var i in currentSkills)
        {
            if (i != null)
            {
                // The three checks run one after another within a pass, so a skill that becomes
                // Ready is also performed in the same frame.
                if (i.currentState == ESillState.NotReady)
                {
                    i.Ready();
                }
                if (i.currentState == ESillState.Ready)
                {
                    i.Perform();
                }

                if (i.currentState == ESillState.End)
                {
                    i.End();
                    // At most one skill is removed per call. Returning right after Remove stops
                    // the foreach from going on over a changed list, and the remaining skills wait
                    // for the next frame.
                    currentSkills.Remove(i);
                    return;
                }
            }
        }
    }
}
