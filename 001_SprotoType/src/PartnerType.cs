/// <summary>
/// Four values numbered zero to three, ATTACK first, ASSIST last.
/// </summary>
public enum PartnerType
{
    ATTACK,
    DEFENSE,
    HEAL,
    ASSIST,
}
