/*
 * Fills one far-team cell from a server teamsInfos entry and wires its button to request joining
 * that team on the given map. m_Ctrl is set in OnInit, so Updata has to run after initialization.
 */
using SprotoType;
using UnityEngine;

public class UINewFindTeamItemScreen : SubScreenBase
{
    private UINewFindTeamItemCtrl m_Ctrl;
    public UINewFindTeamItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UINewFindTeamItemCtrl;
    }


    public void Updata(NewRole_GetFarTeam.response.teamsInfos teams,long mapId)
    {
        UICommonHeadScreen head = new UICommonHeadScreen(m_Ctrl.headCtrl,null);
        head.Init();
        head.UpdateScreen(teams.headId,teams.name);
        m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(70448,teams.trans , teams.level);
       
        m_Ctrl.txtFast.SetActiveEx(teams.fastFlg);
        // The member count assumes five slots, so a leftNum of 2 shows 3/5.
        m_Ctrl.txtNum.text = (5 - teams.leftNum) + "/" + 5;
        // Clearing the listeners first stops a reused cell from keeping join handlers for teams it
        // showed earlier.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            ClientSendProtocolMsg.SendJoinFarTeam(teams.learderRid , mapId);
        });
    }
}
