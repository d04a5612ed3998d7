/*
 * Shows one role's HP and MP as fill bars and "current/max" text, its attack, defense and agile
 * values, and four element values as progress bars. The displayed role starts as the Role
 * singleton and SetRole can replace it. OnInit subscribes to the role-info event and OnDestroy
 * unsubscribes. OnInit must run before SetRole or any event, because InitBase writes through
 * m_Ctrl.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIRoleBaseInfoScreen : SubScreenBase
{
    private UIRoleBaseInfoCtrl m_Ctrl;
    Role role = Singleton<Role>.Instance;
    public UIRoleBaseInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleBaseInfoCtrl;
        EventManager.OnRoleInfo.AddEventListener(OnItemInfo);
    }

    /// <summary>
    /// Other roles also raise this event, so only a notification whose rid matches the displayed
    /// role redraws the panel.
    /// </summary>
    void OnItemInfo(long rid)
    {
        if(role.roleAttr.rid ==  rid)
        {
            InitBase();
        }
    }
    public void SetRole(Role _role)
    {
        role = _role;
        InitBase();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnRoleInfo.RemoveListener(OnItemInfo);
    }
    void InitBase()
    {
        // The float cast keeps the division fractional, so hp 30 and hpMax 120 give a fill of 0.25
        // instead of integer 0.
        m_Ctrl.imgHp.fillAmount = (float)role.roleAttr.hp / role.roleAttr.hpMax;
        m_Ctrl.imgMp.fillAmount = (float)role.roleAttr.mp / role.roleAttr.mpMax;
        m_Ctrl.txtHp.text = string.Format("{0}/{1}", role.roleAttr.hp, role.roleAttr.hpMax);
        m_Ctrl.txtMp.text = string.Format("{0}/{1}", role.roleAttr.mp, role.roleAttr.mpMax);

        m_Ctrl.txtAtk.text = string.Format("{0}", role.roleAttr.physicalAttack);
        m_Ctrl.txtDef.text = string.Format("{0}", role.roleAttr.physicalDefense);
        m_Ctrl.txtAgile.text = string.Format("{0}", role.roleAttr.agile);
        // Element values are scaled by 100, so an earth value of 40 sets the bar to 0.4.
        m_Ctrl.attrEarth.SetProgress(role.roleAttr.earth / 100f);
        m_Ctrl.attrFire.SetProgress(role.roleAttr.fire / 100f);
        m_Ctrl.attrWater.SetProgress(role.roleAttr.water / 100f);
        m_Ctrl.attrWind.SetProgress(role.roleAttr.wind / 100f);
    }

}
