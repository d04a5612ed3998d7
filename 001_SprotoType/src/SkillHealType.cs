public enum SkillHealType
{
    REVIVE,
}
