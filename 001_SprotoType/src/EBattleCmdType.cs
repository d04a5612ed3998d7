/// <summary>
/// Eight commands, from None at 0 to Escape at 7.
/// </summary>
public enum EBattleCmdType
{
    None,
    Attack,
    Defense,
    Skill,
    Bag,
    Capture,
    ChangeRide,
    Escape,
}
