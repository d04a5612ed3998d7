/// <summary>
/// Carries the ETeamMode value that a team screen is opened with.
/// </summary>
public class UITeamScreenParam : ScreenParameter
{
    public ETeamMode teamMode;

    public UITeamScreenParam(ETeamMode _teamMode)
    {
        teamMode = _teamMode;
    }
}
