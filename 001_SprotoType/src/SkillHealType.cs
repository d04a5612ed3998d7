public enum SkillHealType
{
    // A SkillBattle row's healRule; 0 is a row without one.
    REVIVE = 1,
}
