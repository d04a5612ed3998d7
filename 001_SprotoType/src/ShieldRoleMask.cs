/// <summary>
/// Values run zero to four in order; no Flags attribute is declared.
/// </summary>
public enum ShieldRoleMask
{
    Friend,
    TeamRole,
    Npc,
    Family,
    Other,
}
