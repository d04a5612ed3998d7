/*
 * Polls the game socket and turns its connection state into reactions: a failed reconnect shows a
 * tip and returns to the login scene, any other state that is not PacketGame shows a tip, and a
 * connection restored after drops re-sends role login. Nothing runs until the role login response
 * has arrived.
 */
using UnityEngine;

public class GameServerProxy
{
    GameObject m_TopCanvas;

    private ThreadPoolMgr m_ThreadPoolMgr = Singleton<ThreadPoolMgr>.Instance;

    /// <summary>
    /// Tri-state guard so each tip fires once per state. Null means no tip since the last recovery,
    /// true means the reconnect-failure path ran, and false means the disconnect tip ran.
    /// </summary>
    private bool? m_ShowTip = null;
    private BattleSeqEvent m_BattleSeqEvent;

    private void ShowDisconnectTip()
    {
    }

    public static void ReturnLoginScene(bool directOut = false)
    {
    }

    public void KeepAliveGameConnect()
    {
        if (Common.roleLoginResponse == false)
        {
            return;
        }

        var socketDriver = m_ThreadPoolMgr.GetGameSocketDriver(0);
        if (socketDriver.m_ConnectState == SocketDriver.E_ConnectState.ReConnectGameFail)
        {
            if (m_ShowTip != true)
            {
                m_ShowTip = true;
                ShowDisconnectTip();
                ReturnLoginScene();
            }
        }
        else if (socketDriver.m_ConnectState != SocketDriver.E_ConnectState.PacketGame)
        {
            if (m_ShowTip != false)
            {
                ShowDisconnectTip();
                m_ShowTip = false;
            }
        }
        else if (socketDriver.m_ConnectState == SocketDriver.E_ConnectState.PacketGame && SocketDriver.s_DisConnectCount > 0)
        {
            if (Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
            {
                SingletonTemplate<StateMachine>.Instance.ChangeState<Gaming>(null, null);
            }
            ClientSendProtocolMsg.SendRoleLogin(0);
            SocketDriver.s_DisConnectCount = 0;
            m_ShowTip = null;
        }
    }
}
