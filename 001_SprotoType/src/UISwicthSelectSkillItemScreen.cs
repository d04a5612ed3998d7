/*
 * Drives one row of the skill-switch list. UpdateItem stores the skill, row index, target rid and
 * role type, and shows the skill's name. A click sends one switch command and closes the list
 * screen. The list screen puts fixed entries first (two for pets, three for roles), so low indices
 * map to fixed action codes and later rows carry the real skill id and level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using SprotoType;
using Data;

public class UISwicthSelectSkillItemScreen : SubScreenBase
{
    private UISwicthSelectSkillItemCtrl m_Ctrl;

    private int index;
    private long rid;
    private RoleType roleType;
    private SkillInfo skillInfo;

    public UISwicthSelectSkillItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    public void UpdateItem(SkillInfo _skillInfo, int _index, long _rid, RoleType _roleType)
    {
        skillInfo = _skillInfo;
        index = _index;
        rid = _rid;
        roleType = _roleType;
        
        // The definition lookup supplies the ID passed to GetSkillName along with the stored
        // level.
        SkillDefine define = Common.m_Configs.GetSkillByID(skillInfo.skillId, null);
        m_Ctrl.txtContent.text = DataManager.Instance.GetSkillName(define.ID, skillInfo.skillLevel);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISwicthSelectSkillItemCtrl;
        // Clearing first keeps exactly one OnClick handler if OnInit runs again on a reused cell.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        SendCmd();
        GameUIManager.Instance.CloseUI<UISwitchSelectSkillScreen>();
    }

    /// <summary>
    /// For ROLE, rows 0, 1 and 2 send codes 1, 2 and 9 with zero skill fields, and every other row
    /// sends code 3 with the stored skill. For other role types, rows 0 and 1 send 1 and 2, rows
    /// from 2 up send 3, and a negative index sends nothing.
    /// </summary>
    private void SendCmd()
    {
        if (roleType == RoleType.ROLE)
        {
            if (index == 0)
            {
                ClientSendProtocolMsg.SendSwitchRoleMange(rid, ClientSendProtocolMsg.ERoleAction.ChangeRole, 0, 0, 1, 0);
                return;
            }
            if (index == 1)
            {
                ClientSendProtocolMsg.SendSwitchRoleMange(rid, ClientSendProtocolMsg.ERoleAction.ChangeRole, 0, 0, 2, 0);
                return;
            }
            if (index == 2)
            {
                ClientSendProtocolMsg.SendSwitchRoleMange(rid, ClientSendProtocolMsg.ERoleAction.ChangeRole, 0, 0, 9, 0);
                return;
            }
            ClientSendProtocolMsg.SendSwitchRoleMange(rid, ClientSendProtocolMsg.ERoleAction.ChangeRole, skillInfo.skillId, skillInfo.skillLevel, 3, 0);
        }
        else
        {
            if (index == 0)
            {
                ClientSendProtocolMsg.SendSwitchRoleMange(rid, ClientSendProtocolMsg.ERoleAction.ChangePet, 0, 0, 1, 0);
                return;
            }
            if (index == 1)
            {
                ClientSendProtocolMsg.SendSwitchRoleMange(rid, ClientSendProtocolMsg.ERoleAction.ChangePet, 0, 0, 2, 0);
                return;
            }
            if (index >= 2)
            {
                ClientSendProtocolMsg.SendSwitchRoleMange(rid, ClientSendProtocolMsg.ERoleAction.ChangePet, skillInfo.skillId, skillInfo.skillLevel, 3, 0);
            }
        }
    }
}
