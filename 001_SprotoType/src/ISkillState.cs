/// <summary>
/// 技能状态监听
/// </summary>
public interface ISkillState
{
    void ChangeSkillState(BaseSkill baseSkill);
}
