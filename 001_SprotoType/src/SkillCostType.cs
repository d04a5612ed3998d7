/// <summary>
/// Six values, zero to five, each kind followed by its _PERCENT variant.
/// </summary>
public enum SkillCostType
{
    HP,
    HP_PERCENT,
    MP,
    MP_PERCENT,
    SP,
    SP_PERCENT,
}
