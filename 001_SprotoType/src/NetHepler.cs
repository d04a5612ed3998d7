/*
 * Singleton that turns global network events into UI reactions and keeps per-protocol counters.
 * Init subscribes to the exception and protocol-error events and UnInit removes them, so the two
 * calls must be paired. Disconnect states open a network message screen, and a failed automatic
 * reconnect replaces it with a confirm box that can log out. Protocol errors show a tip built from
 * two language strings. RegisterSproto and UnRegisterSproto raise and lower a count per protocol
 * name, and IsThroughedSproto checks those counts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class NetHepler : SingletonTemplate<NetHepler>
{
    //存储协议类
    private Dictionary<string, int> sprotoDic = new Dictionary<string, int>();

    public override void Init()
    {
        base.Init();
        /*
         * 注册全局的错误处理
         */
        EventManager.OnNetException.AddEventListener(OnNetException);
        EventManager.OnNetProtocolError.AddEventListener(OnNetProtocolError);
    }

    public override void UnInit()
    {
        base.UnInit();
        /*
         * 移除全局的错误处理
         */
        EventManager.OnNetException.RemoveListener(OnNetException);
        EventManager.OnNetProtocolError.RemoveListener(OnNetProtocolError);
    }

    #region 网络相关的错误处理（异常，登录出错，协议拦截）
    /// <summary>
    /// 异常处理
    /// </summary>
    /// <param name="state"></param>
    /// <param name="tips"></param>
    public void OnNetException(SocketDriver.E_ConnectState state, string tips)
    {
        // All other states are ignored. The UI work is not done here but queued through TaskQueue,
        // as a MainThreadTask or a DefaultTask.
        if (state == SocketDriver.E_ConnectState.DisconnectGame || state == SocketDriver.E_ConnectState.ReConnectGameFail)
        {
            /*
             * 断线重连
             */
            SingletonTemplate<TaskQueue>.Instance.PushTask(new MainThreadTask(() => {
                SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam(LanguageUtil.GetLanguageMsgByID(71064), 2));
            }));
        }
        else if (state == SocketDriver.E_ConnectState.ReConnectAutoFail)
        {
            /*
             * 战斗重连失败，弹窗提示退出游戏重新登录
             */
            SingletonTemplate<TaskQueue>.Instance.PushTask(new DefaultTask(() =>
            {
                SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
                ShowUIConfirmMsgBoxScreen(state);
                return true;
            }));
        }
    }

    private void ShowUIConfirmMsgBoxScreen(SocketDriver.E_ConnectState state)
    {
        // Only the Yes result acts, switching the state machine to LoginOut. Any other result does
        // nothing here.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70716), (EResult result) =>
        {
            switch (result)
            {
                case EResult.Yes:
                {
                    SingletonTemplate<StateMachine>.Instance.ChangeState<LoginOut>(new LoginOutParam(true));
                }
                break;
            }
        }), true);
    }

    /// <summary>
    /// 协议错误
    /// </summary>
    /// <param name="errorMsg"></param>
    /// <param name="errorCode"></param>
    public void OnNetProtocolError(string errorMsg, long errorCode)
    {
        UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71065) + LanguageUtil.GetLanguageMsgByID(errorCode));
    }

    #endregion

    #region 网络协议监听

    /// <summary>
    /// 将锁定中的sproto存储
    /// </summary>
    /// <param name="type"></param>
    public void RegisterSproto(string type)
    {
        // Counts nest: registering the same type twice takes two UnRegisterSproto calls to bring
        // it back to zero.
        if (sprotoDic.ContainsKey(type))
        {
            sprotoDic[type] += 1;
        }
        else
        {
            sprotoDic.Add(type, 1);
        }
    }

    /// <summary>
    /// 将锁定中的sproto解锁
    /// </summary>
    /// <param name="type"></param>
    public void UnRegisterSproto(string type)
    {
        string mapKey = "";
        // Matching is by substring. The first registered key met while enumerating the dictionary
        // that is contained in type gets decremented, so a longer message name can release a
        // shorter registered key.
        foreach (KeyValuePair<string, int> pair in sprotoDic)
        {
            if (type.Contains(pair.Key))
            {
                mapKey = pair.Key;
                break;
            }
        }
        if (sprotoDic.ContainsKey(mapKey))
        {
            sprotoDic[mapKey] -= 1;
        }
    }

    /// <summary>
    /// 判断是否收到返回值
    /// </summary>
    public bool IsThroughedSproto(List<string> list)
    {
        // Returns true only when at least one registered key matches and every matching count is
        // zero. Any nonzero match returns false at once, and an empty list or no match also
        // returns false. Example: with {login: 0, shop: 1}, ["login_req"] gives true, ["shop_buy"]
        // gives false and ["bag"] gives false.
        bool isThrough = false;
        foreach (string type in list)
        {
            foreach (KeyValuePair<string, int> pair in sprotoDic)
            {
                if (type.Contains(pair.Key))
                {
                    if( pair.Value == 0 )
                    {
                        isThrough = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        return isThrough;
    }
    #endregion

}
