/*
 * Shows the player's own name, level and head image in a small header, and redraws them whenever a
 * Role_RoleInfo message arrives. The handler is registered in OnInit and unregistered in
 * OnDestroy.
 */
using SprotoType;
using UnityEngine.Events;
using UnityEngine.UI;

public class UserBaseInfoCtrl : UISubCtrlBase
{
    public Image imgHead;

    public Button btnSwicth;

    public TMPro.TextMeshProUGUI txtName;

    public TMPro.TextMeshProUGUI txtLev;

}


public class UserBaseInfoScreen : SubScreenBase
{
    private UserBaseInfoCtrl m_Ctrl;

    public UserBaseInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // m_Ctrl is set in the constructor, so InitButton and InitScreen can use it as soon as
        // OnInit runs.
        m_Ctrl =ctrl as UserBaseInfoCtrl;
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitButton();
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        InitScreen();
    }

    void InitScreen()
    {
        var role = Role.Instance;
        m_Ctrl.txtName.text = role.roleAttr.name;
        // The level is shown with an Lv: prefix, e.g. level 12 gives "Lv:12".
        m_Ctrl.txtLev.text = string.Format("Lv:{0}", role.roleAttr.level.ToString());
        m_Ctrl.imgHead.sprite = UITool.GetHeadSprite(role.roleAttr.headId);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
    }
    
    void InitButton()
    {
        m_Ctrl.btnSwicth.onClick.AddListener(OnClickOpenSwicth);
    }

    void RoleInfoResponse(MessageRouteArg arg)
    {
        InitScreen();
    }

    void OnClickOpenSwicth()
    {

    }

}
