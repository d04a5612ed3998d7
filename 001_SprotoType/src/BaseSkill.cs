/// <summary>
/// 战斗技能
/// </summary>
public class BattleSkillData
{
    public string name;
    /// <summary>
    /// Seconds before the scheduler started by Perform forces the skill to End; 10 unless set.
    /// </summary>
    public float timeOut = 10;
}

public abstract class BaseSkill 
{


    /// <summary>
    /// Only one listener is kept; AddSkillStateListener replaces any earlier one.
    /// </summary>
    protected ISkillState skillState;
    protected ESillState m_CurrentState;

    public string skillName
    {
        get { return battleSkillData.name; }
    }

    /// <summary>
    /// 当前技能状态
    /// </summary>
    public ESillState currentState
    {
        get { return m_CurrentState; }
        protected set
        {
            // The listener is told only on a real change, so setting the same state twice notifies
            // once.
            if (m_CurrentState != value)
            {
                m_CurrentState = value;
                // Setting the state to End here is how BattleRoundPerform learns that a queued
                // skill has finished.
                skillState?.ChangeSkillState(this);
            }
        }
    }

    /// <summary>
    /// 技能已经就绪 判别是否可以发动技能
    /// </summary>
    public abstract bool Ready();
    protected BattleAction action;
    protected BattleSkillData battleSkillData;

    /// <summary>
    /// Created on the first Perform call and reused afterwards. The dispatcher calls Perform every
    /// frame, but only one timeout is started.
    /// </summary>
    private Scheduler scheduler;

    public BaseSkill(BattleSkillData _battleSkillData)
    {
        battleSkillData = _battleSkillData;
    }

    public void AddSkillStateListener(ISkillState _skillState)
    {
        skillState = _skillState;
    }

    public virtual void Perform()
    {
        if (scheduler == null)
        {
            // If the skill has not ended by itself within timeOut seconds, this callback sets it
            // to End.
            scheduler = Scheduler.DaleyScheduler(battleSkillData.timeOut, () => 
            {
                currentState = ESillState.End; 
            }).StartScheduler();
        }
    }

    public virtual void End()
    {
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }

    public virtual void Pause()
    {
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }

    public virtual void Resume()
    {
        if (scheduler != null)
        {
            scheduler.StartScheduler();
        }
    }
    
    
}
