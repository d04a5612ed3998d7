/*
 * Fills one buff entry from a role's buff info and, when clicked, opens the parent role-info
 * panel's detail box with that buff's name and description.
 */
using Data;
using SprotoType;
using UnityEngine.UI;

public class BattleRoleInfoBuffItemScreen : SubScreenBase
{
    private BattleRoleInfoBuffItemCtrl m_Ctrl;

    public BattleRoleInfoBuffItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as BattleRoleInfoBuffItemCtrl;
        m_Parent = m_Ctrl.parentCtrl as UIBattleRoleInfoCtrl;
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    private UIBattleRoleInfoCtrl m_Parent;
    private SkillStatusDefine skillStatus;

    public void UpdateItem(Role.RoleBuffInfo info)
    {
        // The status key packs type and level, e.g. buffType 3 and level 2 give 3002; the
        // looked-up status is kept so OnClick can show its details.
        skillStatus = Common.m_Configs.GetSkillStatusByID((int)(info.buffType * 1000 + info.level));
        m_Ctrl.imgIcon.sprite = UITool.GetSkillSprite(skillStatus.icon);
        m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(71123) + info.buffTurn.ToString();
    }

    private void OnClick()
    {
        m_Parent.details.SetActive(true);
        m_Parent.txtDetails.text = DataManager.Instance.GetSkillStatusDes(skillStatus.ID);
        m_Parent.buffName.text = DataManager.Instance.GetSkillStatusName(skillStatus.ID);
    }
}
