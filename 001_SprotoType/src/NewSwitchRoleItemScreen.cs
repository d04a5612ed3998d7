/*
 * Drives one slot of the role-switch list, together with a NewSwitchRoleItemCtrl that holds the
 * widgets. UpdateScreen must run first: it stores the slot's role info, rid, unlock flag and
 * creatable count, copies rid and CanCreateNum into the ctrl, and sets head, name, level, team,
 * state and login badges. OnClickSwitch then acts on that state, either creating a role, buying a
 * creation slot, switching to an already logged-in role or opening one-key login for a role not
 * yet logged in. A Role_SwitchRoleMange response refreshes the stored info when it concerns this
 * slot's role. GetCmdString and GetPetCmdString turn the role's and pet's auto-battle command into
 * display text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class NewSwitchRoleItemScreen : SubScreenBase
{
    private NewSwitchRoleItemCtrl m_Ctrl;

    /// <summary>
    /// Zero until UpdateScreen receives role info; while zero, clicks are handled as an empty slot.
    /// </summary>
    private long rid = 0;

    private SprotoType.RoleSwitchInfo roleSwitchInfo;

    /// <summary>
    /// Holds the isShowAdd flag from UpdateScreen; when true, a click on an empty slot leads to
    /// role creation rather than buying a slot.
    /// </summary>
    private bool AddLock = false;

    /// <summary>
    /// Number of roles the player can already create, matched against config itemNum to find the
    /// price of the next slot.
    /// </summary>
    private int CanCreateNum = 0;

    /// <summary>
    /// Read from config when the screen object is constructed, then reused by every click.
    /// </summary>
    private List<familyBattleReward> RoleCost = Common.m_Configs.GetConfig().newUnlockRoleFeed;

    public NewSwitchRoleItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        rid = 0;
        m_Ctrl = ctrl as NewSwitchRoleItemCtrl;
        // OnInit resets rid, so a click before UpdateScreen is treated as an empty slot.
        m_Ctrl.btnSwitch.AddListener(OnClickSwitch);

        EventManager.RegSprotoEvent<SprotoType.Role_SwitchRoleMange.response>(OnSwitchRoleMange);
    }

    public override void UnBind()
    {
        base.UnBind();
        m_Ctrl.btnSwitch.onClick.RemoveListener(OnClickSwitch);
        // UnBind and OnDestroy both undo the registrations made in OnInit.
        EventManager.UnRegSprotoEvent<SprotoType.Role_SwitchRoleMange.response>(OnSwitchRoleMange);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btnSwitch.onClick.RemoveListener(OnClickSwitch);
        EventManager.UnRegSprotoEvent<SprotoType.Role_SwitchRoleMange.response>(OnSwitchRoleMange);
    }

    private void OnSwitchRoleMange(SprotoType.Role_SwitchRoleMange.response response)
    {
        // Only a response whose changeRid is this slot's role is used, and only when cmdInfo has
        // an entry for it; otherwise the stored info is left as is.
        if (rid == response.changeRid)
        {
            if (response.cmdInfo.ContainsKey(rid))
            {
                roleSwitchInfo = response.cmdInfo[rid];
            }
        }
    }

    /// <summary>
    /// 点击切换玩家
    /// </summary>
    public void OnClickSwitch()
    {
        // Empty slot: AddLock chooses between opening role creation and buying one more creation
        // slot.
        if (rid == 0)
        {
            if (AddLock)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
                LanguageUtil.GetLanguageMsgByID(70729), result =>
                {
                    if (result == EResult.OK)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UICreateRoleScreen>();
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
                // Example: entries with itemNum 2 and 3 and CanCreateNum 2 take the price from the
                // itemNum 3 entry, and 3 > 2 lets the purchase go ahead.
                for (int i = 0; i < RoleCost.Count; i++)
                {
                    if (RoleCost[i].itemNum == CanCreateNum + 1)
                    {
                        _currecyType = (ECurrecyType)RoleCost[i].currencyType;
                        _currencyValue = (int)RoleCost[i].currencyValue;
                    }
                    if (RoleCost[i].itemNum > _itemNum)
                    {
                        _itemNum = RoleCost[i].itemNum;
                    }
                }
                // When CanCreateNum already reaches the largest itemNum, the click does nothing.
                if (_itemNum > CanCreateNum)
                {
                    // A price left at -1 because nothing matched, or a configured price of 0,
                    // skips confirmation and sends the unlock request at once.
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
                                        // Tip 70678 is shown instead of the request when
                                        // GetCurrency returns false.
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
        else if (Role.curLoginRid != rid)
        {
            if (Role.Instance.isNavigate)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70599));
                return;
            }
            // Roles in hadLoginRid are switched to directly; any other role goes through the
            // one-key login screen.
            if (Role.hadLoginRid.ContainsKey(rid))
            {
                StateMachine.Instance.ChangeState<SwitchRole>(new SwitchRoleData(StateMachine.Instance.CurrentState, rid));
            }
            else
            {

                // The login screen takes a list, so this single rid is wrapped in a one-item list.
                List<long> _Roles = new List<long>();
                _Roles.Add(rid);
                SingletonMono<GameUIManager>.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(_Roles, false));
            }
        }
    }

    /// <summary>
    /// Returns the attack text when autoCmd is 0 or below, and text for attack, defense or escape
    /// by value; a magic command resolves to a skill name.
    /// </summary>
    public string GetCmdString(SprotoType.RoleSwitchInfo roleSwitchInfo)
    {
        if (roleSwitchInfo.autoCmd > 0)
        {
            if (roleSwitchInfo.autoCmd == (int)BattleCmd.ATTACK)
            {
                return LanguageUtil.GetLanguageMsgByID(10000092);
            }
            else if (roleSwitchInfo.autoCmd == (int)BattleCmd.DEFENSE)
            {
                return LanguageUtil.GetLanguageMsgByID(10000093);
            }
            else if (roleSwitchInfo.autoCmd == (int)BattleCmd.ESCAPE)
            {
                return LanguageUtil.GetLanguageMsgByID(31081);
            }
            else if (roleSwitchInfo.autoCmd == (int)BattleCmd.MAGIC)
            {
                // The skill id is autoCmdArg * 1000 + autoCmdArgEx, e.g. arg 12 and ex 3 give
                // 12003.
                SkillBattleDefine _skillDefine = Common.m_Configs.GetSkillBattleByID(Convert.ToInt64(roleSwitchInfo.autoCmdArg) * 1000 + Convert.ToInt64(roleSwitchInfo.autoCmdArgEx) );
                if (_skillDefine != null)
                {
                    return SingletonTemplate<DataManager>.Instance.GetSkillName(_skillDefine);
                }
            }
            // Reached by a magic command whose skill id is missing from config, and by any
            // positive command outside the four handled ones.
            return "skill no found";
        }
        else
        {
            return LanguageUtil.GetLanguageMsgByID(10000092);
        }
    }

    /// <summary>
    /// Same mapping as GetCmdString, applied to the pet's petAutoCmdType, petAutoCmdArg and
    /// petAutoCmdArgEx.
    /// </summary>
    public string GetPetCmdString(SprotoType.RoleSwitchInfo roleSwitchInfo)
    {
        if (roleSwitchInfo.petAutoCmdType > 0)
        {
            if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.ATTACK)
            {
                return LanguageUtil.GetLanguageMsgByID(10000092);
            }
            else if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.DEFENSE)
            {
                return LanguageUtil.GetLanguageMsgByID(10000093);
            }
            else if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.ESCAPE)
            {
                return LanguageUtil.GetLanguageMsgByID(31081);
            }
            else if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.MAGIC)
            {
                SkillBattleDefine _skillDefine = Common.m_Configs.GetSkillBattleByID(Convert.ToInt64(roleSwitchInfo.petAutoCmdArg) * 1000 + Convert.ToInt64(roleSwitchInfo.petAutoCmdArgEx));
                if (_skillDefine != null)
                {
                    return SingletonTemplate<DataManager>.Instance.GetSkillName(_skillDefine);
                }
            }
            return "skill no found";
        }
        else
        {
            return LanguageUtil.GetLanguageMsgByID(10000092);
        }
    }


    /// <summary>
    /// The index parameter is not read here; a null _roleSwitchInfo turns the slot into an empty
    /// placeholder.
    /// </summary>
    public void UpdateScreen(SprotoType.RoleSwitchInfo _roleSwitchInfo, int index, bool isShowAdd, bool isShowLock, int _CanCreateNum)
    {
        AddLock = isShowAdd;
        CanCreateNum = _CanCreateNum;
        // Copying the count and, below, the rid into the ctrl keeps a click handler that reads the
        // ctrl in step with this screen.
        m_Ctrl.CanCreateNum = CanCreateNum;
        roleSwitchInfo = _roleSwitchInfo;
        m_Ctrl.imgAdd.SetActiveEx(isShowAdd);
        m_Ctrl.imgLock.SetActiveEx(isShowLock);
        m_Ctrl.imgHead.SetActiveEx(roleSwitchInfo != null);
        m_Ctrl.txtLv.SetActiveEx(roleSwitchInfo != null);
        if (roleSwitchInfo != null)
        {
            rid = roleSwitchInfo.rid;
            m_Ctrl.rid = rid;
            m_Ctrl.imgHead.sprite = UITool.GetHeadSprite(roleSwitchInfo.headId);
            m_Ctrl.txtName.text = roleSwitchInfo.name;
            m_Ctrl.txtLv.text = "Lv:" + roleSwitchInfo.level;
            // Exactly one of the three badges is on: the current login role, another role that has
            // logged in, or a role that has not.
            m_Ctrl.loginState.SetActive(rid == Role.curLoginRid);
            m_Ctrl.onLineState.SetActive(rid != Role.curLoginRid && Role.hadLoginRid.ContainsKey(rid));
            m_Ctrl.offLineState.SetActive(rid != Role.curLoginRid && !Role.hadLoginRid.ContainsKey(rid));

            // Team label and its color: leader, member, or anything else as a third case.
            if (roleSwitchInfo.teamStatus == (int)TeamStatus.LEADER)
            {
                m_Ctrl.txtTeam.text = LanguageUtil.GetLanguageMsgByID(70297);
                m_Ctrl.txtTeam.GetComponent<TMPConfig>().SetConfig(ETextColor.C12, ETextSize.S7, ETextOutLine.O2);
                m_Ctrl.txtTeam.GetComponent<TMPConfig>().NewApp();
            }
            else if (roleSwitchInfo.teamStatus == (int)TeamStatus.MEMBER)
            {
                m_Ctrl.txtTeam.text = LanguageUtil.GetLanguageMsgByID(33221);
                m_Ctrl.txtTeam.GetComponent<TMPConfig>().SetConfig(ETextColor.C16, ETextSize.S7, ETextOutLine.O2);
                m_Ctrl.txtTeam.GetComponent<TMPConfig>().NewApp();
            }
            else
            {
                m_Ctrl.txtTeam.text = LanguageUtil.GetLanguageMsgByID(33225);
                m_Ctrl.txtTeam.GetComponent<TMPConfig>().SetConfig(ETextColor.C35, ETextSize.S7, ETextOutLine.O2);
                m_Ctrl.txtTeam.GetComponent<TMPConfig>().NewApp();
            }

            // Status 1 and 3 get their own text and color; every other value falls back to text
            // 33354.
            if (roleSwitchInfo.status == 1)
            {
                m_Ctrl.txtState.text = LanguageUtil.GetLanguageMsgByID(31070);
                m_Ctrl.txtState.GetComponent<TMPConfig>().SetConfig(ETextColor.C37, ETextSize.S7, ETextOutLine.O2);
                m_Ctrl.txtState.GetComponent<TMPConfig>().NewApp();
            }
            else if (roleSwitchInfo.status == 3)
            {
                m_Ctrl.txtState.text = LanguageUtil.GetLanguageMsgByID(33226);
                m_Ctrl.txtState.GetComponent<TMPConfig>().SetConfig(ETextColor.C36, ETextSize.S7, ETextOutLine.O2);
                m_Ctrl.txtState.GetComponent<TMPConfig>().NewApp();
            }
            else
            {
                m_Ctrl.txtState.text = LanguageUtil.GetLanguageMsgByID(33354);
                m_Ctrl.txtState.GetComponent<TMPConfig>().SetConfig(ETextColor.C6, ETextSize.S7, ETextOutLine.O2);
                m_Ctrl.txtState.GetComponent<TMPConfig>().NewApp();
            }
            m_Ctrl.imgStaus.SetActiveEx(true);
            // Each child of imgStaus is shown only for a role that has logged in.
            for (int i = 0; i < m_Ctrl.imgStaus.transform.childCount; i++)
            {
                m_Ctrl.imgStaus.transform.GetChild(i).SetActiveEx(Role.hadLoginRid.ContainsKey(rid));
            }
            m_Ctrl.headObj.SetActive(true);
        }
        else
        {
            // Resetting rid here and in the ctrl makes the next click take the empty-slot path.
            rid = 0;
            m_Ctrl.rid = rid;
            m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(10000136);
            m_Ctrl.loginState.SetActive(false);
            m_Ctrl.onLineState.SetActive(false);
            m_Ctrl.offLineState.SetActive(false);
            m_Ctrl.imgStaus.SetActiveEx(false);
            m_Ctrl.headObj.SetActive(false);
        }

    }
}
