/// <summary>
/// Play state of a BattleAction.
/// </summary>
public enum EActionState
{
    Play,
    Pause,
    End,
}
