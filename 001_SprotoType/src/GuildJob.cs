/// <summary>
/// LEADER is 0, ELDER is 1 and NORMAL is 2.
/// </summary>
public enum GuildJob
{
    LEADER,
    ELDER,
    NORMAL,
}
