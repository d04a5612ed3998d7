/*
 * A scroll-list cell for one role slot on a server. UpdateItem fills it from a server entry and an
 * optional role. A null role shows only the add icon, and the cell copies OkCreate and rid onto
 * the controller for the MonoBehaviour handlers. OnClickButton routes a click using the cell's own
 * fields, and OnClickDel asks for confirmation before sending a delete request.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;


public class RoleInfoItemScreen : SubScreenBase
{
	private RoleInfoItemCtrl m_Ctrl;

	private ScrollCellParameter m_Param;

	private AreaList.RoleInfo m_RoleInfo;

	private string m_serverName;

	private string m_serverNode;

    private bool OkCreate = false;


    public RoleInfoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as RoleInfoItemCtrl;
		m_Param = param as ScrollCellParameter;
		m_Ctrl.tips.SetActiveEx(false);

		// These listeners are removed in OnDestroy through the same method groups.
		m_Ctrl.mBtn.onClick.AddListener(OnClickButton);
		m_Ctrl.mBtnDel.onClick.AddListener(OnClickDel);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		m_Ctrl.mBtn.onClick.RemoveListener(OnClickButton);
		m_Ctrl.mBtnDel.onClick.RemoveListener(OnClickDel);
	}

	/// <summary>
	/// okCreate controls whether the slot can be used. When false, tips is shown and clicks do nothing. It
	/// is copied to m_Ctrl for the MonoBehaviour handlers.
	/// </summary>
	public void UpdateItem(AreaList.ServreInfo servreInfo, AreaList.RoleInfo roleInfo = null, bool okCreate = true)
	{
        OkCreate = okCreate;
        m_Ctrl.OkCreate = OkCreate;
        m_serverName = servreInfo.m_serverName;
		m_serverNode = servreInfo.m_serverNode;
		m_RoleInfo = roleInfo;
		// With a null role only the add icon shows. With a role, green and gray both start visible
		// here and are narrowed below so that exactly one remains.
		m_Ctrl.mImgAdd.SetActiveEx(roleInfo == null);
		m_Ctrl.mBtnDel.SetActiveEx(roleInfo != null);
		m_Ctrl.mImgHead.SetActiveEx(roleInfo != null);
		m_Ctrl.mTxt.SetActiveEx(roleInfo != null);
		m_Ctrl.green.SetActiveEx(roleInfo != null);
		m_Ctrl.gray.SetActiveEx(roleInfo != null);
		m_Ctrl.level.SetActiveEx(roleInfo != null);
        m_Ctrl.tips.SetActiveEx(!okCreate);

        if (roleInfo != null)
		{
			m_Ctrl.mImgHead.sprite = UITool.GetHeadSprite(roleInfo.m_headId);
			m_Ctrl.mTxt.text = roleInfo.m_name;
			
			m_Ctrl.level.text = LanguageUtil.GetLanguageMsgByID(31007, roleInfo.m_trans, roleInfo.m_level);
			// Green marks a role this session has already logged in with (Role.hadLoginRid); gray
			// marks all others.
			m_Ctrl.green.SetActiveEx(Role.hadLoginRid.ContainsKey(roleInfo.m_rid));
			m_Ctrl.gray.SetActiveEx(!Role.hadLoginRid.ContainsKey(roleInfo.m_rid));
            m_Ctrl.rid = roleInfo.m_rid;

        }
        else
        {
            // The empty-slot marker that the RoleInfoItemCtrl handlers check.
            m_Ctrl.rid = -1;
        }

    }
	public void OnClickButton()
	{
        if (OkCreate)
        {
            if (m_RoleInfo != null)
            {
                // A role already logged in switches directly, with curLoginRid and swithRoleFlag
                // set before SwitchGame. Any other role goes through one-key login with a one-item
                // list.
                if (Role.hadLoginRid.ContainsKey(m_RoleInfo.m_rid))
                {
                    Role.curLoginRid = m_RoleInfo.m_rid;
                    Common.swithRoleFlag = true;
                    SceneSwitchMgr.Instance.SwitchGame();
                }
                else
                {
                    List<long> rids = new List<long>();
                    rids.Add(m_RoleInfo.m_rid);
                    GameUIManager.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(rids, true));
                }
            }
            else
            {
                GameUIManager.Instance.OpenUI<UICreateRoleScreen>();
            }
        }
    }

    private void OnEnterGameServer(bool success)
	{
		// Only failure shows a message (71080); success does nothing here.
		if (!success)
		{
			UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71080));
		}
	}

	public void OnClickDel()
	{
		// The callback reads m_RoleInfo only when OK is pressed. The delete button is visible only
		// when a role is set. The login type checked here is the one PhoneLogin stores.
		UIConfirmMsgNewBoxScreenParameter screenParameter = new UIConfirmMsgNewBoxScreenParameter(LanguageUtil.GetLanguageMsgByID(70723), delegate (EResult result)
			{
				if (result == EResult.OK)
				{
                    if (LocalStore.GetIntValue(LocalName.LastLoginType) == (int)Common.EPLATFORM_TYPE.EPT_Phone)
                    {
                        AccountNetManager.Instance.NewSendDelRole(m_RoleInfo.m_rid);
                    }
                    else
                    {
                        AccountNetManager.Instance.SendDelRole(m_RoleInfo.m_rid);
                    }
                }
			}, true);
		GameUIManager.Instance.OpenUI<UIConfirmMsgNewBoxScreen>(screenParameter);
	}
}
