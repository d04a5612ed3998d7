/*
 * Runs one TCP game connection on its own worker thread. Callers queue outgoing bytes with
 * SendMessage. ThreadStart copies that queue under sendMutex and sends each item raw or wrapped in
 * a DES-encrypted GateMessage. It then cuts one length-prefixed frame from the receive buffer and
 * queues it under recvMutex for GetMessage. E_ConnectState drives the loop: ConnectNone idles,
 * failure states trigger ReConnectImpl, and only PacketGame sends and receives.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Threading;
using System;
using Sproto;
public class SocketDriver
{
    //socket的连接状态枚举
    public enum E_ConnectState
    {
        ConnectNone,                //未连接
        ConnectFail,                    //连接失败
        PacketGame,             //连接游戏
        DisconnectGame,             //和游戏断线了
        ReConnectGameFail,          //重连游戏失败了
        ReConnectAutoFail,      //重连失败
    }
    /// <summary>
    /// One queued outgoing item; SPROTOMSG items are wrapped by SprotoBufferSend, and all others go
    /// to TcpSend as they are.
    /// </summary>
    public class SendStruct
    {
        //发送的类型
        public ProtocolTypeEnum type;
        //发送的消息
        public byte[] msg;
        //构造函数
        public SendStruct(byte[] _msg, ProtocolTypeEnum _type = ProtocolTypeEnum.RAWMSG)
        {
            type = _type;
            msg = _msg;
        }
    }

    public delegate void ConnectCallBack(bool result);

    /// <summary>
    /// Key for Crypt.desencode on send and Crypt.desdecode on receive in PacketGame. Nothing in
    /// this class writes it, so it is filled from outside before game traffic.
    /// </summary>
    public byte[] des_key = new byte[8];
    private SprotoRpc.RpcRequest m_ClientRequest;

    public Sproto.SprotoRpc m_ClientSproto;
    byte[] m_recvSocketBuffer;
    /// <summary>
    /// Received bytes waiting to be framed. Whole frames are removed from the front, and the bytes
    /// of a partial frame stay for the next pass.
    /// </summary>
    List<byte> m_socketBuffer = new List<byte>();

    //发送队列
    private List<SendStruct> m_SendList = new List<SendStruct>();

    //接收队列
    private List<byte[]> m_RecvList = new List<byte[]>();

    /// <summary>
    /// Guards m_SendList between SendMessage callers and the worker thread. A Mutex must be
    /// released by the same thread that acquired it.
    /// </summary>
    private Mutex sendMutex = new Mutex();

    private Mutex recvMutex = new Mutex();

    /// <summary>
    /// Setting this true ends ThreadStart after its current pass, as does Common.m_ThreadStopFlag.
    /// </summary>
    public bool m_ExitThread = false;

    private string m_Ip;
    private int m_Port;
    //连接状态
    private E_ConnectState connectState = E_ConnectState.ConnectNone;
    //TCP服务
    private GameScoket m_socket = new GameScoket();

    //protobuf包数据长度
    private const int PACKET_PLACEHOLDER = 2;

    private static Mutex m_SprotoMutex = new Mutex();

    public const int MaxConnectCount = 100;

    public static long s_DisConnectCount = 0;

    /// <summary>
    /// Next session number for session requests; it starts at 0 and rises by one each time
    /// Serializerobject uses it.
    /// </summary>
    private System.Nullable<long> m_SprotoSession = 0;

    static long dataSize = 0;
    static long timeCount = 0;

    //构造函数
    public SocketDriver()
    {
        m_ClientSproto = new SprotoRpc(Protocol.Instance);
        m_ClientRequest = m_ClientSproto.Attach(Protocol.Instance);
        m_recvSocketBuffer = new byte[4096];
    }

    //当前socket是否可用
    public bool isConnected()
    {
        return m_socket.CheckSocketConnected();
    }

    //socket关闭
    public void Close(bool resetSession = true)
    {
        if (this.m_socket != null && m_socket.CheckSocketConnected())
        {
            m_socket.Init(resetSession);
        }
    }

    //连接包
    public E_ConnectState m_ConnectState
    {
        set { connectState = value; }
        get { return connectState; }
    }

    //取得socket,调试用
    public GameScoket GetSocket()
    {
        return m_socket;
    }
    private byte[] ReadBuffer(int len)
    {
        byte[] result = PeekBuffer(len);
        if (result != null)
        {
            m_socketBuffer.RemoveRange(0, len);
        }
        return result;
    }

    private byte[] PeekBuffer(int len)
    {
        try
        {
            if (len > 0 && m_socketBuffer.Count >= len)
            {
                byte[] buffer = new byte[len];
                m_socketBuffer.CopyTo(0, buffer, 0, len);
                return buffer;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message + e.StackTrace);
        }
        return null;
    }

    private void WriteBuffer(byte[] buffer, int size)
    {
        for (int i = 0; i < size; i++)
        {
            m_socketBuffer.Add(buffer[i]);
        }
    }

    //连接前初始化内容
    public void Init(bool resetSession = true)
    {
        // Replaces the receive buffer so partial frames from an earlier connection are dropped,
        // and empties both queues without taking their mutexes. It also sets ConnectNone so
        // ThreadStart pauses until a new state is set.
        m_socket.Init(resetSession);
        m_socketBuffer = new List<byte>();
        m_SendList.Clear();
        m_RecvList.Clear();
        m_ConnectState = E_ConnectState.ConnectNone;
    }

    private void ConnectException()
    {
        // Only a live PacketGame connection moves to DisconnectGame and broadcasts, so repeated
        // failures report once until the state returns to PacketGame.
        if (this.connectState == E_ConnectState.PacketGame)
        {
            this.connectState = E_ConnectState.DisconnectGame;
            //notify to mainthread us disconnectGame
            EventManager.OnNetException.BroadcastMessage(this.connectState, "");
        }
    }

    void CalculateRecvSize(int recvSize)
    {
        // Logs the receive rate once more than 5 seconds have passed; for example, 6000 bytes over
        // 6 seconds logs 1000 per second. On the first call timeCount is 0, so the window spans
        // all Unix time and the logged rate is near zero.
        dataSize += recvSize;

        if (TimeUtil.GetUnixTime() - timeCount > 5)
        {
            long wather = TimeUtil.GetUnixTime() - timeCount;
            long bps = dataSize / wather;
            Debug.Log(string.Format("每一秒收{0}字节数据", bps));
            dataSize = 0;
            timeCount = TimeUtil.GetUnixTime();
        }
    }
    /// <summary>
    /// Appends whatever the socket returns and yields at most one frame per call. A frame is a
    /// 2-byte length header followed by pack_len bytes. In PacketGame the last 4 bytes are dropped
    /// and the rest is DES-decoded; for example, a header of 20 needs 22 buffered bytes and gives
    /// 16 bytes to decode. Otherwise all pack_len bytes are returned raw. Returns null on socket
    /// error or incomplete data.
    /// </summary>
    public byte[] CheckPacketComplte()
    {
        byte[] buffer;
        int recvSize = m_socket.TcpRecv(out buffer);
        if (recvSize > 0)
        {
            // count tracks how many reads arrived since the last complete frame and is reset to 0
            // when a frame is taken.
            count++;
            m_socketBuffer.AddRange(buffer);
        }
        else if (recvSize < 0)
        {
            ConnectException();
            return null;
        }
        if (m_socketBuffer.Count > 0)
        {
            // With exactly one byte buffered the header cannot be read, and the whole buffer is
            // discarded.
            byte[] headbuff = PeekBuffer(PACKET_PLACEHOLDER);
            if (headbuff == null)
            {
                Debug.LogError("读取头部数据有问题，就丢弃整个包数据");
                m_socketBuffer.Clear();
                return null;
            }

            int pack_len = Common.ToUnt16(headbuff);
            if (pack_len < 0)
            {
                Debug.LogError("封包获取长度出错! size: " + pack_len.ToString());
                Debug.LogError("此封包长度是: " + m_socketBuffer.Count.ToString());
                m_socketBuffer.Clear();
                return null;
            }
            //接收到足够的数据
            else if (m_socketBuffer.Count >= pack_len + PACKET_PLACEHOLDER)
            {
                count = 0;
                // The header is consumed only once the whole frame is present, so an incomplete
                // frame leaves the buffer unchanged for the next call.
                ReadBuffer(PACKET_PLACEHOLDER);
                byte[] headbuf;
                if (connectState == E_ConnectState.PacketGame)
                {
                    headbuf = ReadBuffer(pack_len - 4);
                    //取出token这4个字节 不需要
                    ReadBuffer(4);
                }
                else
                {
                    headbuf = ReadBuffer(pack_len);
                }

                if (connectState == E_ConnectState.PacketGame)
                {
                    headbuf = Crypt.desdecode(des_key, headbuf);
                }

                return headbuf;
            }
        }
        return null;
    }

    /// <summary>
    /// Serializes under the static mutex, so one driver at a time across all instances. With
    /// session true the current m_SprotoSession is passed and then incremented, so successive calls
    /// use 0, 1, 2 and so on; with session false the session is null.
    /// </summary>
    public byte[] Serializerobject<T>(Sproto.SprotoTypeBase obj, bool session = false)
    {
        byte[] data;
        try
        {
            m_SprotoMutex.WaitOne();
            data = m_ClientRequest.Invoke<T>(obj, session == false ? null : m_SprotoSession++);
        }
        finally
        {
            m_SprotoMutex.ReleaseMutex();
        }
        return data;
    }

    public int SprotoBufferSend(byte[] network_message)
    {
        // Wraps an already serialized message as the only content entry of a GateMessage,
        // serializes that with a session, DES-encrypts it and returns TcpSend's result. Callers
        // treat 0 or less as a failed send.
        SprotoType.GateMessage.request gateMessage = new SprotoType.GateMessage.request();
        SprotoType.MessageContent messageContent = new SprotoType.MessageContent();
        messageContent.networkMessage = network_message;

        gateMessage.content = new List<SprotoType.MessageContent>();
        gateMessage.content.Add(messageContent);

        byte[] content = Crypt.desencode(this.des_key, this.Serializerobject<Protocol.GateMessage>(gateMessage, true));
        return m_socket.TcpSend(content);
    }

    //连接函数
    public void ConnectAsync(string ip, int port, ConnectCallBack callback)
    {
        // The endpoint is kept only for ToString. The outcome reaches the caller only through
        // baseProtol, which gets this driver, a success flag and the given callback. If baseProtol
        // is unset nothing is reported, and an exception while starting the connection resets the
        // socket without reporting.
        m_Ip = ip;
        m_Port = port;
        try
        {
            m_socket.TcpConnectAsync(ip, port, (sender, e) =>
            {
                if (e.SocketError == System.Net.Sockets.SocketError.TimedOut)
                {
                    this.m_socket.ReSetSocket();
                    if (this.baseProtol != null)
                    {
                        this.baseProtol(this, false, callback);
                    }
                    return;
                }
                Debug.Log("baseProtol:" + e.SocketError.ToString());
                if (this.baseProtol != null)
                {
                    this.baseProtol(this, e.SocketError == System.Net.Sockets.SocketError.Success, callback);
                }
            });
        }
        catch (Exception)
        {
            this.m_socket.ReSetSocket();
        }
    }

    public int count = 0;

    /// <summary>
    /// 检测是否需要重新连接游戏
    /// </summary>
    public System.Action<SocketDriver, bool, ConnectCallBack> baseProtol;//基础协议回调

    //转化成字符串
    public override string ToString()
    {
        return string.Format("obj:{0} ip:{1} port:{2} status:{3}", this.GetHashCode(), m_Ip, m_Port, m_ConnectState);
    }

    //重练操作
    void ReConnectImpl()
    {
        // Called about every 2 seconds from ThreadStart. ReConnectGameFail is folded into
        // DisconnectGame, and in that state a relogin for rid is queued onto the main thread, once
        // per call until the state changes. ConnectFail gets no action here beyond the cap check.
        Debug.Log("ReConnectImpl 重连游戏");
        if (s_DisConnectCount > MaxConnectCount)
        {
            m_ConnectState = E_ConnectState.ReConnectAutoFail;
            EventManager.OnNetException.BroadcastMessage(m_ConnectState, "");
            return;
        }

        if (m_ConnectState == E_ConnectState.ReConnectGameFail)
        {
            m_ConnectState = E_ConnectState.DisconnectGame;
        }

        if (m_ConnectState == E_ConnectState.DisconnectGame)
        {
            Debug.Log("DisconnectGame");
            SingletonTemplate<TaskQueue>.Instance.PushTask(new MainThreadTask(delegate ()
            {
                SingletonTemplate<AccountNetManager>.Instance.SendReRoleLoginGame(rid);
            }));
        }
    }

    public long rid;
    //线程DoSocket循环
    public void ThreadStart()
    {
        while (!Common.m_ThreadStopFlag && !m_ExitThread)
        {
            try
            {
                Thread.Sleep(1);
                if (m_ConnectState == E_ConnectState.ConnectNone)
                    continue;
                //自动重连失败
                if (m_ConnectState == E_ConnectState.ReConnectAutoFail)
                {
                    Singleton<ThreadPoolMgr>.Instance.ExitThreadAndDelSocket(rid);
                    continue;
                }
                else if (m_ConnectState == E_ConnectState.DisconnectGame || m_ConnectState == E_ConnectState.ReConnectGameFail || m_ConnectState == E_ConnectState.ConnectFail)
                {
                    ReConnectImpl();
                    Thread.Sleep(2000);
                    continue;
                }
                else
                {
                    //socket处于未连接状态、
                    if (!m_socket.CheckSocketConnected())
                    {
                        // A socket dropped while in PacketGame becomes DisconnectGame; in other
                        // states the pass is simply skipped.
                        if (m_ConnectState != E_ConnectState.ConnectNone)
                        {
                            ConnectException();
                        }
                        continue;
                    }
                    LockSendList();
                    // The queue is copied and cleared under the mutex so sending happens without
                    // holding it, and SendMessage can keep queueing meanwhile.
                    List<SendStruct> UselesslockSendMsgList = new List<SendStruct>(m_SendList);
                    m_SendList.Clear();
                    UnLockSendList();
                    int sendSize = 0;
                    if (UselesslockSendMsgList.Count > 0)
                    {
                        //取出待发送的消息进行发送
                        foreach (var item in UselesslockSendMsgList)
                        {
                            if (item.type == ProtocolTypeEnum.SPROTOMSG)
                            {
                                sendSize = SprotoBufferSend(item.msg);
                            }
                            else
                            {
                                sendSize = m_socket.TcpSend(item.msg);
                            }

                            // The first failed send stops the batch, and the messages after it in
                            // the copy are dropped, not requeued.
                            if (sendSize <= 0)
                            {
                                ConnectException();
                                UselesslockSendMsgList.Clear();
                                break;
                            }
                        }

                        if (sendSize == 0)
                        {
                            continue;
                        }
                    }

                    // Outside PacketGame both queues are emptied on each pass and nothing is
                    // received, leaving the socket to GetAuthMessage.
                    if (m_ConnectState != E_ConnectState.PacketGame)
                    {
                        m_RecvList.Clear();
                        m_SendList.Clear();
                        continue;
                    }
                    //接收消息

                    byte[] recvbuff = CheckPacketComplte();
                    if (recvbuff != null && recvbuff.Length > 0)
                    {
                        LockRecvList();
                        m_RecvList.Add(recvbuff);
                        UnLockRecvList();
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception in a pass discards all buffered received bytes, including complete
                // frames not yet read.
                m_socketBuffer.Clear();
            }
        }
    }

    //取出消息
    public byte[] GetMessage()
    {
        // Waits at most 1 ms for the lock, so it returns null both when the lock is busy and when
        // the queue is empty. Messages come out in arrival order.
        if (!TryLockRecvList())
        {
            return null;
        }
        byte[] msg = null;
        if (m_RecvList.Count > 0)
        {
            msg = m_RecvList[0];
            m_RecvList.RemoveAt(0);
        }
        UnLockRecvList();
        return msg;
    }

    //发送消息
    public void SendMessage(byte[] msg, ProtocolTypeEnum type = ProtocolTypeEnum.RAWMSG, bool send = false)
    {
        // Messages are dropped silently while disconnected or before connecting; other failure
        // states still queue them.
        if (m_ConnectState == E_ConnectState.DisconnectGame || m_ConnectState == E_ConnectState.ConnectNone)
        {
            return;
        }

        //当前方法子线程调用 这里逻辑不应该被调用走着吧
        if (send)
        {
            // With send true the message goes out at once on the calling thread, bypassing the
            // queue; a failed send reports the disconnection and the message is lost.
            if (type == ProtocolTypeEnum.RAWMSG)
            {
                //发送消息
                if (m_socket.TcpSend(msg, false) <= 0)
                {
                    ConnectException();
                    return;
                }
            }
            else if (type == ProtocolTypeEnum.SPROTOMSG)
            {
                if (SprotoBufferSend(msg) <= 0)
                {
                    ConnectException();
                    return;
                }
            }
            return;
        }
        LockSendList();
        //放入发送队列
        m_SendList.Add(new SendStruct(msg, type));
        UnLockSendList();
    }

    //尝试取认证消息,注:必须连接成功,认证消息只允许收不允许发
    public object GetAuthMessage(long timeOut = 0)
    {
        // Polls CheckPacketComplte on the calling thread until a frame arrives. timeOut is in
        // Timer.GetUnixTime units, and 0 means no limit. An exception ends the wait and returns
        // null.
        long wather = Timer.GetUnixTime();//当前时间
        object obj = null;
        try
        {
            while (true)
            {
                Thread.Sleep(1);
                obj = CheckPacketComplte();
                if (obj != null)
                {
                    return obj;
                }
                if (timeOut > 0 && (timeOut + wather) <= Timer.GetUnixTime())
                {
                    break;
                }
            }
        }
        catch (Exception)
        {
        }
        return obj;
    }

    //顺便解析出数据包
    public SprotoTypeBase SprotoRpcResponse(byte[] obj)
    {
        // Dispatches twice. The outer GateMessage comes first, and only its first content entry is
        // used; an error in it is returned as is. Otherwise the inner networkMessage is
        // dispatched, and its response is preferred over its request.
        if (obj == null) return null;
        SprotoRpc.RpcInfo gateInfo = m_ClientSproto.Dispatch(obj);
        List<SprotoType.MessageContent> contents = null;
        if (gateInfo.requestObj != null)
        {
            contents = ((SprotoType.GateMessage.request)gateInfo.requestObj).content;
        }
        else if (gateInfo.responseObj != null)
        {
            contents = ((SprotoType.GateMessage.response)gateInfo.responseObj).content;
        }
        SprotoType.MessageContent messageContent = contents[0];
        if (messageContent.error != null)
        {
            return messageContent.error;
        }
        else
        {
            SprotoRpc.RpcInfo info = m_ClientSproto.Dispatch(messageContent.networkMessage);
            if (info.responseObj != null)
            {
                return info.responseObj;
            }
            else if (info.requestObj != null)
            {
                return info.requestObj;
            }
        }
        return null;
    }

    /// <summary>
    /// These wrap Mutex waits. A Mutex is owned by a thread, so a successful TryLockRecvList must
    /// be followed by UnLockRecvList on that same thread.
    /// </summary>
    private void LockSendList()
    {
        sendMutex.WaitOne();
    }

    private void UnLockSendList()
    {
        sendMutex.ReleaseMutex();
    }

    public bool TryLockSendList()
    {
        return sendMutex.WaitOne(1);
    }
    private void LockRecvList()
    {
        recvMutex.WaitOne();
    }

    public void UnLockRecvList()
    {
        recvMutex.ReleaseMutex();
    }

    public bool TryLockRecvList()
    {
        return recvMutex.WaitOne(1);
    }
}
