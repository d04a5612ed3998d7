/// <summary>
/// SkillDefine.skillClass; 4 as UIPetMapSkillItemScreen tests it.
/// </summary>
public enum SkillClassEnum
{
    PetActiveSkill = 4,
}
