/*
 * Fills one role row with a head, HP and MP bars and texts, and a button. The two Updata overloads
 * do the same work, one from a team entry and one from a Role, and both read roleAttr. The button
 * broadcasts OnHuiXue with the row's rid and pet index 0.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class UIBuJiRoleScreen : SubScreenBase
{
    UIBuJiRoleCtrl m_Ctrl;
    public UIBuJiRoleScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBuJiRoleCtrl;
    }

    public void Updata(SprotoType.TeamInfo teamInfo)
    {
        UICommonHeadScreen headScreen = new UICommonHeadScreen(m_Ctrl.headCtrl, null);
        headScreen.Init();
        headScreen.UpdateScreen(teamInfo.roleAttr.headId, teamInfo.roleAttr.name);
        // Fill is current over max; multiplying by 1.0f makes the division fractional, e.g. hp 450
        // of hpMax 600 gives 0.75.
        m_Ctrl.imgHp.fillAmount = teamInfo.roleAttr.hp * 1.0f / teamInfo.roleAttr.hpMax;
        m_Ctrl.txtHp.text = string.Format("{0}/{1}",teamInfo.roleAttr.hp, teamInfo.roleAttr.hpMax);
        m_Ctrl.imgMp.fillAmount = teamInfo.roleAttr.mp * 1.0f / teamInfo.roleAttr.mpMax;
        m_Ctrl.txtMp.text = string.Format("{0}/{1}",teamInfo.roleAttr.mp, teamInfo.roleAttr.mpMax);
        // Clearing listeners first means repeated Updata calls leave only the newest click handler
        // on the button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=> {
            EventManager.OnHuiXue.BroadcastMessage(teamInfo.roleAttr.rid, 0);
        });
    }


    /// <summary>
    /// UIBuJiScreen uses this overload when its list has at most one team entry, so the row shows
    /// the caster's own Role.
    /// </summary>
    public void Updata(Role role)
    {
        UICommonHeadScreen headScreen = new UICommonHeadScreen(m_Ctrl.headCtrl, null);
        headScreen.Init();
        headScreen.UpdateScreen(role.roleAttr.headId, role.roleAttr.name);
        m_Ctrl.imgHp.fillAmount = role.roleAttr.hp * 1.0f / role.roleAttr.hpMax;
        m_Ctrl.txtHp.text = string.Format("{0}/{1}", role.roleAttr.hp, role.roleAttr.hpMax);
        m_Ctrl.imgMp.fillAmount = role.roleAttr.mp * 1.0f / role.roleAttr.mpMax;
        m_Ctrl.txtMp.text = string.Format("{0}/{1}", role.roleAttr.mp, role.roleAttr.mpMax);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => {
            EventManager.OnHuiXue.BroadcastMessage(role.roleAttr.rid, 0);
        });


    }
}
