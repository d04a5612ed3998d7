/// <summary>
/// Friend is 0 and Famly is 1, with Friend as the default.
/// </summary>
public enum ETeamInvitaMode
{
    Friend,
    Famly,
}
