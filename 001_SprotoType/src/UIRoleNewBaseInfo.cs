/*
 * Role overview panel: draws HP and MP bars and texts plus four element bars from the shown role's
 * attributes, and previews the extra max HP from stat points not yet confirmed. It gets those
 * pending points from EventManager.OnJD, which the point allocation screen broadcasts as (value,
 * stat code) pairs. It redraws on OnRoleInfo for the shown role. Nothing is drawn in OnInit; the
 * first fill comes from SetRole or from one of those events.
 */
using UnityEngine.UI;
using UnityEngine;
using TMPro;

public class UIRoleNewBaseInfoCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtMp;
    public Image imgHp;
    public Image imgMp;
    [Space()]
    public AttrProgress attrWind;
    public AttrProgress attrEarth;
    public AttrProgress attrWater;
    public AttrProgress attrFire;
    public Button btnReset;
}


public class UIRoleNewBaseInfoScreen : SubScreenBase
{
    private UIRoleNewBaseInfoCtrl m_Ctrl;
    private Role role = Singleton<Role>.Instance;
    private long tVitality;
    private long tStrength;
    private long tStamina;
    private long tSpeed;
    public UIRoleNewBaseInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleNewBaseInfoCtrl;
        EventManager.OnRoleInfo.AddEventListener(OnItemInfo);
        EventManager.OnJD.AddEventListener(OnJD);
        // The role is read inside the lambda, so the reset screen opens for whichever role is
        // shown at click time.
        m_Ctrl.btnReset.onClick.AddListener(() =>
        {
            if(role!=null)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIResetElementScreen>(new UIResetElementScreenParameter(role), true);
            }
        });
    }
    private void OnItemInfo(long rid)
    {
        if(role.roleAttr.rid == rid)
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
        EventManager.OnJD.RemoveListener(OnJD);
    }


    /// <summary>
    /// The pending HP bonus counts vitality four times and the other stats once: vitality 2,
    /// strength 1, stamina 0 and speed 0 give 9, shown in yellow as "(+9)" after hpMax. The fills
    /// use float division, so a zero max gives Infinity or NaN instead of throwing.
    /// </summary>
    private void InitBase()
    {
        long hpBonus = tVitality * 4 + tStrength + tStamina + tSpeed;

        m_Ctrl.imgHp.fillAmount = (float)role.roleAttr.hp / role.roleAttr.hpMax;
        m_Ctrl.imgMp.fillAmount = (float)role.roleAttr.mp / role.roleAttr.mpMax;
        if (hpBonus > 0)
        {
            m_Ctrl.txtHp.text = string.Format("{0}/{1}", role.roleAttr.hp, string.Format("{0}<color=#FFDD00>(+{1})</color>", role.roleAttr.hpMax, hpBonus));
        }
        else
            m_Ctrl.txtHp.text = string.Format("{0}/{1}", role.roleAttr.hp, role.roleAttr.hpMax);
        m_Ctrl.txtMp.text = string.Format("{0}/{1}", role.roleAttr.mp, role.roleAttr.mpMax);

        // Element values are scaled by 100, so 30 becomes a 0.3 bar.
        m_Ctrl.attrEarth.SetProgress(role.roleAttr.earth / 100f);
        m_Ctrl.attrFire.SetProgress(role.roleAttr.fire / 100f);
        m_Ctrl.attrWater.SetProgress(role.roleAttr.water / 100f);
        m_Ctrl.attrWind.SetProgress(role.roleAttr.wind / 100f);
    }

    /// <summary>
    /// Type -1 clears every pending stat, and 1 to 4 set vitality, strength, stamina or speed. Any
    /// other type changes nothing but still redraws.
    /// </summary>
    private void OnJD(long t, int type)
    {
        switch (type)
        {
            case -1:
                tVitality = 0;
                tStrength = 0;
                tStamina = 0;
                tSpeed = 0;
                break;
            case 1:
                tVitality = t;
                break;
            case 2:
                tStrength = t;
                break;
            case 3:
                tStamina = t;
                break;
            case 4:
                tSpeed = t;
                break;
            default:
                break;
        }
        InitBase();
    }
}
