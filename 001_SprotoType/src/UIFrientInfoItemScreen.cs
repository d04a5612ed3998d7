/*
 * A list cell for one role entry: its controller holds two text fields, and Updata, called from
 * the parent screen's cell callback, writes the entry's name and rid into them.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UIFriendInfoItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtId;
}

public class UIFriendInfoItemScreen : SubScreenBase
{
    UIFriendInfoItemCtrl m_Ctrl;

    public UIFriendInfoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIFriendInfoItemCtrl)ctrl;
    }

    public void Updata(NewEmail_GetRoleInfoListByUid.response.friendInfo friendInfo)
    {
        m_Ctrl.txtName.text = friendInfo.name;
        m_Ctrl.txtId.text = friendInfo.rid.ToString();

    }
}
