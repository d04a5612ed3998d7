/*
 * Runs the client's account and role network flows. Account login, registration, password change,
 * role deletion and one role-creation path are HTTP GET coroutines started through NetDataManager.
 * Phone-code login, the other role creation and deletion are single SConnectScoket requests.
 * Entering the game opens a per-role SocketDriver, and its LoginGameProtocol fetches a token and
 * then checks it on connect. Six static busy flags block a second request of the same kind while
 * one is pending; each success handler clears its own flag and every error path clears all six.
 * Results reach callers through callbacks, TaskQueue tasks and EventManager broadcasts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Spine.Unity;
using SprotoType;
using UnityEngine;
using System.Text.RegularExpressions;
using BestHTTP;
using DG.Tweening;

/// <summary>
/// Reached through SingletonTemplate&lt;AccountNetManager&gt;.Instance. The busy flags are static
/// and shared by every instance, while uid, subId, m_index and the coroutine and scheduler slots
/// belong to each instance.
/// </summary>
public class AccountNetManager:SingletonTemplate<AccountNetManager>
{
    /// <summary>
    /// Counter added to each token-check message, so every check carries a value one higher than
    /// the last. It is raised once per ContrastToken or ContrastTokenS call, not once per retry.
    /// </summary>
    private int m_index = 0;
    /// <summary>
    /// Filled by the token fetch (GetTokenInfo, GetGameToken) or by OnProtocolHandler, and read
    /// back when ContrastToken builds the check message. The fetch must therefore run before the
    /// check.
    /// </summary>
    public int uid;
    /// <summary>
    /// Set together with uid from the same server reply and sent back in the token check. In that
    /// message it sits between '#' and ':'.
    /// </summary>
    public int subId;


    /// <summary>
    /// Busy flag for account login. It is set when the request starts and cleared by
    /// SendAccountLoginOK or by any error handler. While it is set, SendAccountLogin shows a tip
    /// and returns without sending.
    /// </summary>
    static bool sendAccounting = false;
    /// <summary>
    /// Busy flag for registration. SendRegAccountOK clears it, and so does any error path, since
    /// every error handler resets all six flags together.
    /// </summary>
    static bool regAccounting = false;
    /// <summary>
    /// Busy flag for password change. SendChangeAccountOK clears it.
    /// </summary>
    static bool changeAccounting = false;
    /// <summary>
    /// Busy flag shared by both role-creation paths, SendCreateRole and NewSendCreateRole. Only one
    /// creation of either kind can be pending at a time.
    /// </summary>
    static bool createRoleing = false;
    /// <summary>
    /// Busy flag shared by SendDelRole and NewSendDelRole.
    /// </summary>
    static bool deleteRoleing = false;
    /// <summary>
    /// Shared by the three phone requests, so only one of them can be pending at once. A second
    /// call while one is pending returns null and shows no tip.
    /// </summary>
    static bool sendPhoneing = false;

    /// <summary>
    /// When true, account login adds testMode=1 to its HTTP parameters.
    /// </summary>
    public bool isLoginTestMode;
    private Coroutine loginGameCoroutine;
    /// <summary>
    /// Holds the single HTTP coroutine this class runs. Login, registration, password change,
    /// create and delete all stop whatever coroutine is stored here before starting their own.
    /// </summary>
    private Coroutine m_Coroutine;
    /// <summary>
    /// Stopped before an HTTP role creation if one is set.
    /// </summary>
    private Scheduler m_Scheduler;

    /// <summary>
    /// Role ids whose game connection is still in progress, used by SendReRoleLoginGame and
    /// SendRoleLoginGame(long). An id is added before connecting and removed in the connect
    /// callback whatever the result, so a second request for the same id is refused until the first
    /// one answers.
    /// </summary>
    Dictionary<long,bool> loginRoling = new Dictionary<long,bool>();

    public void ClearAllLoginRoling()
    {
        // Empties the in-progress set so a new connection can start for any role id, even one
        // whose earlier connect has not answered.
        loginRoling.Clear();
    }
    void SendAccountLoginOK(string str, Action<bool, SprotoType.System_LoginAcccount.response> callback)
    {
        Debug.Log("SendAccountLoginOK:" + str);
        SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
        
        // Cleared before parsing, so a reply that fails to parse still frees the flag for a new
        // login.
        sendAccounting = false;
        string[] strs = str.Split('|');
        if (strs != null && strs[0].Contains("lac@@"))
        {
            string[] _strs = strs[0].Split("@@");
            // An empty address part leaves the stored address unchanged.
            if (!string.IsNullOrEmpty(_strs[1]))
            {
                string ip = _strs[1];
                SingletonTemplate<NetDataManager>.Instance.aliyunIp = ip;
            }
         
            if (!string.IsNullOrEmpty(strs[1]))
            {
                // LitJson maps the JSON onto the response type's public members; the callback only
                // runs if this yields an object.
                SprotoType.System_LoginAcccount.response response = JsonMapper.ToObject<SprotoType.System_LoginAcccount.response>(strs[1]);
                if (response != null)
                {
                    if (callback != null)
                    {
                        callback(true, response);
                    }
                }
                    
            }
            
        }
    }
    
    
    /**
	 * 发送登录验证
	 */
    public SConnectScoket SendAccountLogin(Action<bool, SprotoType.System_LoginAcccount.response> callback,bool isVisitorLogin = false)
    {
        // Re-entry guard. While a login is pending, the call shows a tip and returns null without
        // touching the running coroutine.
        if (sendAccounting)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70632), false);
            return null;
        }
        sendAccounting = true;

        // The values set here are the same ones sent below as query parameters of the HTTP call.
        SprotoType.System_LoginAcccount.request request = new SprotoType.System_LoginAcccount.request();
        request.language = 40;
        request.cdKey = Role.account;
        request.pcId = Role.pcId;
        request.passWord = Role.password;
        request.clientVer = SingletonMono<GameFrame>.Instance.AppVersion;
        request.isVisitorLogin = isVisitorLogin;
        
        // The HTTP parameter takes the visitor flag as "1" or "0" rather than a bool.
        int _isVisitorLogin = 0;
        if (isVisitorLogin)
        {
            _isVisitorLogin = 1;
        }
        var parameters = new Dictionary<string, string>();
        parameters.Add("serverNode", "account1");
        parameters.Add("pcId", Role.pcId);
        parameters.Add("cdKey", Role.account);
        parameters.Add("passWord", Role.password);
        parameters.Add("clientVer", SingletonMono<GameFrame>.Instance.AppVersion);
        parameters.Add("isVisitorLogin", _isVisitorLogin.ToString());
        parameters.Add("language", 40.ToString());
        if (SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode)
        {
            parameters.Add("testMode", "1");
        }
        
        // Stops whatever HTTP request is running before reusing the slot, so only the newest
        // request's handlers will run.
        if (m_Coroutine != null)//如果当前携程存在，则停止
        {
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.UI, m_Coroutine);
        }
        SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam("connecting please wait...", 2),
            false);
        // Runs loginAccounthttpGet on the UI coroutine worker. It is given SendAccountLoginOK for
        // success, which receives the caller's callback, and httpGetErrorCb for failure.
        m_Coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.UI, 
            SingletonTemplate<NetDataManager>.Instance.loginAccounthttpGet(
                "LoginAcccountByGet",
                parameters,
                SendAccountLoginOK,
                callback,
                httpGetErrorCb
                )
            );

        // Always returns null; the outcome reaches the caller only through callback.
        return null;
    }

    /// <summary>
    /// Asks the account server to send a login code to the phone held in Role.account. The request
    /// goes over a new SConnectScoket to the account server port.
    /// </summary>
    public SConnectScoket SendGetPhoneLoginCode(Action<bool, SprotoType.System_GetLoginPhoneCode.response> callback)
    {
        if (sendPhoneing)
        {
            return null;
        }
        sendPhoneing = true;

        // Each call builds its own connection object and returns it to the caller.
        SConnectScoket udpConnect = new SConnectScoket(
                "127.0.0.27",
                   SingletonTemplate<NetDataManager>.Instance.accountServerPort, true);

        SprotoType.System_GetLoginPhoneCode.request request = new SprotoType.System_GetLoginPhoneCode.request();
        request.phone = Role.account;
        request.pcId = Role.pcId;
        request.language = 40;
        request.clientVer = SingletonMono<GameFrame>.Instance.AppVersion;

        SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam("connecting please wait...", 2), false);

        // The success lambda frees sendPhoneing and wraps the result and response in a NetTask on
        // TaskQueue. The caller's callback therefore runs when that queue is processed, not inside
        // the connection callback.
        udpConnect.NewConnect<Protocol.System_GetLoginPhoneCode, SprotoType.System_GetLoginPhoneCode.response>(request,
            (result, _response) =>
            {
                sendPhoneing = false;
                SingletonTemplate<TaskQueue>.Instance.PushTask(new NetTask<SprotoType.System_GetLoginPhoneCode.response>(result, _response, callback));
            },
            ErrorMessage =>
{
    Debug.Log("ErrorMessage");
    SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
    sendPhoneing = false;
    sendAccounting = false;
    regAccounting = false;
    createRoleing = false;
    changeAccounting = false;
    deleteRoleing = false;
}
            );
        return udpConnect;
    }
    /// <summary>
    /// Queries the state of a previously requested phone login code. It uses the same connection
    /// pattern and the same sendPhoneing guard as SendGetPhoneLoginCode, so it is refused while a
    /// code request is still pending.
    /// </summary>
    public SConnectScoket SendGetPhoneLoginCodeStatus(Action<bool, SprotoType.System_GetLoginPhoneCodeStatus.response> callback)
    {
        if (sendPhoneing)
        {
            return null;
        }
        sendPhoneing = true;

        SConnectScoket udpConnect = new SConnectScoket(
                      "127.0.0.27",
                   SingletonTemplate<NetDataManager>.Instance.accountServerPort, true);

        SprotoType.System_GetLoginPhoneCodeStatus.request request = new SprotoType.System_GetLoginPhoneCodeStatus.request();
        request.phone = Role.account;
        request.pcId = Role.pcId;
        request.clientVer = SingletonMono<GameFrame>.Instance.AppVersion;

        SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam("connecting please wait...", 2), false);

        udpConnect.NewConnect<Protocol.System_GetLoginPhoneCodeStatus, SprotoType.System_GetLoginPhoneCodeStatus.response>(request,
            (result, _response) =>
            {
                sendPhoneing = false;
                SingletonTemplate<TaskQueue>.Instance.PushTask(new NetTask<SprotoType.System_GetLoginPhoneCodeStatus.response>(result, _response, callback));
            },
            ErrorMessage =>
{
    Debug.Log("ErrorMessage");
    SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
    sendPhoneing = false;
    sendAccounting = false;
    regAccounting = false;
    createRoleing = false;
    changeAccounting = false;
    deleteRoleing = false;
}
            );
        return udpConnect;
    }

    /// <summary>
    /// Logs in with the phone number in Role.account and the password in Role.password, delivering
    /// the response through TaskQueue like the other phone requests.
    /// </summary>
    public SConnectScoket SendPhoneLogin(Action<bool, SprotoType.System_LoginPhone.response> callback)
    {
        if (sendPhoneing)
        {
            return null;
        }
        sendPhoneing = true;

        SConnectScoket udpConnect = new SConnectScoket(
                  "127.0.0.27",
                   SingletonTemplate<NetDataManager>.Instance.accountServerPort, true);

        SprotoType.System_LoginPhone.request request = new SprotoType.System_LoginPhone.request();
        request.passWord = Role.password;
        request.phone = Role.account;
        request.pcId = Role.pcId;
        request.language = 40;
        request.clientVer = SingletonMono<GameFrame>.Instance.AppVersion;

        SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam("connecting please wait...", 2), false);

        udpConnect.NewConnect<Protocol.System_LoginPhone, SprotoType.System_LoginPhone.response>(request,
            (result, _response) =>
            {
                sendPhoneing = false;
                SingletonTemplate<TaskQueue>.Instance.PushTask(new NetTask<SprotoType.System_LoginPhone.response>(result, _response, callback));
            },
            ErrorMessage =>
{
    Debug.Log("ErrorMessage");
    SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
    sendPhoneing = false;
    sendAccounting = false;
    regAccounting = false;
    createRoleing = false;
    changeAccounting = false;
    deleteRoleing = false;
}
            );
        return udpConnect;
    }

    /// <summary>
    /// Runs a key-exchange login on a raw socket. It reads a base64 challenge, sends a DH exchange
    /// key, reads the server key and derives clientkey with Crypt.dhsecret. It then sends an HMAC
    /// of the challenge and a DES-encoded "account:gameServerNode:pcId". It returns true only if
    /// every send writes its full length and the final reply starts with "200" and parses; any
    /// short send, empty read or parse exception returns false.
    /// </summary>
    private bool OnProtocolHandler(SConnectScoket m_socket, bool b)
    {
        // Each line is read into a fixed 64-byte buffer; the trailing zero bytes are trimmed
        // before base64 decoding.
        byte[] bb = new byte[64];
        int size = m_socket.TcpRecvLine(bb);
        if (size <= 0)
        {
            return false;
        }
        byte[] clientkey = null;
        bb = Convert.FromBase64String(Encoding.Default.GetString(bb).Trim('\0'));
        // The random key is kept because dhsecret needs it again together with the server's reply.
        byte[] randKey = Crypt.randomkey();
        byte[] exchangeKey = Crypt.dhexchange(randKey);
        exchangeKey = Encoding.Default.GetBytes(Convert.ToBase64String(exchangeKey));
        if (m_socket.TcpSendLine(exchangeKey) != exchangeKey.Length)
        {
            return false;
        }

        byte[] serverKey = new byte[64];
        if (m_socket.TcpRecvLine(serverKey) <= 0)
        {
            return false;
        }

        serverKey = Convert.FromBase64String(Encoding.Default.GetString(serverKey).Trim('\0'));
        clientkey = Crypt.dhsecret(serverKey, randKey);

        // Proves the shared key to the server by returning the HMAC of the original challenge,
        // keyed with the derived secret.
        bb = Encoding.Default.GetBytes(Convert.ToBase64String(Crypt.hmac64(bb, clientkey)));
        if (m_socket.TcpSendLine(bb) != bb.Length)
        {
            return false;
        }

        // Identity sent to the server, DES-encoded with the derived key and then base64-encoded as
        // one line.
        string authInfo = Role.account + ":" + Role.gameServerNode + ":" + Role.pcId;
        byte[] data = Encoding.Default.GetBytes(authInfo);
        data = Encoding.Default.GetBytes(Convert.ToBase64String(Crypt.desencode(clientkey, data)));

        if (m_socket.TcpSendLine(data) != data.Length)
        {
            return false;
        }

        byte[] bbres = new byte[128];

        m_socket.TcpRecvLine(bbres);

        string res = Encoding.Default.GetString(bbres);
        if (res.StartsWith("200"))
        {
            // A "200" reply carries a base64 payload after the first space.
            string[] re = res.Split(' ');
            
            try
            {
                // The decoded payload has the shape A@B#C D@E: group 1 is A, group 3 is C, group 4
                // is D and group 5 is E, each still base64. For example "U@S#B N@I" yields uid
                // from U, subId from B and the node strings from N and I. Only uid and subId are
                // kept on the instance.
                Match match = Regex.Match(Encoding.Default.GetString(Convert.FromBase64String(re[1].Trim('\0'))),
                    @"([^@]*)@([^#]*)#([^ ]*)\s([^@]*)@(.*)");
                // Convert.ToInt32 throws on non-numeric text; the catch below turns that into a
                // false result.
                uid = Convert.ToInt32(
                    Encoding.Default.GetString(Convert.FromBase64String(match.Groups[1].Value.Trim('\0'))));
                subId = Convert.ToInt32(
                    Encoding.Default.GetString(Convert.FromBase64String(match.Groups[3].Value.Trim('\0'))));
                string nodeName =
                    Encoding.Default.GetString(Convert.FromBase64String(match.Groups[4].Value.Trim('\0')));
                string nodeId = Encoding.Default.GetString(Convert.FromBase64String(match.Groups[5].Value.Trim('\0')));
                return true;
            }
            catch (Exception e)
            {
                Debug.Log(e.Message);
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Coroutine form of GetTokenInfo. It sends the type-1 token request, then reads one reply
    /// line; a non-empty decoded reply fills uid, subId and the socket's des_key and reports true.
    /// An empty reply waits 0.5 s and sends again. The counter allows 1000 waits, so the 1001st
    /// empty reply reports false, after about 500 s.
    /// </summary>
    public IEnumerator GetGameToken(SocketDriver scoket, Action<bool> cb)
    {
        Debug.Log("GetGameToken!!!!!!!!!");
        // Request body: base64 of "1", account, password, game node and pcId, joined by '|'. The
        // leading "1" marks a token fetch; the check in ContrastToken uses "2".
        string content = Convert.ToBase64String(Encoding.Default.GetBytes("1")) + "|" + Convert.ToBase64String(Encoding.Default.GetBytes(Role.account)) + "|" + Convert.ToBase64String(Encoding.Default.GetBytes(Role.password)) + "|" + Convert.ToBase64String(Encoding.Default.GetBytes(Role.gameServerNode)) + "|" + Convert.ToBase64String(Encoding.Default.GetBytes(Role.pcId));
        int maxTime = 1000;
        int times = 0;
        while (true)
        {
            int len=scoket.GetSocket().TcpSend(Encoding.Default.GetBytes(content), true);
            Debug.Log("TcpSend:" + len);
            byte[] bbres = new byte[128];

            len = scoket.GetSocket().TcpRecvLine(bbres);
            Debug.Log("TcpRecvLine:" + len);

            // Trimming the zero padding and newline leaves plain base64. If nothing arrived, the
            // string is empty, decodes to an empty result and leads to another attempt.
            string res = Encoding.Default.GetString(bbres).Trim('\0').Trim('\n');

            Debug.Log("GetTokenInfo res length:" + res.Length);
            res = Encoding.Default.GetString(Convert.FromBase64String(res));
            if (!string.IsNullOrEmpty(res))
            {
                string[] re = res.Split('|');
                // The reply is "uid|subId|key". The third part becomes the socket's des_key, which
                // ContrastToken later uses to sign its message.
                uid = Convert.ToInt32(re[0]);
                subId = Convert.ToInt32(re[1]);
                scoket.des_key = Encoding.Default.GetBytes(re[2]);
                Debug.Log("GetTokenInfo res nil");
                cb?.Invoke(true);
                break;
            }
            Debug.Log(times);
            // Post-increment: times is compared before it grows, so values 0 through 999 each
            // allow one more wait.
            if (times++ < maxTime)
            {
                yield return WaitForSecondsCache.GetWaitForSeconds(0.5f);
            }
            else
            {
                cb?.Invoke(false);
                break;
            }
        }
    }
    
    /// <summary>
    /// One-shot token fetch used by LoginGameProtocol. It sends the same type-1 request as
    /// GetGameToken and returns false when the decoded reply is empty. Otherwise it stores uid,
    /// subId and des_key from the '|'-separated reply.
    /// </summary>
    bool GetTokenInfo(SocketDriver scoket)
    {
        string content = Convert.ToBase64String(Encoding.Default.GetBytes("1")) + "|" + Convert.ToBase64String(Encoding.Default.GetBytes(Role.account)) + "|" + Convert.ToBase64String(Encoding.Default.GetBytes(Role.password)) + "|" + Convert.ToBase64String(Encoding.Default.GetBytes(Role.gameServerNode)) + "|" + Convert.ToBase64String(Encoding.Default.GetBytes(Role.pcId));
        scoket.GetSocket().TcpSend (Encoding.Default.GetBytes (content),true);

        byte[] bbres = new byte[128];

        scoket.GetSocket().TcpRecvLine (bbres);

        string res = Encoding.Default.GetString(bbres).Trim('\0').Trim('\n');

      Debug.Log("GetTokenInfo res length:" + res.Length);
      res = Encoding.Default.GetString(Convert.FromBase64String(res));
        if (string.IsNullOrEmpty(res))
        {
           Debug.Log("GetTokenInfo res nil");
            return false;
        }
        else
        {
            string[] re = res.Split('|');
            uid = Convert.ToInt32(re[0]);
            subId = Convert.ToInt32(re[1]);
            scoket.des_key = Encoding.Default.GetBytes(re[2]);

            return true;
        }
    }


    /// <summary>
    /// Coroutine form of ContrastToken. It resends the same signed type-2 message until a reply
    /// starts with "200", then reports true. The counter allows 1001 attempts in total before
    /// reporting false. No yield sits between attempts, so all retries run within one step of the
    /// coroutine.
    /// </summary>
    public IEnumerator ContrastTokenS(SocketDriver scoket, Action<bool> cb)
    {
        // Message body: base64(uid)@base64(gameServerNode)#base64(subId):index. The index comes
        // from m_index, raised once here, so the value is fixed for all retries of this call.
        string content = Convert.ToBase64String(Encoding.Default.GetBytes(uid.ToString())) + "@" +
                         Convert.ToBase64String(Encoding.Default.GetBytes(Role.gameServerNode)) + "#" +
                         Convert.ToBase64String(Encoding.Default.GetBytes(subId.ToString())) + ":" + (++m_index);

        // Appends a signature: the HMAC of the body's hash keyed with des_key. des_key must
        // therefore already be set by a token fetch on this socket.
        content = content + ":" + Convert.ToBase64String(Crypt.hmac64(Crypt.hashkey(content), scoket.des_key));
        string tt = Convert.ToBase64String(Encoding.Default.GetBytes("2")) + "|" + content;
        long times = 0;
        while (true)
        {
            byte[] bytes = new byte[128];
            scoket.GetSocket().TcpSend(Encoding.Default.GetBytes(tt), true);

            bytes = new byte[128];
            scoket.GetSocket().TcpRecvLine(bytes);
            string res = Encoding.Default.GetString(bytes).Trim('\0').Trim('\n');
            res = Encoding.Default.GetString(Convert.FromBase64String(res));

            if (!string.IsNullOrEmpty(res) && res.StartsWith("200"))
            {
                cb?.Invoke(true);
                yield break;
            }
            if (times++ >= 1000)
            {
                cb?.Invoke(false);
                yield break;
            }
        }
    }

    /// <summary>
    /// One-shot token check: it sends the signed type-2 message once and returns true only if the
    /// decoded reply starts with "200".
    /// </summary>
    bool ContrastToken(SocketDriver scoket)
    {
        string content = Convert.ToBase64String(Encoding.Default.GetBytes(uid.ToString())) + "@" +
                         Convert.ToBase64String(Encoding.Default.GetBytes(Role.gameServerNode)) + "#" +
                        Convert.ToBase64String(Encoding.Default.GetBytes(subId.ToString())) + ":" + (++m_index);
     

        content = content + ":" + Convert.ToBase64String(Crypt.hmac64(Crypt.hashkey(content), scoket.des_key));
        string tt = Convert.ToBase64String(Encoding.Default.GetBytes("2")) + "|" + content;
        byte[] bytes = new byte[128];
        scoket.GetSocket().TcpSend(Encoding.Default.GetBytes(tt), true);

        bytes = new byte[128];
        scoket.GetSocket().TcpRecvLine(bytes);
        string res = Encoding.Default.GetString(bytes).Trim('\0').Trim('\n');

        res= Encoding.Default.GetString(Convert.FromBase64String(res));

        if (!string.IsNullOrEmpty(res) && res.StartsWith("200"))
        {
            return true;
        }
        else
        {
            Debug.Log("ContrastToken error:" +res);

            return false;
        }
    }

    /// <summary>
    /// Connect handler installed as baseProtol on game sockets. When the connection succeeds, it
    /// runs GetTokenInfo and then ContrastToken, in that order because the check signs with the key
    /// the fetch stores. callBack receives false if the connection or the fetch failed, and
    /// otherwise the result of the check.
    /// </summary>
    void LoginGameProtocol(SocketDriver scoket, bool connected, SocketDriver.ConnectCallBack callBack)
    {
        if (connected)
        {
            if (!GetTokenInfo(scoket))
            {
                Debug.Log("LoginGameProtocol GetTokenInfo error");
                if (callBack != null)
                {
                    callBack(false);
                }
                return;
            }

            if (callBack != null)
            {
                callBack(ContrastToken(scoket));
            }
        }
        else
        {
            if (callBack != null)
            {
                callBack(false);
            }
        }
    }
    /// <summary>
    /// Reconnects an existing role's game socket. It is refused with a tip while the same rid is
    /// still in loginRoling. It raises the shared disconnect counter before connecting and resets
    /// it to 0 on success.
    /// </summary>
    public void SendReRoleLoginGame(long rid)
    {
        Debug.Log("SendRoleLoginGame333333333333333333333");
        if (loginRoling.ContainsKey(rid))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70632), false);
            return;
        }
        
        loginRoling[rid] = true;
        
        SocketDriver m_GameScoketDriver = Singleton<ThreadPoolMgr>.Instance.GetGameSocketDriver(rid);

        // The handler must be installed before ConnectAsync, so the token exchange runs once the
        // connection is made.
        m_GameScoketDriver.baseProtol = LoginGameProtocol;

        SocketDriver.s_DisConnectCount++;
        m_GameScoketDriver.Init(true);
        m_GameScoketDriver.ConnectAsync(SingletonTemplate<NetDataManager>.Instance.GetConnectIp(true),
            SingletonTemplate<NetDataManager>.Instance.GetGamePort(), (result) =>
            {  
                // The game message thread for this rid is requested whether the connect succeeded
                // or not.
                Singleton<ThreadPoolMgr>.Instance.GetGameMessageThread(rid);
                if (result)
                {
                    Debug.Log("jjjjjj");
                    SocketDriver.s_DisConnectCount = 0;
                    m_GameScoketDriver.m_ConnectState = SocketDriver.E_ConnectState.PacketGame;
                    // On success the socket is switched to the PacketGame state and the role login
                    // request is sent immediately, not through TaskQueue.
                    ClientSendProtocolMsg.SendRoleLogin(rid);
                    
                     
                }
                else
                {
                    m_GameScoketDriver.m_ConnectState = SocketDriver.E_ConnectState.ReConnectGameFail;
                    // Failure is reported through EventManager.OnNetException with the
                    // ReConnectGameFail state and an empty message.
                    EventManager.OnNetException.BroadcastMessage(m_GameScoketDriver.m_ConnectState, "");
                }

                // The rid leaves the in-progress set on both outcomes, so another reconnect can be
                // tried afterwards.
                if (loginRoling.ContainsKey(rid))
                {
                    loginRoling.Remove(rid);
                }
            });
    }

    /// <summary>
    /// Logs several roles in one after another. For each rid it first retries SendRoleLoginGame
    /// every frame until a connect reports success. It then waits until Role.hadLoginRid contains
    /// the rid, resending the role login at most every 3 seconds, and pauses 1 second before the
    /// next rid. An empty list finishes at once.
    /// </summary>
    public IEnumerator SendOneKeyRoleLoginGame(List<long> ridList, Action<long> onComplate,
        Action<bool> mustLoginRole)
    {
        float waitTime = 0;


        for (int i = 0; i < ridList.Count; i++)
        {
            waitTime = 0;
            bool isNext = false;

            while (!isNext)
            {
                // Calls made while an earlier connect is still pending return at once because of
                // SendRoleLoginGameFlg. A failed connect leaves isNext false, so the loop tries
                // again on the next frame.
                SendRoleLoginGame(ridList[i],(connected) =>
                {
                    isNext = connected;
                });
                if (isNext)
                {
                    break;
                }
                yield return null;
            }
            while (!Role.hadLoginRid.ContainsKey(ridList[i]))
            {
                yield return null;
                
                // waitTime starts at 0, so the first check after the first frame always resends.
                // Each resend pushes the next one 3 seconds ahead of the real-time clock.
                if (waitTime <= Time.realtimeSinceStartup)
                {//每3s尝试一次角色刷新
                    Role.curLoginRid = ridList[i];
                    ClientSendProtocolMsg.SendRoleLogin(ridList[i]);
                    waitTime = Time.realtimeSinceStartup + 3.0f;
                    Debug.LogError("再次尝试 SendRoleLogin：" + ridList[i]);
                }
                if (Role.hadLoginRid.ContainsKey(ridList[i]))
                {
                    break;
                }
            }
            yield return WaitForSecondsCache.GetWaitForSeconds(1);
        }
    }
    /// <summary>
    /// Single-role version: it retries the connect every frame until it succeeds, waits 0.5 s and
    /// sends one role login. It then waits, with no time limit, until Role.hadLoginRid contains rid
    /// before calling onComplate with true.
    /// </summary>
    public IEnumerator SendOneRoleLoginGame(long rid, Action<long, bool> onComplate)
    {
        bool isNext = false;

        while (!isNext)
        {
            // isNext is set inside a TaskQueue task pushed by SendRoleLoginGame, so the loop sees
            // it only after that task has run.
            SendRoleLoginGame(rid,(connected) =>
            {
                isNext = connected;
            });
            yield return null;
        }
        yield return WaitForSecondsCache.GetWaitForSeconds(0.5f);
        Role.curLoginRid = rid;
        ClientSendProtocolMsg.SendRoleLogin(rid);
        // This wait has no resend and no timeout, unlike the multi-role version.
        while (!Role.hadLoginRid.ContainsKey(rid))
        {
            yield return null;
        }
        if (onComplate != null)
        {
            onComplate(rid, true);
        }
    }

    /// <summary>
    /// Single guard for SendRoleLoginGame(rid, callback) covering all role ids at once. A call made
    /// while any such connect is pending returns without calling onLoginGameComplate.
    /// </summary>
    bool SendRoleLoginGameFlg = false;
    /// <summary>
    /// Opens the game socket for rid with LoginGameProtocol as its connect handler and reports the
    /// outcome through onLoginGameComplate on TaskQueue. It does not send the role login itself;
    /// the coroutines above do that after a successful connect.
    /// </summary>
    public void SendRoleLoginGame(long rid, Action<bool> onLoginGameComplate)
    {
        if (SendRoleLoginGameFlg)
        {
            return;
        }

        SendRoleLoginGameFlg = true;
        SocketDriver m_GameScoketDriver = Singleton<ThreadPoolMgr>.Instance.GetGameSocketDriver(rid);
        Debug.LogError("SendRoleLoginGame GetGameSocketDriver:" + rid);
        // Init runs before baseProtol is assigned here, while SendReRoleLoginGame assigns the
        // handler first; in both cases the handler is set before ConnectAsync.
        m_GameScoketDriver.Init(true);
        m_GameScoketDriver.baseProtol = LoginGameProtocol;

        m_GameScoketDriver.ConnectAsync(SingletonTemplate<NetDataManager>.Instance.GetConnectIp(true),
           SingletonTemplate<NetDataManager>.Instance.GetGamePort(), (result) =>
           {
               if (result)
               {
                   Singleton<ThreadPoolMgr>.Instance.GetGameMessageThread(rid);
                   m_GameScoketDriver.m_ConnectState = SocketDriver.E_ConnectState.PacketGame;
                   Debug.LogError("SendRoleLoginGame GetGameSocketDriver ok:" + rid);

                   SingletonTemplate<TaskQueue>.Instance.PushTask(new MainThreadTask(
                       delegate ()
                       {
                           // On success the guard is cleared inside the queued task, so a new
                           // connect cannot start until the callback has been delivered.
                           SendRoleLoginGameFlg = false;
                           if (onLoginGameComplate != null)
                           {
                               onLoginGameComplate(true);
                           }
                       }));
                   
                  
               }
               else
               {
                   // On failure the guard is cleared at once, and the driver is set to ConnectFail
                   // and initialised again before the false result is queued.
                   SendRoleLoginGameFlg = false;
                   Debug.Log("aaaaaaaaaaaaa1111111");
                   m_GameScoketDriver.m_ConnectState = SocketDriver.E_ConnectState.ConnectFail;
                   m_GameScoketDriver.Init(true);
                   SingletonTemplate<TaskQueue>.Instance.PushTask(new MainThreadTask(
                       delegate ()
                       {
                           if (onLoginGameComplate != null)
                           {
                               onLoginGameComplate(false);
                           }
                       }));
               }

               
               
           });
    }

    /// <summary>
    /// First login of a role after choosing it. It is refused with a tip while the rid is still in
    /// loginRoling. On a successful connect it queues SceneSwitchMgr.SwitchGame; on failure it
    /// queues a tip.
    /// </summary>
    public void SendRoleLoginGame(long rid)
    {
        Debug.Log("SendRoleLoginGame2222222222222222222222");
        if (loginRoling.ContainsKey(rid))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70633), false);
            return;
        }
        loginRoling[rid] = true;
        SocketDriver m_GameScoketDriver = Singleton<ThreadPoolMgr>.Instance.GetGameSocketDriver(rid);
       
        m_GameScoketDriver.Init(true);
        m_GameScoketDriver.baseProtol = LoginGameProtocol;
        m_GameScoketDriver.ConnectAsync(SingletonTemplate<NetDataManager>.Instance.GetConnectIp(true),
           SingletonTemplate<NetDataManager>.Instance.GetGamePort(), (result) =>
           {
               if (result)
               {
                   Debug.Log("bbbbbbbb");
                   Singleton<ThreadPoolMgr>.Instance.GetGameMessageThread(rid);
                   m_GameScoketDriver.m_ConnectState = SocketDriver.E_ConnectState.PacketGame;
                   

                   SingletonTemplate<TaskQueue>.Instance.PushTask(new MainThreadTask(
                       delegate ()
                       {
                           SingletonTemplate<SceneSwitchMgr>.Instance.SwitchGame();
                       }));
               }
               else
               {
                   m_GameScoketDriver.m_ConnectState = SocketDriver.E_ConnectState.ConnectFail;
                   SingletonTemplate<TaskQueue>.Instance.PushTask(new MainThreadTask(
                       delegate ()
                       {
                           UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70634), false);                       
                       }));
               }

               // The rid is removed right after the result tasks are queued, on both outcomes.
               if (loginRoling.ContainsKey(rid))
               {
                   loginRoling.Remove(rid);
               }

           });
    }

    /// <summary>
    /// ////////////////////////////////////////////////////角色相关///////////////////////////
    /// </summary>

    //////////////////////////////////删除角色///////////////////////////////////////////
    private void OnSendDelRole(bool success, SprotoType.System_NewDeleteRole.response response)
    {
        if (success)
        {
            if (response.errorNo == 0)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71061));
                EventManager.OnDeleteRole.BroadcastMessage(response.rid);
            }
            else if (response.errorNo > 100)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31952), response.errorNo - 100), false);
            }
            else
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71062));
        }
        else
            UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71062));
    }
    /// <summary>
    /// Result handler for NewSendDelRole, run through TaskQueue. It matches OnSendDelRole, with a
    /// separate tip for errorNo 3.
    /// </summary>
    private void OnNewDelRole(bool success, SprotoType.AccountProtocol_NewDeleteRoleByPhoneCode.response response)
    {
        if (success)
        {
            if (response.errorNo == 0)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71061));
                EventManager.OnDeleteRole.BroadcastMessage(response.rid);
            }
            else if (response.errorNo == 3)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000418), false);   
            }
            else if (response.errorNo > 100)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31952), response.errorNo - 100), false);
            }
            else
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71062));
        }
        else
            UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71062));
    }

    /// <summary>
    /// Success handler for the HTTP delete. The reply is "NewDeleteRole|result|areaJson|rid". A
    /// result of 0 shows the success tip, replaces the area list when areaJson is non-empty and
    /// broadcasts rid. A result above 100 shows result minus 100, and anything else shows the
    /// failure tip. A reply with another first field only closes the wait screen and clears the
    /// flag.
    /// </summary>
    private void SendDelRoleOK(string str)
    {
        Debug.Log("SendDelRoleOK");
        SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
        deleteRoleing = false;

        string[] strs = str.Split('|');
        if (strs != null && strs[0] == "NewDeleteRole")
        {
            int result = Convert.ToInt32(strs[1]);
            if (result == 0)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71061));
                if (!string.IsNullOrEmpty(strs[2]))
                {
                    List<NewAreaList> item = JsonMapper.ToObject<List<NewAreaList>>(strs[2]);
                    if (item != null)
                        Singleton<LoginLogic>.Instance.UpdateAreaList(item);
                }
                // The deleted rid is read from the fourth field, so a success reply must contain
                // all four parts.
                EventManager.OnDeleteRole.BroadcastMessage(Convert.ToInt64(strs[3]));
            }
            else if(result>100)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31952), result-100), false);
            }
            else
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71062));
        }
    }

    /**
	 * 删除角色
	 */
    public void SendDelRole(long rid)
    {
        if (deleteRoleing)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70635), false);
            return;
        }
        deleteRoleing = true;

        var parameters = new Dictionary<string, string>();
        parameters.Add("serverNode", "account1");
        parameters.Add("rid", rid.ToString());
        parameters.Add("account", Role.account);
        parameters.Add("passWord", Role.password);
        parameters.Add("gameNode", Role.gameServerNode);
        parameters.Add("language", 40.ToString());


        if (m_Coroutine != null)//如果当前携程存在，则停止
        {
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.UI, m_Coroutine);
        }
        SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam("connecting please wait...", 2),
            false);

        m_Coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.UI, 
            SingletonTemplate<NetDataManager>.Instance.httpGet(
                "DeleteRole",
                parameters,
                SendDelRoleOK,
                httpGetErrorCb
                )
            );
        

    }





    //////////////////////////////////创建角色///////////////////////////////////////////
    private void SendCreateRole(SprotoType.System_CreateRole.response response)
    {
        if (response.result == 4)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70580), false);
        }
        else if (response.result == 5)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(1002), false);
        }
    }

    /// <summary>
    /// Success handler for the HTTP role creation. The reply is
    /// "CreateRoleByGet|status|rid|areaJson". Status "1" parses the new rid and updates the area
    /// list when areaJson is non-empty. If some role is already logged in, it broadcasts
    /// OnCreateRoleSuccess; otherwise it makes the new role current and enters the game with it.
    /// Statuses "4" and "5" show their tips.
    /// </summary>
    void SendCreateRoleOK(string str)
    {
        createRoleing = false;

        string[] strs = str.Split('|');
        if (strs != null && strs[0] == "CreateRoleByGet")
        {

            if (strs[1] == "1")
            {
                long rid = Convert.ToInt64(strs[2]);
                if (!string.IsNullOrEmpty(strs[3]))
                {
                    List<NewAreaList> item = JsonMapper.ToObject<List<NewAreaList>>(strs[3]);
                    if (item != null)
                        Singleton<LoginLogic>.Instance.UpdateAreaList(item);
                }

                // The branch depends on whether any role has logged in this session: then only an
                // event is broadcast; otherwise the new role is logged in right away.
                if (Role.hadLoginRid.Count > 0)
                {
                    EventManager.OnCreateRoleSuccess.BroadcastMessage(true);
                }
                else
                {
                    Role.curLoginRid = rid;
                    SingletonTemplate<AccountNetManager>.Instance.SendRoleLoginGame(rid);
                }

            }

            else if (strs[1] == "4")
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70580), false);
            }
            else if (strs[1] == "5")
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(1002), false);
            }
        }
    }
    
    /// <summary>
    /// Shared failure handler for every HTTP request here. It closes the wait screen, clears all
    /// six busy flags whichever request failed, and shows one failure tip.
    /// </summary>
    private void httpGetErrorCb(bool b)
    {
        SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
        sendPhoneing = false;
        sendAccounting = false;
        regAccounting = false;
        createRoleing = false;
        changeAccounting = false;
        deleteRoleing = false;
        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71064), false);
    }

    /// <summary>
    /// Creates a role through an HTTP GET to "CreateRole". The stats from RoleEditData go as text
    /// parameters together with the account, password and game node. It is refused while any role
    /// creation is pending, and SendCreateRoleOK handles the reply.
    /// </summary>
    public void SendCreateRole(RoleEditData roleEditData)
    {
        if (createRoleing)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70636), false);
            return;
        }
        if (m_Scheduler != null)
        {
            // Any running scheduler is stopped before the request starts.
            m_Scheduler.StopScheduler();
        }
        createRoleing = true;
        SprotoType.System_CreateRole.request request = new SprotoType.System_CreateRole.request();
        request.name = roleEditData.name;
        request.imageId = roleEditData.imageId;
        request.headId = roleEditData.headId;
        request.earth = roleEditData.earth;
        request.water = roleEditData.water;
        request.fire = roleEditData.fire;
        request.wind = roleEditData.wind;
        request.vitality = roleEditData.vitality;
        request.strength = roleEditData.strength;
        request.stamina = roleEditData.stamina;
        request.speed = roleEditData.speed;
        request.cdkey = Role.account;
        request.password = Role.password;
        request.gameNode = Role.gameServerNode;
        request.language = 40;

        var parameters = new Dictionary<string, string>();
        parameters.Add("serverNode", "account1");
        parameters.Add("name", roleEditData.name);
        parameters.Add("imageId", roleEditData.imageId.ToString());
        parameters.Add("headId", roleEditData.headId.ToString());
        parameters.Add("earth", roleEditData.earth.ToString());
        parameters.Add("water", roleEditData.water.ToString());
        parameters.Add("fire", roleEditData.fire.ToString());
        parameters.Add("wind", roleEditData.wind.ToString());
        parameters.Add("vitality", roleEditData.vitality.ToString());
        parameters.Add("strength", roleEditData.strength.ToString());
        parameters.Add("stamina", roleEditData.stamina.ToString());
        parameters.Add("speed", roleEditData.speed.ToString());
        parameters.Add("cdkey", Role.account);
        parameters.Add("password", Role.password);
        parameters.Add("gameNode", Role.gameServerNode);
        parameters.Add("language", 40.ToString());
        if (m_Coroutine != null)//如果当前携程存在，则停止
        {
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.UI, m_Coroutine);
        }
        m_Coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.UI, 
            SingletonTemplate<NetDataManager>.Instance.httpGet(
                "CreateRole",
                parameters,
                SendCreateRoleOK,
                httpGetErrorCb
                )
            );
    }

    /// <summary>
    /// Creates a role over a socket using the phone account and pcId, with no password. The
    /// response is handled on TaskQueue. A positive rid either switches the state machine to
    /// SwitchRole (when a role is already logged in) or logs in with the new role; otherwise the
    /// result-code tips are shown.
    /// </summary>
    public void NewSendCreateRole(RoleEditData roleEditData)
    {
        if (createRoleing)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70636), false);
            return;
        }
        
        createRoleing = true;
        SprotoType.AccountProtocol_CreateRoleByPhoneCode.request request = new SprotoType.AccountProtocol_CreateRoleByPhoneCode.request();
        request.name = roleEditData.name;
        request.imageId = roleEditData.imageId;
        request.headId = roleEditData.headId;
        request.earth = roleEditData.earth;
        request.water = roleEditData.water;
        request.fire = roleEditData.fire;
        request.wind = roleEditData.wind;
        request.vitality = roleEditData.vitality;
        request.strength = roleEditData.strength;
        request.stamina = roleEditData.stamina;
        request.speed = roleEditData.speed;
        request.phone = Role.account;
        request.pcId = Role.pcId;
        request.gameNode = Role.gameServerNode;
        request.language = 40;

        SConnectScoket udpConnect = new SConnectScoket(
            "127.0.0.27",
             SingletonTemplate<NetDataManager>.Instance.accountServerPort, true);

        SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam("connecting please wait...", 2), false);

        udpConnect.NewConnect<Protocol.AccountProtocol_CreateRoleByPhoneCode, SprotoType.AccountProtocol_CreateRoleByPhoneCode.response>(request,
            (result, _response) =>
            {
                 // All handling, including clearing createRoleing, happens inside the queued task.
                 // The flag therefore stays set until that task runs.
                 SingletonTemplate<TaskQueue>.Instance.PushTask(new MainThreadTask(
                    delegate()
                    {
                        // Success needs both a positive result and a new rid above 0; anything
                        // else goes to the result-code tips.
                        if (result && _response.rid > 0)
                        {
                            if (_response.HasAreaList)
                            {
                                Singleton<LoginLogic>.Instance.UpdateAreaList(_response.areaList);
                            }
                        
                            if (Role.hadLoginRid.Count > 0)
                            {
                            // With a role already in the game, the new one is entered through a
                            // SwitchRole state that starts from the current state, rather than a
                            // fresh login.
                            SingletonTemplate<StateMachine>.Instance.ChangeState<SwitchRole>(new SwitchRoleData(SingletonTemplate<StateMachine>.Instance.CurrentState, _response.rid, true),null);
                            }
                            else
                            {
                                Role.curLoginRid = _response.rid;
                                SingletonTemplate<AccountNetManager>.Instance.SendRoleLoginGame(_response.rid);
                            }

                        }
                        else
                        {
                            // Routes a failed creation to the overload that maps result codes 3, 4
                            // and 5 to tips.
                            NewSendCreateRole(_response);
                        }
                        createRoleing = false;
                    }));

                
            },
            ErrorMessage =>
{
    Debug.Log("ErrorMessage");
    SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
    sendPhoneing = false;
    sendAccounting = false;
    regAccounting = false;
    createRoleing = false;
    changeAccounting = false;
    deleteRoleing = false;
}
            );
    }
    
    /// <summary>
    /// Maps creation result codes 3, 4 and 5 of the socket creation to tips; other codes show
    /// nothing.
    /// </summary>
    private void NewSendCreateRole(SprotoType.AccountProtocol_CreateRoleByPhoneCode.response response)
    {

        if (response.result == 4)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70580), false);
        }
        else if (response.result == 5)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(1002), false);
        }
        else if (response.result == 3)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(1001), false);
        }
    }


    /// <summary>
    /// Deletes a role over a socket using the phone account and pcId, with no password, and hands
    /// the outcome to OnNewDelRole through TaskQueue.
    /// </summary>
    public void NewSendDelRole(long rid)
    {
        if (deleteRoleing)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70635), false);
            return;
        }
        deleteRoleing = true;
        SConnectScoket udpConnect = new SConnectScoket(
            "127.0.0.27",
             SingletonTemplate<NetDataManager>.Instance.accountServerPort, true);

        SprotoType.AccountProtocol_NewDeleteRoleByPhoneCode.request request = new SprotoType.AccountProtocol_NewDeleteRoleByPhoneCode.request();
        request.rid = rid;
        request.account = Role.account;
        request.pcId = Role.pcId;
        request.language = 40;
        request.gameNode = Role.gameServerNode;

        SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam("connecting please wait...", 2), false);

        udpConnect.NewConnect<Protocol.AccountProtocol_NewDeleteRoleByPhoneCode, SprotoType.AccountProtocol_NewDeleteRoleByPhoneCode.response>(request,
            (result, _response) =>
            {
                // The area list is updated directly in the connection callback, before the result
                // task is queued.
                if (_response.HasAreaList)
                {
                    Singleton<LoginLogic>.Instance.UpdateAreaList(_response.areaList);
                }

                SingletonTemplate<TaskQueue>.Instance.PushTask(new MainThreadTask(
                    delegate ()
                    {
                        OnNewDelRole(result, _response);
                    }));

                // The flag is cleared as soon as the task is queued, so a new deletion may start
                // before OnNewDelRole has shown its result.
                deleteRoleing = false;
            },
           ErrorMessage =>
{
    Debug.Log("ErrorMessage");
    SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
    sendPhoneing = false;
    sendAccounting = false;
    regAccounting = false;
    createRoleing = false;
    changeAccounting = false;
    deleteRoleing = false;
}
            );
    }

    /// <summary>
    /// //////////////////////////////账号相关/////////////////////////////
    /// </summary>
    void SendRegAccountOK(string str, System.Action<bool, SprotoType.System_RegAccount.response> callback)
    {
        Debug.Log("SendRegAccountOK:" + str);
        SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
        regAccounting = false;

        string[] strs = str.Split('|');
        if (strs != null && strs[0] == "RegAccountByGet")
        {
            if (!string.IsNullOrEmpty(strs[1]))
            {
                SprotoType.System_RegAccount.response response = JsonMapper.ToObject<SprotoType.System_RegAccount.response>(strs[1]);
                if (response != null)
                {
                    if (callback != null)
                        callback(true, response);
                }              
            }
        }
    }

    /**
        * 发送注册账号
        */
    public void SendRegAccount(System.Action<bool, SprotoType.System_RegAccount.response> callback)
    {
        if (regAccounting)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70637), false);
            return;
        }
        regAccounting = true;
        SprotoType.System_RegAccount.request request = new SprotoType.System_RegAccount.request();
        request.cdKey = Role.account;
        request.pcId = Role.pcId;
        request.phone = Role.phone;
        request.passWord = Role.password;

        var parameters = new Dictionary<string, string>();
        parameters.Add("serverNode", "account1");
        parameters.Add("pcId", Role.pcId);
        parameters.Add("cdKey", Role.account);
        parameters.Add("passWord", Role.password);
        parameters.Add("phone", Role.phone);
        parameters.Add("icode", Role.icode);
        if (m_Coroutine != null)//如果当前携程存在，则停止
        {
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.UI, m_Coroutine);
        }
        SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam("connecting please wait...", 2),
            false);

        // regAccounthttpGet gets both the success handler and the caller's callback, so
        // SendRegAccountOK can forward the parsed response to it.
        m_Coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.UI, 
            SingletonTemplate<NetDataManager>.Instance.regAccounthttpGet(
                "RegAccountByGet",//接口
                parameters,
                SendRegAccountOK,//成功回调
                callback,
                httpGetErrorCb//出错回调
                )
            );
    }

    /// <summary>
    /// Success handler for the password change. It expects "ChangePasswordByGet|json" and passes
    /// the parsed response to callback with true. Other replies only close the wait screen and
    /// clear the flag.
    /// </summary>
    void SendChangeAccountOK(string str, System.Action<bool, SprotoType.System_ChangePassword.response> callback)
    {
        Debug.Log("SendChangeAccountOK");
        SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();
        changeAccounting = false;

        string[] strs = str.Split('|');
        if (strs != null && strs[0] == "ChangePasswordByGet")
        {
            if (!string.IsNullOrEmpty(strs[1]))
            {
                SprotoType.System_ChangePassword.response response = JsonMapper.ToObject<SprotoType.System_ChangePassword.response>(strs[1]);
                if (response != null)
                {
                    if (callback != null)
                        callback(true, response);
                }

            }
        }
    }


    /// <summary>
    /// Changes the password through an HTTP GET, sending the current Role.password as the old
    /// password and Role.newPassword as the new one. It shows the same busy tip as registration but
    /// uses its own flag.
    /// </summary>
    public void SendChangeAccount(System.Action<bool, SprotoType.System_ChangePassword.response> callback)
    {

        if (changeAccounting)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70637), false);
            return;
        }
        changeAccounting = true;

        var request = new SprotoType.System_ChangePassword.request();
        request.cdKey = Role.account;
        request.oldPassWord = Role.password;
        request.newPassWord = Role.newPassword;
        request.pcId = Role.pcId;
        request.phone = Role.phone;

        var parameters = new Dictionary<string, string>();
        parameters.Add("serverNode", "account1");
        parameters.Add("pcId", Role.pcId);
        parameters.Add("cdKey", Role.account);
        parameters.Add("oldPassWord", Role.password);
        parameters.Add("phone", Role.phone);
        parameters.Add("newPassWord", Role.newPassword);
        if (m_Coroutine != null)//如果当前携程存在，则停止
        {
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.UI, m_Coroutine);
        }
        SingletonMono<GameUIManager>.Instance.OpenUI<UINetMsgScreen>(new UINetMsgScreenParam("connecting please wait...", 2),
            false);

        m_Coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.UI,
            SingletonTemplate<NetDataManager>.Instance.changeAccounthttpGet(
                "ChangePasswordByGet",//接口
                parameters,
                SendChangeAccountOK,//成功回调
                callback,
                httpGetErrorCb//出错回调
                )
            );
    }
}
