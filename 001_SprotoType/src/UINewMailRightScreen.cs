/*
 * Drives the right-hand mail pane, which holds three panels, each run by its own sub-screen: the
 * HaoYou panel, the XiTong panel and the stranger panel. Each Updata method creates its sub-screen
 * through the parent screen on its first call, sets both name labels, and shows only its own panel
 * while hiding the other two. The player's head id and name are kept here and forwarded to the
 * sub-screens, whether a sub-screen exists when SetHeadName is called or is created later.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UINewMailRightScreen : SubScreenBase
{
    UINewMailRightCtrl m_Ctrl;
    UINewMailXiTongScreen XiTongScreen;
    UINewMailHaoYouScreen haoYouScreen;
    UINewMailStangerScreen mailStangerScreen;

    /// <summary>
    /// Cached together with myName so that sub-screens created after SetHeadName still receive
    /// them; a null or empty myName means they have not been set yet.
    /// </summary>
    int headId;
    string myName;
    public UINewMailRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewMailRightCtrl;
        InitScreen();
    }

    void InitScreen()
    {
    }

    public void Updata(NewEmail_GetNewEmailFriendList.response.friendInfo friendInfo)
    {
        // The sub-screen is created once and then reused; the forward below covers a SetHeadName
        // call that came before creation.
        if(haoYouScreen == null)
        {
            haoYouScreen = ctrl.parentScreen.CreateSubScreen<UINewMailHaoYouScreen>(m_Ctrl.HaoYouCtrl);

            if (!string.IsNullOrEmpty(myName))
            {
                haoYouScreen.SetHeadName(headId, myName);
            }
        }
        m_Ctrl.txtName.text = friendInfo.name;
        m_Ctrl.txtName2.text = friendInfo.name;
        // Duihua is hidden only for the HaoYou panel; the XiTong and stranger views turn it on.
        m_Ctrl.Duihua.SetActiveEx(false);
        haoYouScreen.UpdateScreen(friendInfo);

        m_Ctrl.MailXiTongCtrl.SetActiveEx(false);
        m_Ctrl.HaoYouCtrl.SetActiveEx(true);
        m_Ctrl.stangerCtrl.SetActiveEx(false);
    }

    public void UpdataXT()
    {
        if (XiTongScreen == null)
        {
            XiTongScreen = ctrl.parentScreen.CreateSubScreen<UINewMailXiTongScreen>(m_Ctrl.MailXiTongCtrl);
            if (!string.IsNullOrEmpty(myName))
            {
                XiTongScreen.SetHeadName(headId, myName);
            }
        }
        m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(80020L);
        m_Ctrl.txtName2.text = LanguageUtil.GetLanguageMsgByID(80020L);
        m_Ctrl.Duihua.SetActiveEx(true);
        m_Ctrl.MailXiTongCtrl.SetActiveEx(true);
        m_Ctrl.HaoYouCtrl.SetActiveEx(false);
        m_Ctrl.stangerCtrl.SetActiveEx(false);
    }

    public void UpdataStanger(StrangerEmail_GetStangerList.response.friendInfo _friendInfo)
    {
        if(mailStangerScreen == null)
        {
            mailStangerScreen = ctrl.parentScreen.CreateSubScreen<UINewMailStangerScreen>(m_Ctrl.stangerCtrl);
            if (!string.IsNullOrEmpty(myName))
            {
                mailStangerScreen.SetHeadName(headId, myName);
            }
        }
        m_Ctrl.txtName.text = _friendInfo.name;
        m_Ctrl.txtName2.text = _friendInfo.name;
        m_Ctrl.Duihua.SetActiveEx(true);
        m_Ctrl.MailXiTongCtrl.SetActiveEx(false);
        m_Ctrl.HaoYouCtrl.SetActiveEx(false);
        m_Ctrl.stangerCtrl.SetActiveEx(true);
        mailStangerScreen.UpdateScreen(_friendInfo);
    }

    /// <summary>
    /// Stores the values and pushes them to the sub-screens already created; any sub-screen not yet
    /// created picks them up in its Updata path.
    /// </summary>
    public void SetHeadName(int _headId,string _name)
    {
        this.headId = _headId;
        this.myName = _name;
        if(haoYouScreen != null)
        {
            haoYouScreen.SetHeadName(headId, myName);
        }
        if(mailStangerScreen != null)
        {
            mailStangerScreen.SetHeadName(headId, myName);
        }
        if(XiTongScreen != null)
        {
            XiTongScreen.SetHeadName(headId, myName);
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
