/*
 * Inspector references for the role window: close button, four tabs, the left panel, one
 * sub-controller per page including a new base page, and huanPi.
 */
using UnityEngine;
using UnityEngine.UI;
using Framework;

public class UIRoleShowCtrl : UICtrlBase {
    public Button   btnClose;
    public Tab      tabBase;
    public Tab      tabSkill;
    public Tab      tabRide;
    public Tab      tabChange;
    
    public UIRoleShowLeftCtrl   leftCtrl;
    
    public UIRoleShowBaseCtrl   baseCtrl;
    public UIRoleShowNewBaseCtrl newbaseCtrl;
    public UIRoleShowSkillCtrl  skillCtrl;
    public UIRoleShowRideCtrl   rideCtrl;
    public UIRoleShowChangeCtrl changeCtrl;

    public UIImgHuanPi huanPi;
}
