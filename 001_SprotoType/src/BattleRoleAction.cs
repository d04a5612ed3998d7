/// <summary>
/// Role.readyStatus in battle: 1 command sent, 2 waiting for a command.
/// </summary>
public enum BattleRoleAction
{
    ACTION_STAND = 0,
    BATTLEREADYOK = 1,
    ACTION_ATTACK = 2,
}
