/*
 * Drives one saved attribute-plan slot on the role page, showing a lock, an add icon or a name
 * depending on its mode. OnInit wires the button and subscribes to Role_RolePointSave responses,
 * and OnDestroy removes that subscription. A click only shows a tip unless NetDataManager reports
 * the role at max level. Otherwise a locked slot asks to pay diamonds and sends an unlock, an add
 * slot sends an import, and a used slot opens the import screen. Server responses for this slot's
 * index move it between modes.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using Framework;

public class UIRoleShowAttrPlanScreen : SubScreenBase {

    UIRoleShowAttrPlanCtrl m_Ctrl;

    UIRoleShowAttrPlanScreenParam m_Param;

    Role role;

    public UIRoleShowAttrPlanScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleShowAttrPlanCtrl;
        m_Param = param as UIRoleShowAttrPlanScreenParam;
        role = m_Param.role;
        // Clearing first keeps a single OnClickBtn per click if OnInit runs again on the same
        // button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);

        EventManager.RegSprotoEvent<Role_RolePointSave.response>(OnRolePointSave);

        UpdateScreen(m_Param.mode);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Role_RolePointSave.response>(OnRolePointSave);
    }

    /// <summary>
    /// Only replaces the role used by later clicks; the display is not refreshed.
    /// </summary>
    public void SetRole(Role _role) {
        role = _role;
    }

    public void OnClickBtn() {
        if (!NetDataManager.Instance.IsMaxLev(role.roleAttr.rid)) {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70696), true);
            return;
        }
        switch (m_Param.mode) {
            case EUIRoleShowAttrPlanMode.Lock:
                string text = LanguageUtil.GetLanguageMsgByID(71296, StringUtil.CurrecyToString(ECurrecyType.Diamond, Common.m_Configs.GetConfig().rolePointSaveCost, 24));
                // The callback reads role and m_Param when the dialog closes, so it acts on the
                // slot's state at that moment.
                GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(text, (result) => {
                    if (result == EResult.OK) {
                        // Unlock is sent only when GetCurrency reports enough diamonds for the
                        // configured cost; otherwise a tip is shown.
                        if (DataManager.Instance.GetCurrency(ECurrecyType.Diamond, Common.m_Configs.GetConfig().rolePointSaveCost, role.roleAttr.rid)) {
                            ClientSendProtocolMsg.SendRolePointSave(ClientSendProtocolMsg.EPointSaveAction.Unlock, m_Param.index, role.roleAttr.rid);
                        } else {
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                        }
                    }
                }));
                break;
            case EUIRoleShowAttrPlanMode.Add:
                ClientSendProtocolMsg.SendRolePointSave(ClientSendProtocolMsg.EPointSaveAction.Import, m_Param.index, role.roleAttr.rid);
                break;
            case EUIRoleShowAttrPlanMode.Used:
                GameUIManager.Instance.OpenUI<UIRoleAttrImportScreen>(new UIRoleAttrImportScreenParam(m_Param.index, role));
                break;
        }
    }

    public void UpdateScreen(EUIRoleShowAttrPlanMode mode) {
        // Storing the mode keeps OnClickBtn's switch in step with what the slot shows.
        m_Param.mode = mode;
        m_Ctrl.imgLock.SetActiveEx(mode == EUIRoleShowAttrPlanMode.Lock);
        m_Ctrl.imgAdd.SetActiveEx(mode == EUIRoleShowAttrPlanMode.Add);
        m_Ctrl.txtName.SetActiveEx(mode == EUIRoleShowAttrPlanMode.Used);
    }

    void OnRolePointSave(Role_RolePointSave.response response) {
        // Every slot screen receives every response, so the index check limits the update to this
        // slot; actions 1 and 4 give Add, 2 and 3 give Used, and other values change nothing.
        if (response.addIndex == m_Param.index) {
            if (response.action == 1) {
                UpdateScreen(EUIRoleShowAttrPlanMode.Add);
            } else if (response.action == 2) {
                UpdateScreen(EUIRoleShowAttrPlanMode.Used);
            } else if (response.action == 3) {
                UpdateScreen(EUIRoleShowAttrPlanMode.Used);
            } else if (response.action == 4) {
                UpdateScreen(EUIRoleShowAttrPlanMode.Add);
            }
        }
    }
}
