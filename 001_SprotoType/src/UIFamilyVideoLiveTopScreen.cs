/*
 * Fills one guild row of the live tab's top list from a guild-info entry and its list position.
 * The row shows a 1-based rank, the guild name and two role counts, and needs at least four texts.
 */
using SprotoType;
using UnityEngine;

public class UIFamilyVideoLiveTopScreen : SubScreenBase
{
    private UIFamilyVideoLiveTopCtrl m_Ctrl;

    public UIFamilyVideoLiveTopScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIFamilyVideoLiveTopCtrl;
    }

    public void Updata(Other_GetManorFightGuildInfoList.response.guildInfo guildInfo, int index)
    {
        // Positions are 0-based in the layout, so row 0 shows rank "1".
        var _index = index + 1;

        m_Ctrl.txts[0].text = _index.ToString();
        m_Ctrl.txts[1].text = guildInfo.guildName;

        m_Ctrl.txts[2].text = guildInfo.guildLeftRoleNum.ToString();
        m_Ctrl.txts[3].text = guildInfo.guildAllRoleNum.ToString();
    }
}
