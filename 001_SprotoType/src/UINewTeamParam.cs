/*
 * Screen parameter that carries one ETeamMode, set in the constructor.
 */
using UnityEngine.UI;

public class UINewTeamParam : ScreenParameter
{
    public ETeamMode teamMode;

    public UINewTeamParam(ETeamMode _teamMode)
    {
        teamMode = _teamMode;
    }
}
