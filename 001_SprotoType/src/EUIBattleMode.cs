/// <summary>
/// Three modes, from Battle at 0 to OnLineWatch at 2.
/// </summary>
public enum EUIBattleMode
{
    Battle,
    Watch,
    OnLineWatch,
}
