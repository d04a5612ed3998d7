/// <summary>
/// NPC script ids of the fixed dialog buttons.
/// </summary>
public enum NpcConst
{
    accpet,
    finish,
    battle,
    transfer,
    Transmigration,
    @out,
}
