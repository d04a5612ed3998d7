/*
 * Drives one slot of a role-switching list. UpdateScreen fills the slot from a RoleSwitchInfo, or
 * shows it as empty, and the stored rid decides what the slot's buttons do. When the slot holds a
 * role, clicking it switches to that role. The skill and auto buttons act only for roles in
 * Role.hadLoginRid. When there is no role (rid 0), clicking either offers role creation or unlocks
 * one more role, with a confirmed payment when the config asks for one. OnInit registers the
 * button handlers and a Role_SwitchRoleMange response handler that redraws this slot's command
 * texts, and UnBind and OnDestroy remove them again.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Data;
using Framework;
using TMPro;

public class SwitchRoleItemScreen : SubScreenBase
{
    /// <summary>
    /// Controller cast from the base ctrl in OnInit; every method below reads its widgets through
    /// it.
    /// </summary>
    SwitchRoleItemCtrl m_Ctrl;
    
    /// <summary>
    /// Role id of the slot. 0 marks an empty slot and sends OnClickSwitch down the create/unlock
    /// branch; a non-zero value filters server responses and gates the skill buttons.
    /// </summary>
    long                      rid;
    /// <summary>
    /// Latest data for this slot's role. UpdateScreen replaces it, and so does a matching
    /// Role_SwitchRoleMange response.
    /// </summary>
    SprotoType.RoleSwitchInfo roleSwitchInfo;
    /// <summary>
    /// Copied from UpdateScreen's isShowAdd. While rid is 0 and this is true, clicking the slot
    /// offers role creation instead of an unlock.
    /// </summary>
    bool                      AddLock;
    /// <summary>
    /// Current unlocked count. The unlock cost is looked up for the config entry whose itemNum is
    /// one more than this.
    /// </summary>
    int                       CanCreateNum;
    /// <summary>
    /// Unlock cost table, read from the config once when the instance is built.
    /// </summary>
    List<familyBattleReward> RoleCost = Common.m_Configs.GetConfig().newUnlockRoleFeed;
    
    public SwitchRoleItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
       
    }

    /// <summary>
    /// sprs[0] is the off image and sprs[1] the on image, so both can be indexed directly by
    /// RoleSwitchInfo.isAuto. The two selection highlights start hidden and are shown only while a
    /// skill picker is open.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        rid = 0;
        m_Ctrl = ctrl as SwitchRoleItemCtrl;
        m_Ctrl.sprs[0] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiswitchrole"), "img_off");
        m_Ctrl.sprs[1] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiswitchrole"), "img_on");
        GameObjectEx.SetActiveEx(m_Ctrl.rideSelect, false);
        GameObjectEx.SetActiveEx(m_Ctrl.petSelect, false);

        GameObjectEx.AddListener(m_Ctrl.btnSwitch, OnClickSwitch);
        GameObjectEx.AddListener(m_Ctrl.btnRole, OnClickRoleSkill);
        GameObjectEx.AddListener(m_Ctrl.btnRide, OnClickRideSkill);
        GameObjectEx.AddListener(m_Ctrl.btnAuto, OnClickAuto);

        // Registers the response that reports a changed role command. OnSwitchRoleMange then
        // decides whether the response belongs to this slot.
        EventManager.RegSprotoEvent<SprotoType.Role_SwitchRoleMange.response>(OnSwitchRoleMange);
    }

    /// <summary>
    /// Removes exactly the listeners and the response handler that OnInit added.
    /// </summary>
    public override void UnBind()
    {
        base.UnBind();
        m_Ctrl.btnSwitch.onClick.RemoveListener(OnClickSwitch);
        m_Ctrl.btnRole.onClick.RemoveListener(OnClickRoleSkill);
        m_Ctrl.btnRide.onClick.RemoveListener(OnClickRideSkill);
        m_Ctrl.btnAuto.onClick.RemoveListener(OnClickAuto);
        EventManager.UnRegSprotoEvent<SprotoType.Role_SwitchRoleMange.response>(OnSwitchRoleMange);
    }

    /// <summary>
    /// Repeats the UnBind removals, so teardown runs on either path.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btnSwitch.onClick.RemoveListener(OnClickSwitch);
        m_Ctrl.btnRole.onClick.RemoveListener(OnClickRoleSkill);
        m_Ctrl.btnRide.onClick.RemoveListener(OnClickRideSkill);
        m_Ctrl.btnAuto.onClick.RemoveListener(OnClickAuto);
        EventManager.UnRegSprotoEvent<SprotoType.Role_SwitchRoleMange.response>(OnSwitchRoleMange);
    }

    void OnSwitchRoleMange(SprotoType.Role_SwitchRoleMange.response response)
    {
        // Every slot receives every response, so only the slot whose rid equals changeRid redraws.
        if (rid != response.changeRid)
        {
            return;
        }
        
        // When cmdInfo has no entry for this rid, the previous roleSwitchInfo is kept and redrawn
        // as it was.
        if (response.cmdInfo.ContainsKey(rid))
        {
            roleSwitchInfo = response.cmdInfo[rid];
        }

        if (roleSwitchInfo !=null)
        {
            m_Ctrl.txtRoleSkill.text = GetCmdString(roleSwitchInfo);

            // A petIndex of 0 or less means there is no pet command to describe, so a fixed
            // message is shown instead.
            if (roleSwitchInfo.petIndex > 0)
            {
                m_Ctrl.txtRideSkill.text = GetPetCmdString(roleSwitchInfo);
            }
            else
            {
                m_Ctrl.txtRideSkill.text = LanguageUtil.GetLanguageMsgByID(33214);
            }
            // isAuto picks the sprite by index, so it is expected to be 0 or 1 to match the two
            // sprites loaded in OnInit.
            m_Ctrl.imgAuto.sprite = m_Ctrl.sprs[roleSwitchInfo.isAuto];
        }
    }
    
    void OnClickAuto()
    {
        // Commands can only be changed for roles that are in hadLoginRid; any other role gets a
        // tip and nothing is sent.
        if(!Role.hadLoginRid.ContainsKey(rid))
        {
            UITool.ShowRollTipMsgBox( LanguageUtil.GetLanguageMsgByID(70705));
            return;
        }
        // Sends the Auto action with all arguments zero. The new state comes back through
        // OnSwitchRoleMange rather than being set here.
        ClientSendProtocolMsg.SendSwitchRoleMange(rid, ClientSendProtocolMsg.ERoleAction.Auto, 0, 0, 0, 0);
    }
    
    void OnClickRoleSkill()
    {
       
        if(!Role.hadLoginRid.ContainsKey(rid))
        {
            UITool.ShowRollTipMsgBox( LanguageUtil.GetLanguageMsgByID(70705));
            return;
        }
        // The highlight is shown while the picker is open. The close callback hides it only if the
        // object still exists, because the slot may have been destroyed before the picker closes.
        m_Ctrl.rideSelect.SetActiveEx(true);
        GameUIManager.mInstance.OpenUI<UISwitchSelectSkillScreen>(new UISwitchSelectSkillScreenParam(roleSwitchInfo.roleSkills,RoleType.ROLE,m_Ctrl.ridePos.position, roleSwitchInfo.rid, ()=>{if(m_Ctrl.rideSelect)m_Ctrl.rideSelect.SetActiveEx(false);}),true);
    }
    
    void OnClickRideSkill()
    {
        // The pet picker needs both a logged-in role and a pet (petIndex > 0). If either is
        // missing, the tip is shown.
        if(Role.hadLoginRid.ContainsKey(rid) && roleSwitchInfo.petIndex>0)
        {
            m_Ctrl.petSelect.SetActiveEx(true);
            GameUIManager.mInstance.OpenUI<UISwitchSelectSkillScreen>(new UISwitchSelectSkillScreenParam(roleSwitchInfo.petSkills,RoleType.PET,m_Ctrl.petPos.position,roleSwitchInfo.rid, ()=>{if(m_Ctrl.petSelect)m_Ctrl.petSelect.SetActiveEx(false);}),true);
            return;
        }else
        {
            UITool.ShowRollTipMsgBox( LanguageUtil.GetLanguageMsgByID(70706));
        }
    }

    //点击该角色图标
    public void OnClickSwitch()
    {

        // Empty slot: no role to switch to, so the click goes to creating a role or unlocking one.
        if (rid == 0)
        {
            // When AddLock is set, a confirm box opens instead of an unlock, and only its left
            // button goes on to the create-role screen.
            if (AddLock)
            {
                GameUIManager.mInstance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70729),(result)=>{
                    if (result == EResult.LeftButton)
                    {
                        GameUIManager.mInstance.OpenUI<UICreateRoleScreen>();
                    }
                }));
                return;
            }
            
            //是否有角色解锁的费用
            ECurrecyType type          = ECurrecyType.Diamond;
            int          currencyValue = -1;
            int          maxNum        = 0;
            // Finds the cost for the next count and the highest itemNum in the table. Example:
            // with CanCreateNum 2 and entries of itemNum 1..4, the entry with itemNum 3 supplies
            // type and price, and maxNum becomes 4.
            foreach (var roleCost in RoleCost)
            {
                if (roleCost.itemNum == CanCreateNum + 1)
                {
                    type          = (ECurrecyType)roleCost.currencyType;
                    currencyValue = (int)roleCost.currencyValue;
                }
                if (roleCost.itemNum > maxNum)
                {
                    maxNum = roleCost.itemNum;
                }
            }

            // When CanCreateNum has reached the largest configured itemNum, nothing is sent and
            // the click does nothing.
            if (maxNum > CanCreateNum)
            {
                // currencyValue stays -1 when no entry matches, and it can be 0. In both cases the
                // unlock request is sent without a confirmation.
                if (currencyValue > 0)
                {
                    //让玩家确认是否要消耗  
                    string tip = LanguageUtil.GetLanguageMsgByID(71244, StringUtil.GetCurrecySymbol((int)type), currencyValue);
                    Debug.Log(tip);
                    GameUIManager.mInstance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(tip,(result)=>{
                        if (result == EResult.LeftButton)
                        {
                            // The unlock request is sent only after the player confirms and
                            // GetCurrency succeeds for that currency and amount. Otherwise a tip
                            // is shown.
                            if (SingletonTemplate<DataManager>.Instance.GetCurrency(type, currencyValue, 0))
                            {
                                ClientSendProtocolMsg.SendUnlockCreateRoleNum();
                                return;
                            }
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                        }
                    }));
                    return;
                }
                ClientSendProtocolMsg.SendUnlockCreateRoleNum();
            }
            return;
        }

        // Clicking the role that is already logged in does nothing. Any other role starts the
        // SwitchRole state, which is handed the current state.
        if(Role.curLoginRid!=rid)
        {
            // Switching is refused while the role is navigating.
            if (Singleton<Role>.Instance.isNavigate)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70599));
                return;
            }
            //切换角色
            SingletonTemplate<StateMachine>.Instance.ChangeState<SwitchRole>(new SwitchRoleData(SingletonTemplate<StateMachine>.Instance.CurrentState, rid, false), null);
        }
    }


    /// <summary>
    /// Turns the role's auto command into display text. A command of 0 or less shows the same text
    /// as ATTACK. MAGIC looks up a skill name. An unknown command, or a skill ID with no config
    /// entry, falls through to the literal at the end.
    /// </summary>
    public string GetCmdString(SprotoType.RoleSwitchInfo roleSwitchInfo)
    {
        if (roleSwitchInfo.autoCmd > 0)
        {
            if (roleSwitchInfo.autoCmd == (int)BattleCmd.ATTACK)
            {
                return LanguageUtil.GetLanguageMsgByID(10000092);
            }

            if (roleSwitchInfo.autoCmd == (int)BattleCmd.DEFENSE)
            {
                return LanguageUtil.GetLanguageMsgByID(10000093);
            }

            if (roleSwitchInfo.autoCmd == (int)BattleCmd.ESCAPE)
            {
                return LanguageUtil.GetLanguageMsgByID(31081);
            }

            if (roleSwitchInfo.autoCmd == (int)BattleCmd.MAGIC)
            {
               
                // The skill ID is formed as autoCmdArg * 1000 + autoCmdArgEx. For example, arg 12
                // and ex 3 give 12003.
                SkillBattleDefine skillDefine =  Common.m_Configs.GetSkillBattleByID(Convert.ToInt64(roleSwitchInfo.autoCmdArg) * 1000 + Convert.ToInt64(roleSwitchInfo.autoCmdArgEx));
                if(skillDefine!=null)
                {
                    return SingletonTemplate<DataManager>.Instance.GetSkillName(skillDefine);
                }
            }
        }
        else
        {
            return LanguageUtil.GetLanguageMsgByID(10000092);
        }

        return "skill no found";
    }
    
    /// <summary>
    /// Same mapping as GetCmdString, but it reads the pet fields, and the skill ID is petAutoCmdArg
    /// * 1000 + petAutoCmdArgEx. Callers use it only when petIndex &gt; 0.
    /// </summary>
    public string GetPetCmdString(SprotoType.RoleSwitchInfo roleSwitchInfo)
    {
        if (roleSwitchInfo.petAutoCmdType > 0)
        {
            if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.ATTACK)
            {
                return LanguageUtil.GetLanguageMsgByID(10000092);
            }

            if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.DEFENSE)
            {
                return LanguageUtil.GetLanguageMsgByID(10000093);
            }

            if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.ESCAPE)
            {
                return LanguageUtil.GetLanguageMsgByID(31081);
            }

            if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.MAGIC)
            {
               
                SkillBattleDefine skillDefine =  Common.m_Configs.GetSkillBattleByID(Convert.ToInt64(roleSwitchInfo.petAutoCmdArg) * 1000 + Convert.ToInt64(roleSwitchInfo.petAutoCmdArgEx));
                if(skillDefine!=null)
                {
                    return SingletonTemplate<DataManager>.Instance.GetSkillName(skillDefine);
                }
            }
        }
        else
        {
            return LanguageUtil.GetLanguageMsgByID(10000092);
        }

        return "skill no found";
    }

    //更新显示
    public void UpdateScreen(SprotoType.RoleSwitchInfo _roleSwitchInfo,int index,bool isShowAdd,bool isShowLock,int _CanCreateNum)
    {
        // Fills the slot for a role, or for no role when _roleSwitchInfo is null. isShowAdd and
        // isShowLock drive the add and lock images, and _CanCreateNum is stored for the unlock
        // cost lookup in OnClickSwitch.
        AddLock = isShowAdd;
        CanCreateNum = _CanCreateNum;
        roleSwitchInfo = _roleSwitchInfo;
        
        m_Ctrl.imgAdd.SetActiveEx(isShowAdd);
        m_Ctrl.imgLock.SetActiveEx(isShowLock);
        // The head, level and the three command buttons are visible only when there is role data.
        m_Ctrl.imgHead.SetActiveEx(roleSwitchInfo!=null);
        m_Ctrl.txtLv.SetActiveEx(roleSwitchInfo!=null);
        m_Ctrl.btnAuto.SetActiveEx(roleSwitchInfo!=null);
        m_Ctrl.btnRide.SetActiveEx(roleSwitchInfo!=null);
        m_Ctrl.btnRole.SetActiveEx(roleSwitchInfo!=null);
        
        if (roleSwitchInfo !=null)
        {
            // rid is taken from the data here, which is what later clicks and response filtering
            // use.
            rid = roleSwitchInfo.rid;
            m_Ctrl.imgHead.sprite = UITool.GetHeadSprite(roleSwitchInfo.headId);
            m_Ctrl.txtName.text = roleSwitchInfo.name;
            m_Ctrl.txtLv.text = "Lv:" + roleSwitchInfo.level;

            // Exactly one of the three states is active: logged in as this role, in hadLoginRid
            // but not current, or not in hadLoginRid.
            m_Ctrl.loginState.SetActive(rid == Role.curLoginRid);
            m_Ctrl.onLineState.SetActive(rid != Role.curLoginRid && Role.hadLoginRid.ContainsKey(rid));
            m_Ctrl.offLineState.SetActive(rid != Role.curLoginRid && !Role.hadLoginRid.ContainsKey(rid));

            // The team label text and style depend on whether the role is a team leader, a member,
            // or anything else.
            if (roleSwitchInfo.teamStatus == (int)TeamStatus.LEADER)
            {
                m_Ctrl.txtTeam.text = LanguageUtil.GetLanguageMsgByID(70297);
                m_Ctrl.txtTeam.GetComponent<TMPConfig>().SetConfig(ETextColor.C12,ETextSize.S7 ,ETextOutLine.O2);
                m_Ctrl.txtTeam.GetComponent<TMPConfig>().NewApp();
            }else if (roleSwitchInfo.teamStatus == (int)TeamStatus.MEMBER)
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
            

            // Status values 1 and 3 get their own text and colour, and every other value shares a
            // third style.
            if (roleSwitchInfo.status == 1)
            {
                m_Ctrl.txtState.text = LanguageUtil.GetLanguageMsgByID(31070);
                m_Ctrl.txtState.GetComponent<TMPConfig>().SetConfig(ETextColor.C37, ETextSize.S7, ETextOutLine.O2);
                m_Ctrl.txtState.GetComponent<TMPConfig>().NewApp();
            }else if (roleSwitchInfo.status == 3)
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

            if (roleSwitchInfo!=null)
            {
                m_Ctrl.txtRoleSkill.text = GetCmdString(roleSwitchInfo);

                if (roleSwitchInfo.petIndex > 0)
                {
                    m_Ctrl.txtRideSkill.text = GetPetCmdString(roleSwitchInfo);
                }
                else
                {
                    m_Ctrl.txtRideSkill.text = LanguageUtil.GetLanguageMsgByID(33214);
                }
                m_Ctrl.imgAuto.sprite = m_Ctrl.sprs[roleSwitchInfo.isAuto];
            }

            m_Ctrl.imgStaus.SetActiveEx(true);
            // Every child of the status image is shown only when the role is in hadLoginRid.
            for (int i = 0; i < m_Ctrl.imgStaus.transform.childCount; i++)
            {
                m_Ctrl.imgStaus.transform.GetChild(i).SetActiveEx(Role.hadLoginRid.ContainsKey(rid));
            }
            m_Ctrl.headObj.SetActive(true);
        }
        else
        {
            // Resetting rid to 0 sends the next click down the create/unlock branch of
            // OnClickSwitch.
            rid = 0;
            m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(10000136);
            m_Ctrl.loginState.SetActive(false);
            m_Ctrl.onLineState.SetActive(false);
            m_Ctrl.offLineState.SetActive(false);
            m_Ctrl.imgStaus.SetActiveEx(false);
            m_Ctrl.headObj.SetActive(false);
        }
    }
}
