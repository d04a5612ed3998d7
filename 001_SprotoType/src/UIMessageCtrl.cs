/*
 * Holds the widget references for the role message window and for one role head in its list, and
 * drives that head. UIMessageHeadScreen shows a role's portrait, hint dot and current-role marker.
 * Whenever its toggle changes, it broadcasts OnMessageHead with the role id, its hint dot and head
 * type, which UIMessageScreen uses to switch the role whose messages are shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UIMessageCtrl : UICtrlBase
{
    public List<ToggleBase> toggles;
    public Button btnClose;
    public GameObject family;
    public ReuseLayout familyLayout;
    public Button allRefuse;
    public GameObject noInfo;


    /// <summary>
    /// Per-tab hint dots; UIMessageScreen hides all five on init and turns one on when a push
    /// arrives for a tab that is not open.
    /// </summary>
    public GameObject familyPoint;
    public GameObject PVPPoint;
    public GameObject friendPoint;
    public GameObject exchangePoint;
    public GameObject teamPoint;

    public UIImgHuanPi huanPi;
}



public class UIMessageHeadCtrl : UISubCtrlBase
{
    public UICommonHeadCtrl headCtrl;
    public GameObject point;
    public GameObject nowRole;
    public Toggle toggle;
}

public class UIMessageHeadScreen : SubScreenBase
{
    public UIMessageHeadCtrl m_Ctrl;
    long rid;
    HeadType type;



    public UIMessageHeadScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIMessageHeadCtrl;
        m_Ctrl.nowRole.SetActive(false);
        // Fires on both the on and the off change; the receiver ignores a repeat of the role it
        // already shows.
        m_Ctrl.toggle.onValueChanged.AddListener((bool v) => {
            EventManager.OnMessageHead.BroadcastMessage(rid, m_Ctrl.point, type);
        });

    }

    public void Updata(Role role,bool tipInfo, HeadType _type)
    {
        type = _type;
        rid = role.roleAttr.rid;

        UICommonHeadScreen _UICommonHeadScreen = new UICommonHeadScreen(m_Ctrl.headCtrl, 
            new UICommonHeadScreenParam(role.roleAttr.rid, role.roleAttr.headId, role.roleAttr.name));
        _UICommonHeadScreen.Init();

        m_Ctrl.point.SetActive(tipInfo);

        if (role.roleAttr.rid == Role.curLoginRid)
        {
            m_Ctrl.nowRole.SetActive(true);
            // Setting isOn on a toggle that was off raises onValueChanged, so the logged-in role's
            // head also broadcasts and becomes the selected role.
            m_Ctrl.toggle.isOn = true;
        }
        else
        {
            m_Ctrl.nowRole.SetActive(false);
        }
    }



}
