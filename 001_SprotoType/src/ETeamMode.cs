/// <summary>
/// Team, Friend and Find take the values 0, 1 and 2.
/// </summary>
public enum ETeamMode
{
    Team,
    Friend,
    Find,
}
