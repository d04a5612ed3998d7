/*
 * Handles clicks on one role slot in the role-switch list, reading the rid and CanCreateNum that
 * NewSwitchRoleItemScreen.UpdateScreen copies into the linked NewSwitchRoleItemCtrl. An empty slot
 * either offers role creation or sells one more creation slot, priced from the newUnlockRoleFeed
 * config. A filled slot holding another role switches the state machine to that role. A click on
 * the role already logged in does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Data;

/// <summary>
/// Needs btn and newSwitch set in the inspector: with btn null, Awake registers no handler, and
/// with newSwitch null every click is ignored.
/// </summary>
public class NewSwitchRoleItemCtrl_yh : MonoBehaviour
{
    public Button btn;
    public NewSwitchRoleItemCtrl newSwitch;

    private void Awake()
    {
        if (btn != null)
        {
            // The config list is read once here and captured by the click handler, so every later
            // click prices against this same list.
            List<familyBattleReward> RoleCost = Common.m_Configs.GetConfig().newUnlockRoleFeed;
            // Clearing first leaves this handler as the only one on the button.
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                if (newSwitch != null)
                {
                    // A rid of 0 marks a slot with no role in it.
                    if (newSwitch.rid == 0)   //数据为空  点击+号
                    {
                        // A visible plus image marks a slot that is already unlocked but empty, so
                        // the player confirms and is then sent to role creation; otherwise the
                        // slot still has to be bought.
                        if(newSwitch.imgAdd.gameObject.activeSelf)
                        {
                            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
                            LanguageUtil.GetLanguageMsgByID(70729), result =>
                                {
                                    if (result == EResult.OK)
                                    {
                                        SingletonMono<GameUIManager>.Instance.OpenUI<UINewCreateRoleScreen>();
                                    }
                                }));
                        }
                        else
                        {
                            //消耗的货币类型
                            ECurrecyType _currecyType = ECurrecyType.Diamond;
                            //消耗的货币数量
                            int _currencyValue = -1;
                            //满足配置条件角色数的最大值
                            int _itemNum = 0;
                            // Example: entries with itemNum 3, 4 and 5 and CanCreateNum 3 take the
                            // price from the itemNum 4 entry and leave _itemNum at 5.
                            for (int i = 0; i < RoleCost.Count; i++)
                            {
                                if (RoleCost[i].itemNum == newSwitch.CanCreateNum + 1)
                                {
                                    _currecyType = (ECurrecyType)RoleCost[i].currencyType;
                                    _currencyValue = (int)RoleCost[i].currencyValue;
                                }
                                if (RoleCost[i].itemNum > _itemNum)
                                {
                                    _itemNum = RoleCost[i].itemNum;
                                }
                            }
                            // Once CanCreateNum reaches the largest itemNum in the table, the
                            // click does nothing, because no further slot can be bought.
                            if (_itemNum > newSwitch.CanCreateNum)
                            {
                                // _currencyValue stays -1 when no entry matches CanCreateNum + 1,
                                // and a configured price of 0 also fails this test; in both cases
                                // the unlock request is sent without a dialog.
                                if (_currencyValue > 0)
                                {
                                    string _content = LanguageUtil.GetLanguageMsgByID(71244, StringUtil.GetCurrecySymbol((int)_currecyType), _currencyValue);
                                    Debug.Log(_content);
                                    SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                                        new UIConfirmMsgBoxScreenParam(_content, result =>
                                        {
                                            if (result == EResult.OK)
                                            {
                                                {
                                                    // A false result from GetCurrency shows tip 70678 in
                                                    // place of the unlock request.
                                                    if (SingletonTemplate<DataManager>.Instance.GetCurrency(_currecyType, _currencyValue))
                                                    {
                                                        ClientSendProtocolMsg.SendUnlockCreateRoleNum();
                                                    }
                                                    else
                                                    {
                                                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                                                    }
                                                }
                                            }
                                        }));
                                }
                                else
                                {
                                    ClientSendProtocolMsg.SendUnlockCreateRoleNum();
                                }
                            }
                        }
                    }
                    else if (Role.curLoginRid != newSwitch.rid)
                    {
                        // Switching is refused while Role.Instance.isNavigate is set: a tip is
                        // shown and the state stays unchanged.
                        if (Role.Instance.isNavigate)
                        {
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70599));
                            return;
                        }
                        // The current state goes into SwitchRoleData together with the target rid.
                        StateMachine.Instance.ChangeState<SwitchRole>(new SwitchRoleData(StateMachine.Instance.CurrentState, newSwitch.rid));
                    }
                }
            });
        }
    }
}
