/*
 * Displays the player's VIP status and lets them browse the privileges and rewards of each VIP
 * level. onRoleVipInit derives the current and next level from role data and picks the level being
 * browsed (showVIP, with showAward kept in step). onVipInit draws the level digits, experience bar
 * and claim button, and OnShowPrivilege with SetSubScreen redraws the level-dependent text,
 * privilege rows and reward list from the VIP config. A Role_RoleInfo message for the logged-in
 * role redraws everything, and OnClose drops that route.
 */
using System.Collections.Generic;

using Data;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using Spine.Unity;
using TMPro;

public class UIVIPScreen : ScreenBase
{
    #region parameter 
    private UIVIPCtrl m_Ctrl;
    /// <summary>
    /// Level being browsed. It starts at the current level, or at 1 when the player has none, and
    /// the next and previous buttons move it.
    /// </summary>
    private int showVIP;
    private int showAward;
    private int m_NowVipLevel;
    private int m_ToVipLevel;
    private Data.viprequireInfo info;
    private List<Data.viprequireInfo> viprequireInfo;
    private Role role = Role.Instance;
    #endregion

    public UIVIPScreen(ScreenParameter parameter)
           : base("UIVIP", parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIVIPCtrl;
        // InitScreen runs first so the award layout has its cell type and callback before
        // SetSubScreen sets a count.
        InitScreen();
        InitEvent();
        onRoleVipInit();
        onVipInit();
        SetSubScreen();
    }
    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        //领取
        m_Ctrl.get.onClick.AddListener(() => {
            ClientSendProtocolMsg.SendGetVipReward();
        });
        //激活
        m_Ctrl.active.onClick.AddListener(() => {
            // The confirm callback ignores the result, so this button only shows the message.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
                LanguageUtil.GetLanguageMsgByID(31685L, new object[] { 5 }), (v) =>
                {
                }));
        });
        //下一等级
        m_Ctrl.nextVIP.onClick.AddListener(() => {
            // The upper bound comes from button visibility: OnShowPrivilege hides nextVIP once
            // showVIP reaches the number of VIP config entries.
            showVIP++;
            showAward++;
            OnShowPrivilege();
        });
        //前一级
        m_Ctrl.UPVIP.onClick.AddListener(() =>
        {
            // The lower bound works the same way: UPVIP is shown only while showVIP is above the
            // current level. With no VIP level the browse can reach 0, which the draw code treats
            // as level 1.
            showVIP--;
            showAward--;
            OnShowPrivilege();
        });
        //充值
        m_Ctrl.sponsor.onClick.AddListener(() => {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIStonePayScreen>();
        });
        //下发角色数据
        MessageRoute.Reg(typeof(SprotoType.Role_RoleInfo.request), mRoute);
    }

    //创建subscreen
    void InitScreen()
    {
        m_Ctrl.award.cellScreenBase = typeof(UICommonItemScreen);
        m_Ctrl.award.onUpdateCell = OnUpdateAwardCell;
        // Starts empty. OnReturnData sets the real count once a level's reward list is known.
        m_Ctrl.award.cellCount = 0;
    }
    void OnUpdateAwardCell(SubScreenBase screenBase, int index)
    {
        (screenBase as UICommonItemScreen).UpdateVIPItem(viprequireInfo[index]);
        (screenBase as UICommonItemScreen).m_Ctrl.imgIcon.SetNativeSize();
    }
    //Role VIP功能初始化
    void onRoleVipInit()
    {
        int dayNow = TimeUtil.UnixTimeToDateTime(TimeUtil.Instance.UnifiedStandardTimeSeconds).Day;
        // When the stored active day is set but differs from today's day of the month, the client
        // reports today's day to the server.
        if (role.roleAttr.active.day > 0 && role.roleAttr.active.day != dayNow)
        {
            ClientSendProtocolMsg.SendRoleActive((long)dayNow);
        }
        if (role.roleAttr.HasVip && role.roleAttr.vip.HasLevel)
        {
            m_ToVipLevel = (int)role.roleAttr.vip.level + 1;
            m_NowVipLevel = (int)role.roleAttr.vip.level;
            // Level 0 browses level 1 instead, so the browsed level is never below 1 when the
            // screen opens.
            if (m_NowVipLevel > 0) {
                this.showVIP = m_NowVipLevel;
                this.showAward = m_NowVipLevel;
                
            }
            
            else {
                this.showVIP = 1;
                this.showAward = 1;
            }
        }
        else
        {
            m_ToVipLevel = 1; 
            m_NowVipLevel = 0;
            showVIP = 1;
            showAward = 1;
        }

    }
    //处理权值变化
    void OnShowPrivilege() {
        if (m_NowVipLevel == 0 && m_ToVipLevel == 0)
        {
            m_ToVipLevel = 1;
        }
        int vip = this.showVIP;
        if (vip == 0) {
            vip = 1;
        }
        m_Ctrl.tips.text = LanguageUtil.GetLanguageMsgByID(70484L, caleNeedMoneyOrAct(1), vip);
        // With 10 config entries and showVIP 10, the next button is hidden. With current level 3
        // and showVIP 3, the previous button is hidden.
        m_Ctrl.nextVIP.SetActiveEx(Common.m_Configs.Vip.Count > this.showVIP);
        m_Ctrl.UPVIP.SetActiveEx(this.showVIP > m_NowVipLevel);
        m_Ctrl.privilege.text = LanguageUtil.GetLanguageMsgByID(70865L, vip);
        OnReturnInfoData(vip);
        //特权
        foreach (GameObject item in m_Ctrl.Items)
        {
            item.SetActive(false);
        }
        if (this.info != null) {
            if (this.info.damgeProtect > 0) {  
                //免伤
                m_Ctrl.Items[0].SetActive(true);
                m_Ctrl.Items[0].transform.Find("DR").GetComponent<TextMeshProUGUI>().text = LanguageUtil.GetLanguageMsgByID(70496L, info.damgeProtect);
            }
            if (this.info.damgeAdd > 0) {
                //增伤
                m_Ctrl.Items[1].SetActive(true);
                m_Ctrl.Items[1].transform.Find("DR").GetComponent<TextMeshProUGUI>().text = LanguageUtil.GetLanguageMsgByID(70497L, info.damgeAdd);
            } 
        }
        SetSubScreen();
    }
    void SetSubScreen()
    {
        OnReturnData(this.showAward);
    }

    int caleNeedMoneyOrAct(int type)
    {
        int result = 0;
        // Money and activity rates are read from the level-1 config, whatever level is browsed.
        Data.VipDefine m_vipDefine = Common.m_Configs.GetVipByID(1L);
        if (m_vipDefine == null)
        {
            return 999999999;
        }
        int NowExp = 0;
        if (role.roleAttr.HasVip && role.roleAttr.vip.HasExp)
        {
            NowExp = (int)role.roleAttr.vip.exp;
        }
        int allNeedExp = this.caleAllExp();
        // Remaining experience up to the browsed level's total. For example, needExp 1000 and
        // current exp 250 leave 750. With setup.rmb 10, type 1 gives ceil(750 / 10) = 75, while
        // type 2 divides by setup.act with integer division and drops any remainder.
        allNeedExp = allNeedExp - NowExp;
        if (type == 1)
        {
            result = (int)Mathf.Ceil((float)allNeedExp / m_vipDefine.setup.rmb);
        }
        else if (type == 2)
        {
            result = allNeedExp / m_vipDefine.setup.act;
        }
        return result;
    }

    int caleAllExp()
    {
        // Returned unchanged when no config entry exists for the browsed level.
        int result = 99999999;
        int id = 1;
        if (this.showVIP > 0)
        {
            id = this.showVIP;
        }
        Data.VipDefine vipAllExp = Common.m_Configs.GetVipByID(id);
        if (vipAllExp != null)
        {
            result = vipAllExp.need.needExp;
        }
        return result;
    }

    void OnReturnInfoData(int vip) {
        if (vip == 0) {
            vip = 1;
        }
        if (vip > 0) {
            Data.VipDefine vipInfo = Common.m_Configs.GetVipByID(vip);
            // A missing entry leaves info as it was.
            if (vipInfo == null) {
                return;
            }
            this.info = vipInfo.vipPower;
        }
    }

    void OnReturnData(int vip)
    {
        if (vip == 0)
        {
            vip = 1;
        }
        Data.VipDefine m_vipdefine = Common.m_Configs.GetVipByID(vip);
        if (m_vipdefine == null)
        {
            // A missing entry clears the reward list and leaves the layout untouched.
            this.viprequireInfo = null;
            return;
        }
        this.viprequireInfo = m_vipdefine.reward;
        m_Ctrl.award.cellCount = this.viprequireInfo.Count;
        m_Ctrl.award.Rebuild(true, false, false);
    }

    //vip界面初始化
    void onVipInit()
    {
        //当前充值进度(展示激活界面)
        OnShowPrivilege();
        //现VIP等级 
        if (m_NowVipLevel < 10) {
            // Levels 0 to 9 use one digit sprite and hide the second.
            m_Ctrl.next1.sprite = UITool.GetNumberSprite("vip_" + m_NowVipLevel);
            m_Ctrl.next2.SetActiveEx(false);
        } else
        {
            // Two sprite digits. For example, 12 gives onesDigit = 2 and tensDigit = 1, drawn as "vip_1"
            // then "vip_2".
            int onesDigit = m_NowVipLevel % 10;
            int tensDigit = (m_NowVipLevel - onesDigit) / 10;
            m_Ctrl.next1.sprite = UITool.GetNumberSprite("vip_" + tensDigit);
            m_Ctrl.next2.sprite = UITool.GetNumberSprite("vip_" + onesDigit);
            m_Ctrl.next2.SetActiveEx(true);
        }
        //当前经验/升级需要经验
        int NowExp = 0;
        int AllExp = caleAllExp();
        if (role.roleAttr.HasVip && role.roleAttr.vip.HasExp)
        {
            NowExp = (int)role.roleAttr.vip.exp;
        }
        m_Ctrl.progress.text = string.Format("{0}/{1}",NowExp,AllExp);
        // Bar ratio against the browsed level's total, done in float. For example, 250 / 1000
        // gives 0.25.
        m_Ctrl.Fill.fillAmount = (float)NowExp / AllExp;
        //tips:判断条件
        m_Ctrl.tips.text = LanguageUtil.GetLanguageMsgByID(70484L, caleNeedMoneyOrAct(1),showVIP);
        //领取按钮
        if (m_NowVipLevel == 0)
        {
            m_Ctrl.get.SetActiveEx(false);
            m_Ctrl.noGet.SetActive(true);
        }
        else
        {
            m_Ctrl.get.SetActiveEx(true);
            m_Ctrl.noGet.SetActive(false);
        }
        int day = TimeUtil.UnixTimeToDateTime(TimeUtil.Instance.UnifiedStandardTimeSeconds).Day;
        // vip.date is compared with today's day of the month to pick the claim button's label.
        if (role.roleAttr.vip.HasDate && role.roleAttr.vip.date == day)
        {
            m_Ctrl.getText.text = LanguageUtil.GetLanguageMsgByID(31690L);
        }
        else
        {
            m_Ctrl.getText.text = LanguageUtil.GetLanguageMsgByID(20000000322L);
        }
        if (this.m_ToVipLevel == m_NowVipLevel)
        {
            m_Ctrl.tips.text = LanguageUtil.GetLanguageMsgByID(31689L, showVIP);
        }
    }

    void mRoute(MessageRouteArg arg)
    {
        // Messages for another role id are ignored.
        if (arg.rid != Role.curLoginRid)
        {
            return;
        }
        // Only a level change re-derives the levels and resets browsing to the current level.
        // Otherwise the browsed level is kept and simply redrawn.
        if (role.roleAttr.HasVip && role.roleAttr.vip.level != m_NowVipLevel)
        {
            onRoleVipInit();
        }
        onVipInit();
        SetSubScreen();
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Matches the registration in InitEvent, so a closed screen stops handling role updates.
        MessageRoute.UnReg(typeof(SprotoType.Role_RoleInfo.request), mRoute);
    }
}
