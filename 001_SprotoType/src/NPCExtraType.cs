/// <summary>
/// Three values: NONE is zero and the default, then NEW_ATTACK_CITY, DIG_TREASURE.
/// </summary>
public enum NPCExtraType
{
    NONE,
    NEW_ATTACK_CITY,
    DIG_TREASURE,
}
