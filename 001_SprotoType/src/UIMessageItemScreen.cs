/*
 * Fills one entry of the role message list and handles its agree and disagree buttons. Updata
 * stores the message, draws the sender's head, the date, a live countdown and a title, and sets
 * typeIndex from the tab type. A null message hides the entry. OnClick answers at once for a
 * message in the logged-in role's box, and also for family, friend and team messages other than
 * team type 3; it then broadcasts the entry index. Otherwise it offers to switch to the owning
 * role. OnInit must run before Updata, because Updata writes through m_Ctrl.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class UIMessageItemScreen : SubScreenBase
{
    private UIMessageItemCtrl m_Ctrl;

    /// <summary>
    /// Set by Updata and read later by DataTime and OnClick.
    /// </summary>
    private SprotoType.Other_GetRoleMessage.response.roleMessageInfo info;
    /// <summary>
    /// Code sent with the answer: family 1, PVP 2, team 3, friend 4 and exchange 5. Any other type
    /// keeps the previous value.
    /// </summary>
    private int                                                       typeIndex;
    /// <summary>
    /// Role that owns the message box. OnClick compares it with Role.curLoginRid and passes it on
    /// when switching roles.
    /// </summary>
    private long                                                      rid;
    /// <summary>
    /// Entry position broadcast after an answer is sent.
    /// </summary>
    private long                                                      index;
    private MessageTogType                                            type;


    public UIMessageItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMessageItemCtrl;

        // Both buttons go through OnClick and differ only in the result they send.
        m_Ctrl.btnAgree.AddListener(() => OnClick(true));
        m_Ctrl.btnDisagree.AddListener(() => OnClick(false));
    }

    public void Updata(SprotoType.Other_GetRoleMessage.response.roleMessageInfo _info,MessageTogType _type, long _rid,long _index)
    {
        info = _info;
        rid = _rid;
        index = _index;
        type = _type;
        // A null message hides the whole entry, but the fields above are still overwritten.
        if (_info != null)
        {
            //头像信息
            UICommonHeadScreen head =
                new UICommonHeadScreen(m_Ctrl.headCtrl, new UICommonHeadScreenParam((int)info.sendRid, info.senderHeadId, info.senderName));
            head.Init();

            //邮件时间
            m_Ctrl.timeData.text = TimeUtil.ConvertUnixTimeToString(info.date);
            //倒计时
            if (info.overDate - TimeUtil.Instance.UnifiedStandardTimeSeconds > 0)
            {
                // Both values are in seconds. For example, an overDate of 1000 with a server time
                // of 940 passes 60 to TimeUtil.getLeftTime.
                m_Ctrl.countdown.text = TimeUtil.getLeftTime(info.overDate - TimeUtil.Instance.UnifiedStandardTimeSeconds);
                // Refreshes the countdown once a second through DataTime. The timer is tied to
                // m_Ctrl.
                Scheduler.Get(m_Ctrl, -1, 1, DataTime).StartScheduler();
            }
            else
            {
                // Already expired: a fixed language message replaces the countdown, and no timer
                // is started.
                m_Ctrl.countdown.text = LanguageUtil.GetLanguageMsgByID(71147);
            }

            //标题
            switch (type)
            {
                case MessageTogType.family:  
                    // A guildType other than 1 or 2 leaves the title text unchanged but still sets
                    // typeIndex to 1.
                    if (info.guildType == 1)
                    {
                        m_Ctrl.info.text = LanguageUtil.GetLanguageMsgByID(71148);
                    }
                    else if (info.guildType == 2)
                    {
                        m_Ctrl.info.text = LanguageUtil.GetLanguageMsgByID(71149);
                    }
                    typeIndex = 1;
                    break;
                case MessageTogType.PVP:
                    m_Ctrl.info.text = LanguageUtil.GetLanguageMsgByID(71150);
                    typeIndex = 2;
                    break;
                case MessageTogType.friend:
                    m_Ctrl.info.text = LanguageUtil.GetLanguageMsgByID(71151);
                    typeIndex = 4;
                    break;
                case MessageTogType.exchange:   
                    m_Ctrl.info.text = LanguageUtil.GetLanguageMsgByID(71152);
                    typeIndex = 5;
                    break;
                case MessageTogType.team:
                    // A teamType other than 1, 2 or 3 leaves the title unchanged but still sets
                    // typeIndex to 3.
                    if (info.teamType == 1)
                    {
                        m_Ctrl.info.text = LanguageUtil.GetLanguageMsgByID(71153);
                    }
                    else if (info.teamType == 2)
                    {
                        m_Ctrl.info.text = LanguageUtil.GetLanguageMsgByID(71154);
                    }
                    else if (info.teamType == 3)
                    {
                        m_Ctrl.info.text = LanguageUtil.GetLanguageMsgByID(71155);
                    }
                    typeIndex = 3;
                    break;
            }
        }
        else
        {
            m_Ctrl.SetActiveEx(false);
        }
    }

    private void DataTime()
    {
        
        // Same check as in Updata, repeated on every tick. Once time runs out, the expired message
        // is written again on each later tick.
        if (info.overDate - TimeUtil.Instance.UnifiedStandardTimeSeconds > 0)
        {
            m_Ctrl.countdown.text = TimeUtil.getLeftTime(info.overDate - TimeUtil.Instance.UnifiedStandardTimeSeconds);
        }
        else
        {
            m_Ctrl.countdown.text = LanguageUtil.GetLanguageMsgByID(71147);
        }
    }

    /// <summary>
    /// 处理信息
    /// </summary>
    /// <param name="result"></param>
    private void OnClick(bool result)
    {
        bool isCur = false;
        // A message in the logged-in role's own box is always answered directly.
        if (rid == Role.curLoginRid)
        {
            isCur = true;
        }
        else if (type == MessageTogType.family || type == MessageTogType.friend || type == MessageTogType.team)
        {
            // This branch runs only when rid differs from the logged-in role, so a team type 3
            // message ends here with isCur false and goes to the switch prompt.
            if(type == MessageTogType.team && info.teamType == 3)
            {
                if(rid == Role.curLoginRid)
                {
                    isCur = true;
                }
                else
                {
                    isCur = false;
                }
            }
            else
            {
                // Other family, friend and team messages are answered directly, even when rid
                // belongs to another role.
                isCur = true;
            }
        }

        if (isCur)//点击的是自己的邮箱
        {
            // info.uniqueIndex identifies the message on the server. The index is passed to
            // EventManager.OnMessageItem listeners.
            ClientSendProtocolMsg.SendHandleRoleMessage(typeIndex, info.uniqueIndex, rid, result);
            EventManager.OnMessageItem.BroadcastMessage(index);
        }
        else
        {
            // Nothing is sent in this branch. Choosing Yes asks the state machine to switch to
            // role rid, and any other answer does nothing.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70739),
                  (res) =>
                  {
                      //点击是
                      if (res == EResult.Yes)
                      {
                          //切换角色请求
                          SingletonTemplate<StateMachine>.Instance.ChangeState<SwitchRole>(
                              new SwitchRoleData(SingletonTemplate<StateMachine>.Instance.CurrentState,
                              rid,
                              false));
                      }
                  }, null, EBoxStyle.YesNo));
        }
    }
}
