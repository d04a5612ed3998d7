/*
 * Carries an invite mode and a list of TeamInfo entries as a screen parameter; the constructor
 * stores both references as given.
 */
using System.Collections.Generic;
using SprotoType;

public class UITeamInvitaScreenParam: ScreenParameter
{
    public ETeamInvitaMode mode;
    public List<TeamInfo>  teamInfos;

    public UITeamInvitaScreenParam(ETeamInvitaMode _mode, List<TeamInfo> _teamInfos)
    {
        mode      = _mode;
        teamInfos = _teamInfos;
    }
}
