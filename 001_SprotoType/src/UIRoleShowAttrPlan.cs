/*
 * Holds the widgets of one attribute-plan slot and the values that build its screen: display mode,
 * slot index, saved point info and role, each stored as passed.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIRoleShowAttrPlanCtrl : UISubCtrlBase
{
    public Button btn;
    public TextMeshProUGUI txtName;
    public Image imgLock;
    public Image imgAdd;
}

public class UIRoleShowAttrPlanScreenParam : ScreenParameter
{
    public EUIRoleShowAttrPlanMode mode;
    public int index;
    public SprotoType.RoleAttr.pointSaveInfo pointSaveInfo;
    public Role role;
    public UIRoleShowAttrPlanScreenParam(EUIRoleShowAttrPlanMode _mode, SprotoType.RoleAttr.pointSaveInfo _pointSaveInfo, int _index, Role _role)
    {
        mode = _mode;
        pointSaveInfo = _pointSaveInfo;
        index = _index;
        role = _role;
    }
}
