/*
 * Draws one slot of the role-selection list. UISelectRoleItemCtrl holds the slot's buttons, texts
 * and element bars, and UISelectRoleItemScreen fills them from the AreaList.RoleInfo handed over
 * by the list's cell-update callback. A filled slot offers login and an empty slot offers
 * creation. The delete button asks for confirmation before sending a delete request for the slot's
 * role id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISelectRoleItemCtrl : UISubCtrlBase
{
    public Button btnLogin;
    public Button btnCtreat;
    public Button btnDel;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLevel;
    public TextMeshProUGUI txtId;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgi;
    public Image imgDi;
    public Image imgShui;
    public Image imgHuo;
    public Image imgFeng;

}

/// <summary>
/// 角色界面角色数据
/// </summary>
public class UISelectRoleItemScreen : SubScreenBase
{
    private UISelectRoleItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    private AreaList.RoleInfo m_RoleInfo;
    private string m_serverName;
    private string m_serverNode;
    /// <summary>
    /// Copied from UpdateItem's canCreate. While it is false, OnClickButton ignores every click on
    /// this slot, whether it is a login or a create.
    /// </summary>
    private bool OkCreate;

    public UISelectRoleItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISelectRoleItemCtrl;
        // Login and create share one handler, which branches on whether m_RoleInfo is null.
        m_Ctrl.btnLogin.onClick.AddListener(OnClickButton);
        m_Ctrl.btnCtreat.onClick.AddListener(OnClickButton);
        m_Ctrl.btnDel.onClick.AddListener(OnClickDel);
    }

    /// <summary>
    /// canCreate says whether this slot may be used. A null roleInfo marks an empty slot and shows the
    /// create button instead of login.
    /// </summary>
    public void UpdateItem(AreaList.ServreInfo servreInfo, AreaList.RoleInfo roleInfo, bool canCreate)
    {
        OkCreate = canCreate;
        m_serverName = servreInfo.m_serverName;
        m_serverNode = servreInfo.m_serverNode;
        m_RoleInfo = roleInfo;
        // Exactly one of the two buttons is shown, chosen by whether a role is present. The delete
        // button is left as it is.
        m_Ctrl.btnCtreat.SetActiveEx(roleInfo == null);
        m_Ctrl.btnLogin.SetActiveEx(roleInfo != null);
        if (roleInfo != null)
        {
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(roleInfo.m_headId);
            m_Ctrl.txtName.text = roleInfo.m_name;
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, roleInfo.m_trans, roleInfo.m_level);
            m_Ctrl.txtId.text = "ID " + roleInfo.m_rid.ToString();
            m_Ctrl.txtHp.text = roleInfo.hpMax.ToString();
            m_Ctrl.txtAtc.text = roleInfo.physicalAttack.ToString();
            m_Ctrl.txtDef.text = roleInfo.physicalDefense.ToString();
            m_Ctrl.txtAgi.text = roleInfo.agile.ToString();
            // Each element value is divided by 100 to give a fill ratio; for example, earth 30
            // gives fillAmount 0.3. Unity clamps fillAmount to the range 0 to 1.
            m_Ctrl.imgDi.fillAmount = roleInfo.earth * 1.0f / 100;
            m_Ctrl.imgShui.fillAmount = roleInfo.water * 1.0f / 100;
            m_Ctrl.imgHuo.fillAmount = roleInfo.fire * 1.0f / 100;
            m_Ctrl.imgFeng.fillAmount = roleInfo.wind * 1.0f / 100;

        }
    }

    public void OnClickButton()
    {
        if (OkCreate)
        {
            if (m_RoleInfo != null)
            {
                // A role already in hadLoginRid is only made current, with swithRoleFlag set,
                // before the scene switches to game. Any other role goes through the one-key login
                // screen with a list holding just its id.
                if (Role.hadLoginRid.ContainsKey(m_RoleInfo.m_rid))
                {
                    Role.curLoginRid = m_RoleInfo.m_rid;
                    Common.swithRoleFlag = true;
                    SingletonTemplate<SceneSwitchMgr>.Instance.SwitchGame();
                }
                else
                {
                    //请求登录
                    List<long> rids = new List<long>();
                    rids.Add(m_RoleInfo.m_rid);
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(rids,true),true);
                }
            }
            else
            {
                // A null m_RoleInfo means an empty slot, so the same click opens role creation
                // instead.
                SingletonMono<GameUIManager>.Instance.OpenUI<UINewCreateRoleScreen>();
            }

        }
    }
   
    public void OnClickDel()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgNewBoxScreen>(
            new UIConfirmMsgNewBoxScreenParameter(LanguageUtil.GetLanguageMsgByID(70723), (result) =>
            {
                // The lambda reads m_RoleInfo only when OK is pressed, so it deletes whatever role
                // the slot holds at that moment.
                if (result == EResult.OK)
                {
                    // A stored last login type of 5 selects NewSendDelRole. Any other value,
                    // including the default 0 and the -999999 written by a full logout, uses
                    // SendDelRole.
                    if (LocalStore.GetIntValue(LocalName.LastLoginType, 0) == 5)
                    {
                        SingletonTemplate<AccountNetManager>.Instance.NewSendDelRole(m_RoleInfo.m_rid);
                    }
                    else
                    {
                        SingletonTemplate<AccountNetManager>.Instance.SendDelRole(m_RoleInfo.m_rid);
                    }
                }
            }, true), true);
    }
}
