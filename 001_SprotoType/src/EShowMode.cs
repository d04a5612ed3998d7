/// <summary>
/// Game, Battle and WatchBattle are 0, 1 and 2.
/// </summary>
public enum EShowMode
{
    Game,
    Battle,
    WatchBattle,
}
