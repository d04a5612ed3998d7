/// <summary>
/// BattleScene.m_win; an escape keeps the Battle state until its play is over.
/// </summary>
public enum BattleResult
{
    ESCAPE = 3,
}
