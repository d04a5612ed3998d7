/*
 * Lists a role's skills in a recycled layout. Cells are UIRoleShowSkillItemScreen instances. The
 * list stays empty until SetRole gives the count and rebuilds, and each visible cell is filled
 * from the skill at its index.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIRoleShowSkillCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
}

public class UIRoleShowSkillScreen : SubScreenBase
{
    private UIRoleShowSkillCtrl m_Ctrl;
    private Role role;
    public UIRoleShowSkillScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIRoleShowSkillCtrl)ctrl;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIRoleShowSkillItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // Zero cells until a role is set, because OnUpdateItem needs role.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIRoleShowSkillItemScreen).UpdateItem(role.roleAttr.skills[index], role);
    }

    public void SetRole(Role _role)
    {
        role = _role;
        // role must be assigned before Rebuild, since Rebuild triggers OnUpdateItem, which reads
        // it.
        m_Ctrl.reuseLayout.cellCount = role.roleAttr.skills.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }
}
