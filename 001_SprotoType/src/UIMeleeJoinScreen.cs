/*
 * Runs the join tab of the melee window. On init it registers two protocol handlers and the button
 * listeners, sets up an empty reuse layout of name rows, then requests the random PK info. Each
 * info response shows either the start button or the not-started image, refills the rows from the
 * returned names and writes both times. A status push only re-requests the info, so one handler
 * redraws everything. OnDestroy unregisters both protocol handlers.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeJoinScreen : SubScreenBase
{
    private UIMeleeJoinCtrl m_Ctrl;
    /// <summary>
    /// Names from the latest info response; OnUpdate reads it by row index, so it must match the
    /// cellCount set from it.
    /// </summary>
    List<string> Names;

    public UIMeleeJoinScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeleeJoinCtrl;
        InitEvent();
        InitScreen();
        // Sent last, after the handlers are registered, so the reply has a listener.
        ClientSendProtocolMsg.SendGetRandomPkInfo();
    }

    void InitEvent()
    {
        EventManager.RegSprotoEvent<RandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);
        EventManager.RegSprotoEvent<RandomPkRec_RandomPkSendStatus.request>(OnRandomPkSendStatus);
        m_Ctrl.btnStart.onClick.AddListener(() => { ClientSendProtocolMsg.SendJoinorLeaveRandomPk(1); });
        m_Ctrl.btnStone.onClick.AddListener(() => 
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINPCCommonCombinScreen>(new UINPCCommonCombinScreenParam(2058), true);
        });
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIMeleeJoinItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        // Zero rows until the first info response sets the real count and rebuilds.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    void OnUpdate(SubScreenBase screenBase, int index)
    {
        (screenBase as UIMeleeJoinItemScreen).Updata(Names[index]);
    }

    private void OnGetRandomPkInfo(RandomPkRec_GetRandomPkInfo.response response)
    {
        m_Ctrl.btnStart.SetActiveEx(response.isBegin);
        m_Ctrl.noStart.SetActiveEx(!response.isBegin);
        Names = response.nameList;
        m_Ctrl.reuseLayout.cellCount = Names.Count;
        m_Ctrl.reuseLayout.Rebuild();
        m_Ctrl.noImg.SetActiveEx(Names.Count == 0);

        m_Ctrl.txtStartTime.text = TimeUtil.ConvertUnixTimeToString(response.beginDate);
        m_Ctrl.txtEndTime.text = TimeUtil.ConvertUnixTimeToString(response.overDate);
    }

    private void OnRandomPkSendStatus(RandomPkRec_RandomPkSendStatus.request request)
    {
        ClientSendProtocolMsg.SendGetRandomPkInfo();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<RandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);
        EventManager.UnRegSprotoEvent<RandomPkRec_RandomPkSendStatus.request>(OnRandomPkSendStatus);
    }
}
