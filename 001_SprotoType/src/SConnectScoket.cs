/*
 * A client that resolves a host, opens one TCP connection, optionally runs a Diffie-Hellman
 * exchange over newline-terminated lines to get a DES key, sends one message, polls for one reply
 * and then closes the socket. Outgoing sproto requests are wrapped in a GateMessage, optionally
 * DES-encoded, and framed with a 2-byte big-endian length by TcpSend. Incoming bytes build up in
 * m_socketBuffer through CheckPacketComplte until a whole length-prefixed packet is present, and
 * SprotoRpcResponse then unwraps it in two stages. The connect methods share m_socket, des_key,
 * the buffer and the canTimes poll counter, and ShutdownConnect resets them. The key exchange must
 * finish before any encoded send or decode, because des_key is set only there.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Sproto;
using UnityEngine;
using System.IO;

public class SConnectScoket
{

    /// <summary>
    /// DES key used by every encoded send and decode. GetDesKey replaces it with the Diffie-Hellman
    /// shared secret.
    /// </summary>
    public byte[] des_key = new byte[8];
    private Socket m_socket;
    /// <summary>
    /// Frame counter, raised on every connected TcpSend call. From the second call on, its value
    /// can be appended to the frame.
    /// </summary>
    private int m_sessionId;
    /// <summary>
    /// Size in bytes of the length prefix that CheckPacketComplte expects at the front of each
    /// incoming packet.
    /// </summary>
    private const int PACKET_PLACEHOLDER = 2;


    /// <summary>
    /// Request serializer from Attach. Serializerobject uses it to turn sproto objects into bytes.
    /// </summary>
    private SprotoRpc.RpcRequest m_ClientRequest;
    public SprotoRpc m_ClientSproto = new SprotoRpc(Protocol.Instance);
    /// <summary>
    /// Session number handed to sproto when a request is serialized with a session. It starts at 0
    /// and is post-incremented under the mutex, so each such request gets the next value.
    /// </summary>
    private long? m_SprotoSession = 0;
    /// <summary>
    /// Received bytes not yet used up by CheckPacketComplte. It is cleared on shutdown and when a
    /// length header can't be read.
    /// </summary>
    private List<byte> m_socketBuffer = new List<byte>();
    /// <summary>
    /// Static, so one lock is shared by every instance. It guards serialization and the
    /// m_SprotoSession increment.
    /// </summary>
    private static Mutex m_SprotoMutex = new Mutex();
    string ip = "127.0.0.27";
    int port = 9999;
    private bool isNeedEncryp;
    /// <summary>
    /// Counts polls in the reply loops. Each poll sleeps 100 ms, so the limit of 10000 comes to
    /// about 1000 seconds. Only ShutdownConnect resets it, so the count carries over between loops
    /// on the same connection.
    /// </summary>
    private int canTimes = 0;
    /// <summary>
    /// The host comes from NetDataManager.GetConnectIp(true), and port and encryption come from the
    /// arguments. Attach binds the request serializer to the same Protocol.Instance used by the
    /// dispatcher.
    /// </summary>
    public SConnectScoket(string _ip= "127.0.0.27", int _port= 9999, bool needEncryp=true)
    {
        ip = SingletonTemplate<NetDataManager>.Instance.GetConnectIp(true);
        port = _port;
        isNeedEncryp = needEncryp;
        m_ClientRequest = m_ClientSproto.Attach(Protocol.Instance);
    }

    /// <summary>
    /// 获取密钥
    /// </summary>
    public void GetDesKey()
    {
        // The 64-byte buffer bounds the server's key line. TcpRecvLine returns the index of the
        // newline, which equals the number of bytes before it.
        byte[] buffer = new byte[64];
        int len = TcpRecvLine(buffer);
        if (len <= 0)
        {
            return;
        }
        // The line is read as text and trailing NUL padding is trimmed. The newline that remains
        // is whitespace, which Base64 decoding skips, so this yields the server's public value.
        byte[] serverkey = System.Convert.FromBase64String(System.Text.Encoding.Default.GetString(buffer).Trim('\0'));
        //DH密钥交换
        byte[] key = Crypt.randomkey();
        byte[] clientkey = Crypt.dhexchange(key);
        // The public value is sent as Base64 text because the handshake moves newline-terminated
        // lines.
        clientkey = System.Text.Encoding.Default.GetBytes(System.Convert.ToBase64String(clientkey));
        var res = TcpSendLine(clientkey);
        // TcpSendLine reports the payload length without the newline, so a full send matches
        // clientkey.Length. A short send returns before the secret is computed, and des_key keeps
        // its earlier value.
        if (res != clientkey.Length)
            return;
        //密钥计算

        des_key = Crypt.dhsecret(serverkey, key);
    }

    /// <summary>
    /// 收到 \n 代表一行数据
    /// </summary>
    /// <param name="buffer"></param>
    /// <returns></returns>
    public int TcpRecvLine(byte[] buffer)
    {
        // Receives into buffer until byte 10, the newline, arrives, and returns its index. It
        // returns 0 when not connected, when the peer closes, when the buffer fills (Receive is
        // then asked for 0 bytes) and on any exception. Example: chunks "ab" then "c\n" make
        // length 2, and the second scan starts at index 2 and returns 3.
        try
        {
            if (buffer != null && CheckSocketConnected())
            {
                int len = 0;
                int length = 0;
                while (true)
                {
                    len = m_socket.Receive(buffer, length, buffer.Length - length, 0);
                    if (len > 0)
                    {
                        // Only the bytes from the latest Receive are scanned; earlier ones were
                        // already checked.
                        for (int i = length; i < length + len; i++)
                        {
                            if (buffer[i] == 10)
                            {
                                // A newline at index 0 returns 0, which GetDesKey treats the same
                                // as failure.
                                return i;
                            }
                        }
                        length += len;
                    }
                    else if (len == 0)
                    {
                        return 0;
                    }
                    //中止当前线程指定的毫秒数。
                    System.Threading.Thread.Sleep(1);
                }
            }
            return 0;
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.Log(ex.Message);
            return 0;
        }
    }

    /// <summary>
    /// Appends one newline byte and sends the result. It subtracts that byte, so a full send
    /// returns buffer.Length. It returns 0 when there is no buffer or no connection.
    /// </summary>
    public int TcpSendLine(byte[] buffer)
    {
        if (buffer != null && CheckSocketConnected())
        {
            var data = new byte[buffer.Length + 1];
            buffer.CopyTo(data, 0);
            data[buffer.Length] = 10;
            return m_socket.Send(data, data.Length, 0) - 1;
        }
        return 0;
    }


    /// <summary>
    /// sproto协议发送
    /// </summary>
    /// <param name="network_message"></param>
    /// <param name="isEncryp"></param>
    /// <returns></returns>
    public int SprotoBufferSend(byte[] network_message,bool isEncryp)
    {
        // Wraps the already serialized message as the only MessageContent of a GateMessage
        // request. That request is serialized with its own session, so one call through
        // ConnectSucessHandle uses two session numbers: with m_SprotoSession at 0, the inner
        // request gets 0 and the wrapper gets 1.
        var request = new SprotoType.GateMessage.request();
        SprotoType.MessageContent msg = new SprotoType.MessageContent();
        msg.networkMessage = network_message;
        request.content = new List<SprotoType.MessageContent>();
        request.content.Add(msg);
        byte[] buffer = null;
        // When encoding, the whole serialized wrapper is DES-encoded before framing, so the length
        // prefix counts the encoded bytes.
        if (isEncryp)
        {
             buffer = Crypt.desencode(des_key, Serializerobject<Protocol.GateMessage>(request,true));
        }
        else
        {
             buffer = Serializerobject<Protocol.GateMessage>(request, true);
        }
        return TcpSend(buffer,true);
    }

    /// <summary>
    /// Serializes obj as the sproto type T. When session is true, it passes the current
    /// m_SprotoSession and then increments it; otherwise it passes null.
    /// </summary>
    public byte[] Serializerobject<T>(SprotoTypeBase obj, bool session = false)
    {
        try
        {
            // Both Invoke and the increment happen under the mutex, and finally releases it even
            // if Invoke throws.
            m_SprotoMutex.WaitOne();
            return m_ClientRequest.Invoke<T>(obj, session ? (long?)m_SprotoSession++ : null);
        }
        finally
        {
            m_SprotoMutex.ReleaseMutex();
        }
    }

    /// <summary>
    /// 实际通讯层发送方法，将字节流信息发送到socketserver端
    /// </summary>
    /// <param name="buffer"></param>
    public int TcpSend(byte[] buffer, bool isSession = true)
    {
        // Frames buffer as a 2-byte network-order length plus payload. Example: a 10-byte payload
        // gets prefix 00 0A. From the second call with isSession set, m_sessionId is added after
        // the payload as 4 bytes in host order, and the prefix is rewritten to 14 (00 0E). It
        // returns bytes sent, or 0 when not connected or when Send throws.
        int index;
        if (buffer != null && CheckSocketConnected())
        {
            byte[] header = new byte[2];

            int size = buffer.Length;
            MemoryStream stream = new MemoryStream();
            header = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)size));
            stream.Write(header, 0, header.Length);
            stream.Write(buffer, 0, buffer.Length);
            // The counter goes up even when isSession is false. A handshake-free first send still
            // uses id 1, so later calls qualify for the suffix.
            index = ++m_sessionId;

            if (index > 1 & isSession)
            {
                // The session id is written after the payload, so the receiver sees it as the last
                // 4 bytes counted by the length.
                header = System.BitConverter.GetBytes(m_sessionId);
                stream.Write(header, 0, header.Length);
                // Rewinds to offset 0. Writing the new 2-byte prefix overwrites only the old
                // prefix and leaves the payload and suffix in place.
                stream.Seek(0, SeekOrigin.Begin);

                header = new byte[4];
                header = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)(size + 4)));
                stream.Write(header, 0, header.Length);
            }

            try
            {
                // One-second send timeout. A timeout or any other send exception makes the result
                // 0.
                m_socket.SendTimeout = 1000;//设置发送超时时间
                // The return counts header and suffix bytes too, so callers can rely only on it
                // being greater than 0.
                index = m_socket.Send(stream.ToArray(), (int)stream.Length, SocketFlags.None);
            }
            catch (Exception)
            {
                index = 0;
            }
        }
        else
        {
            return 0;
        }


        return index;
    }

    /// <summary>
    /// Socket.Connected reflects the outcome of the last operation and does not probe the peer.
    /// </summary>
    public bool CheckSocketConnected()
    {

        return m_socket != null && m_socket.Connected;
    }
    /// <summary>
    /// 链接登陆服务器并监听服务器返回的消息
    /// </summary>
    public void Connect(Action<SConnectScoket, bool> protocolHandler)
    {

        // Only checks that a connection can be made. For each resolved address it starts a
        // connect, reports success or failure to protocolHandler and closes the socket, and it
        // sends no data. A pending connect stops the loop and leaves reporting to the Completed
        // handler. A synchronous failure closes that socket and tries the next address.
        Dns.BeginGetHostAddresses(ip, (result) =>
        {
            try
            {
                var ipaddress = Dns.EndGetHostAddresses(result);
                if (ipaddress == null)
                    return;
                foreach (var address in ipaddress)
                {
                    var endpoint = new IPEndPoint(address, port);
                    m_socket = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    if (m_socket == null)
                        break;
                    var connectAsyncObj = new SocketAsyncEventArgs();
                    connectAsyncObj.RemoteEndPoint = endpoint;
                    connectAsyncObj.Completed += (send, args) =>
                    {
                        protocolHandler?.Invoke(this, args.SocketError == SocketError.Success);
                        ShutdownConnect();
                    };
                    // ConnectAsync returns true while the connect is pending, and Completed fires
                    // later. It returns false when the connect finished at once; Completed does
                    // not fire then, so the result is checked inline below.
                    var completedAsync = m_socket.ConnectAsync(connectAsyncObj);
                    if (completedAsync)
                        break;
                    if (connectAsyncObj.SocketError == SocketError.Success)
                    {
                        protocolHandler?.Invoke(this, true);
                        ShutdownConnect();
                        break;
                    }
                    ShutdownConnect();
                }
            }
            catch (Exception)
            {

                // On an exception the handler gets a null instance along with false.
                protocolHandler?.Invoke(null, false);
                ShutdownConnect();
            }


        }, null);

    }


    /// <summary>
    /// 二阶段连接，连线-返回-shutdown的流程
    /// </summary>
    /// <param name="sendMsg"></param>
    /// <param name="callback"></param>
    public void Connect(string sendMsg, Action<bool, string> callback)
    {

        // After connecting it optionally runs the key exchange and sends sendMsg as
        // Default-encoded text without a session suffix. It then polls every 100 ms for one packet
        // and decodes it back to text. callback gets (true, text), or (false, null) on connect
        // failure, exception or 10000 empty polls.
        Dns.BeginGetHostAddresses(ip, (result) =>
        {
            try
            {
                var ipaddress = Dns.EndGetHostAddresses(result);
                if (ipaddress == null)
                    return;
                foreach (var address in ipaddress)
                {
                    var endpoint = new IPEndPoint(address, port);
                    m_socket = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    if (m_socket == null)
                        break;
                    var connectAsyncObj = new SocketAsyncEventArgs();
                    connectAsyncObj.RemoteEndPoint = endpoint;
                    // Kept as a named delegate so the same steps serve both the Completed event
                    // and the synchronous path below.
                    EventHandler<SocketAsyncEventArgs> onConnected = (send, args) =>
                    {
                        if (args.SocketError == SocketError.Success)
                        {
                            int len = 0;
                            if (isNeedEncryp)
                            {
                                //握手
                                GetDesKey();
                            }
                            if (isNeedEncryp)
                            {
                                //同时发送链接并且返回校验码
                                len = TcpSend(Crypt.desencode(this.des_key, System.Text.Encoding.Default.GetBytes(sendMsg)),false);
                            }
                            else
                            {
                                len = TcpSend(System.Text.Encoding.Default.GetBytes(sendMsg), false);
                            }
                            string returnMsg = null;
                            while (returnMsg == null)
                            {
                                // Returns null until a whole packet is buffered, and DES-decodes
                                // it with des_key when encryption is on.
                                byte[] returnBuffer = CheckPacketComplte(isNeedEncryp);
                                if (returnBuffer != null)
                                {
                                    returnMsg = System.Text.Encoding.Default.GetString(returnBuffer);
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(100);
                                    // Counted only for empty polls. The shared counter is reset
                                    // when ShutdownConnect runs at the end.
                                    canTimes++;
                                    if (canTimes >= 10000)
                                        break;
                                }
                            }
                            callback?.Invoke(returnMsg != null, returnMsg);
                        }
                        else
                        {
                            callback?.Invoke(false, null);
                        }
                        ShutdownConnect();
                    };
                    connectAsyncObj.Completed += onConnected;
                    var completedAsync = m_socket.ConnectAsync(connectAsyncObj);
                    if (completedAsync)
                        break;
                    if (connectAsyncObj.SocketError == SocketError.Success)
                    {
                        onConnected(m_socket, connectAsyncObj);
                        break;
                    }
                    ShutdownConnect();
                }
            }
            catch (Exception)
            {
                callback?.Invoke(false, null);
                ShutdownConnect();
            }
        }, null);

    }

    /// <summary>
    /// Runs on an established connection: an optional handshake, one sessioned request wrapped in a
    /// GateMessage, then polling until SprotoRpcResponse yields an object. There are four outcomes:
    /// a failed send or a timeout gives callback(false) and errorEvent(null); an ErrorMessage gives
    /// callback(false) and errorEvent with it; otherwise the object is passed as T2 and errorEvent
    /// gets null. The as-cast gives null when the reply is another type.
    /// </summary>
    private void ConnectSucessHandle<T1, T2>(SprotoTypeBase obj, Action<bool, T2> callback, Action<SprotoType.ErrorMessage> errorEvent) where T2 : SprotoTypeBase
    {
        if (isNeedEncryp)
        {
            //握手
            GetDesKey();
        }
        byte[] bin = Serializerobject<T1>(obj, true);
        var len = SprotoBufferSend(bin, isNeedEncryp);
        if (len > 0)
        {
            UnityEngine.Debug.Log("SprotoBufferSend");
            SprotoTypeBase packObj = null;
            bool isTimeOut = false;
            while (packObj == null)
            {
                var returnBuffer = CheckPacketComplte(isNeedEncryp);
                // A null buffer gives a null object, so the loop keeps polling until a packet
                // arrives.
                packObj = SprotoRpcResponse(returnBuffer);

                // The sleep also runs after a successful poll, so each reply costs at least 100
                // ms.
                System.Threading.Thread.Sleep(100);
                //链接超时
                if (packObj == null)
                {
                    // Only polls that returned nothing count toward the limit here.
                    canTimes++;
                    if (canTimes >= 10000)
                    {
                        isTimeOut = true;
                        break;
                    }
                }
            }

            if (isTimeOut)
            {

                callback?.Invoke(false, null);
                errorEvent?.Invoke(null);
            }
            else if (packObj is SprotoType.ErrorMessage)
            {
                callback?.Invoke(false, null);
                errorEvent?.Invoke(packObj as SprotoType.ErrorMessage);
            }
            else
            {
                UnityEngine.Debug.Log("成功 ConnectSucessHandle");
                callback?.Invoke(true, packObj as T2);
                errorEvent?.Invoke(null);
            }
        }
        else
        {
            callback?.Invoke(false, null);
            errorEvent?.Invoke(null);
        }
    }


    /// <summary>
    /// Same flow as the generic Connect, but the request and reply are handled by
    /// ConnectSucessHandle. It runs inside the connect completion or inline on a synchronous
    /// connect, and blocks that thread while polling. The socket is closed after it returns.
    /// </summary>
    public void NewConnect<T1, T2>(SprotoTypeBase obj, Action<bool, T2> callback, Action<SprotoType.ErrorMessage> errorEvent) where T2 : SprotoTypeBase
    {
        Dns.BeginGetHostAddresses(ip, (result) =>
        {
            try
            {
                var ipaddress = Dns.EndGetHostAddresses(result);
                if (ipaddress == null)
                    return;
                foreach (var address in ipaddress)
                {
                    var endpoint = new IPEndPoint(address, port);
                    m_socket = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    if (m_socket == null)
                        break;
                    // Socket timeouts of 500 ms. TcpSend later sets SendTimeout to 1000 before
                    // each send.
                    m_socket.ReceiveTimeout = 500;//设置发送超时时间
                    m_socket.SendTimeout = 500;//设置发送超时时间
                    var connectAsyncObj = new SocketAsyncEventArgs();
                    connectAsyncObj.RemoteEndPoint = endpoint;
                    connectAsyncObj.Completed += (send, args) =>
                    {
                        // This error code is the case logged as a connection timeout. It reports
                        // failure to both callbacks, closes the socket and ends the handler.
                        if ((int)args.SocketError == 10060)
                        {
                            UnityEngine.Debug.Log("连接超时");
                            callback?.Invoke(false, null);
                            errorEvent?.Invoke(null);
                            ShutdownConnect();

                            return;
                        }
                        if (args.SocketError == SocketError.Success)
                        {
                            UnityEngine.Debug.Log("Success 2");
                            ConnectSucessHandle<T1, T2>(obj, callback, errorEvent);


                            ShutdownConnect();
                        }
                        else
                        {
                            callback?.Invoke(false, null);
                            errorEvent?.Invoke(null);
                            ShutdownConnect();
                        }
                    };
                    var completedAsync = m_socket.ConnectAsync(connectAsyncObj);
                    // A pending connect ends the address loop. The Completed handler then reports
                    // the result.
                    if (completedAsync)
                    {
                        UnityEngine.Debug.Log("SOCKET 连接。。。");
                        break;

                    }
                    else
                    {
                        if (connectAsyncObj.SocketError == SocketError.Success)
                        {
                            UnityEngine.Debug.Log("Success 1");
                            ConnectSucessHandle<T1, T2>(obj, callback, errorEvent);

                            ShutdownConnect();
                            break;

                        }
                        else
                        {
                            // Only this code is reported inline. Other synchronous failures move
                            // on to the next address.
                            if ((int)connectAsyncObj.SocketError == 10060)
                            {
                                UnityEngine.Debug.Log("连接超时1");
                                callback?.Invoke(false, null);
                                errorEvent?.Invoke(null);
                                ShutdownConnect();
                                break;
                            }
                        }



                    }
                }
            }
            catch (Exception)
            {
                callback?.Invoke(false, null);
                errorEvent?.Invoke(null);
                ShutdownConnect();
            }


        }, null);

    }




    /// <summary>
    /// 二阶段连接，连线-返回-shutdown的流程
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="callback"></param>
    /// <param name="errorEvent"></param>
    public void Connect<T1,T2>(SprotoTypeBase obj, Action<bool, T2> callback, Action<SprotoType.ErrorMessage> errorEvent) where T2 : SprotoTypeBase
    {

        // Does the same exchange as NewConnect with the steps written inline. In the Completed
        // handler, success calls only callback; an ErrorMessage or a timeout also calls
        // errorEvent. Every poll, including one that returned an object, counts toward the 10000
        // limit.
        Dns.BeginGetHostAddresses(ip, (result) =>
        {
            try
            {
                var ipaddress = Dns.EndGetHostAddresses(result);
                if (ipaddress == null)
                    return;
                foreach (var address in ipaddress)
                {
                    var endpoint = new IPEndPoint(address, port);
                    m_socket = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    if (m_socket == null)
                        break;
                    m_socket.ReceiveTimeout = 500;//设置发送超时时间
                    m_socket.SendTimeout = 500;//设置发送超时时间
                    var connectAsyncObj = new SocketAsyncEventArgs();
                    connectAsyncObj.RemoteEndPoint = endpoint;
                    connectAsyncObj.Completed += (send, args) =>
                    {
                        if ((int)args.SocketError == 10060)
                        {
                            UnityEngine.Debug.Log("连接超时");
                            callback?.Invoke(false, null);
                            ShutdownConnect();
                        }
                        if (args.SocketError == SocketError.Success)
                        {
                            UnityEngine.Debug.Log("args.SocketError == SocketError.Success");
                            if (isNeedEncryp)
                            {
                                //握手
                                GetDesKey();
                            }
                            byte[] bin = Serializerobject<T1>(obj, true);
                            var len = SprotoBufferSend(bin, isNeedEncryp);
                            if (len > 0)
                            {
                                UnityEngine.Debug.Log("SprotoBufferSend");
                                SprotoTypeBase packObj = null;
                                bool isTimeOut = false;
                                while (packObj == null)
                                {
                                    var returnBuffer = CheckPacketComplte(isNeedEncryp);
                                    packObj = SprotoRpcResponse(returnBuffer);

                                    System.Threading.Thread.Sleep(100);
                                    //链接超时
                                    canTimes++;
                                    if (canTimes >= 10000)
                                    {
                                        isTimeOut = true;
                                        break;
                                    }
                                }

                                if (isTimeOut)
                                {

                                    callback?.Invoke(false, null);
                                    errorEvent?.Invoke(null);
                                    ShutdownConnect();
                                }
                                else if (packObj is SprotoType.ErrorMessage)
                                {
                                    callback?.Invoke(false, null);
                                    errorEvent?.Invoke(packObj as SprotoType.ErrorMessage);
                                }
                                else
                                {
                                    callback?.Invoke(true, packObj as T2);
                                }
                            }
                        }
                        else
                        {
                            UnityEngine.Debug.Log("hhhhhh");
                            callback?.Invoke(false, null);
                        }
                        ShutdownConnect();
                    };
                    var completedAsync = m_socket.ConnectAsync(connectAsyncObj);
                    if (completedAsync)
                    {
                        UnityEngine.Debug.Log("SOCKET 连接。。。");
                        break;

                    }
                    // Synchronous connect: the same request and reply steps run inline on the DNS
                    // callback thread.
                    if (connectAsyncObj.SocketError == SocketError.Success)
                    {
                        UnityEngine.Debug.Log("args.SocketError == SocketError.Success");
                        if (isNeedEncryp)
                        {
                            //握手
                            GetDesKey();
                        }
                        byte[] bin = Serializerobject<T1>(obj, true);
                        var len = SprotoBufferSend(bin, isNeedEncryp);
                        if (len > 0)
                        {
                            SprotoTypeBase packObj = null;
                            bool isTimeOut = false;
                            while (packObj == null)
                            {
                                UnityEngine.Debug.Log("gggggg");
                                var returnBuffer = CheckPacketComplte(isNeedEncryp);
                                packObj = SprotoRpcResponse(returnBuffer);

                                System.Threading.Thread.Sleep(100);
                                //链接超时
                                canTimes++;
                                if (canTimes >= 10000)
                                {
                                    isTimeOut = true;
                                    break;
                                }
                            }

                            // After a timeout, packObj is null, so only the final timeout branch
                            // reports. An ErrorMessage reply is checked before the success branch.
                            if (packObj is SprotoType.ErrorMessage)
                            {
                                callback?.Invoke(false, null);
                                errorEvent?.Invoke(packObj as SprotoType.ErrorMessage);
                            }
                            else if (!isTimeOut)
                            {
                                UnityEngine.Debug.Log("mmmmmmmmmmmmm");
                                callback?.Invoke(true, packObj as T2);
                            }
                            if (isTimeOut)
                            {
                                callback?.Invoke(false, null);
                                errorEvent?.Invoke(null);
                            }
                        }
                    }
                    // Closes the socket after each synchronous attempt before the loop moves to
                    // the next address.
                    ShutdownConnect();
                }
            }
            catch (Exception)
            {
                callback?.Invoke(false, null);
                ShutdownConnect();
            }
        }, null);

    }

    /// <summary>
    /// 关闭链接
    /// </summary>
    public void ShutdownConnect()
    {
        // Resets canTimes first, so the next poll loop starts from zero. It disconnects only when
        // the socket is still connected, then closes and disposes it, clears buffered bytes and
        // nulls the field so CheckSocketConnected returns false. A repeated call finds m_socket
        // null and only zeroes the counter.
        UnityEngine.Debug.Log("ShutdownConnect");
        canTimes = 0;
        if (m_socket != null)
        {
            if (m_socket.Connected)
                m_socket.Disconnect(false);
            m_socket.Close();
            m_socket.Dispose();
            m_socketBuffer.Clear();
            m_socket = null;
        }
    }

    /// <summary>
    /// 读取指定长度的buffer
    /// </summary>
    /// <param name="len"></param>
    /// <returns></returns>
    byte[] ReadBuffer(int len)
    {
        // Removes bytes only when PeekBuffer found enough of them, so a short buffer is left whole
        // for later polls.
        byte[] buffer = PeekBuffer(len);
        if (buffer != null)
        {
            m_socketBuffer.RemoveRange(0, len);
        }
        return buffer;
    }

    /// <summary>
    /// 获取指定长度的数据，不从缓冲中移除数据
    /// </summary>
    /// <param name="len"></param>
    /// <returns></returns>
    byte[] PeekBuffer(int len)
    {
        // Returns a copy of the first len bytes without removing them. It returns null when len is
        // not positive, when fewer than len bytes are buffered, or on an exception.
        try
        {
            if (len > 0 && m_socketBuffer.Count >= len)
            {
                byte[] buffer = new byte[len];
                m_socketBuffer.CopyTo(0, buffer, 0, len);
                return buffer;
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e.Message + e.StackTrace);
        }
        return null;
    }

    /// <summary>
    /// 将socket中的数据拷贝到tcp缓冲区
    /// </summary>
    /// <returns></returns>
    public int TcpRecv(out byte[] buf)
    {
        // Reads only what Available reports, so it returns at once. It returns 0 when nothing has
        // arrived and -1 on a receive exception.
        var Length = 0;
        var availableLen = m_socket.Available;
        buf = new byte[availableLen];
        try
        {
            if (availableLen > 0)
            {
                Length = m_socket.Receive(buf, SocketFlags.None);
            }
            return Length;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e.Message + e.StackTrace);
            return -1;
        }
    }

    /// <summary>
    /// 返回一个完整的协议包
    /// </summary>
    /// <returns></returns>
    public byte[] CheckPacketComplte(bool isEncryp=true)
    {
        // Adds newly received bytes to the buffer and returns at most one whole packet per call,
        // stripped of its 2-byte prefix. Example: a prefix of 14 with 16 bytes buffered returns 14
        // bytes. With only 10 bytes buffered it returns null and keeps them for the next poll. Any
        // bytes past the packet stay buffered.
        byte[] buff;
        var availableLen = TcpRecv(out buff);
        if (availableLen > 0)
        {
            m_socketBuffer.AddRange(buff);
        }
        else if (availableLen < 0)
        {
            // A receive error leaves the buffer as is and reports nothing for this poll.
            return null;
        }
        if (m_socketBuffer.Count > 0)
        {
            byte[] length_buffer = PeekBuffer(PACKET_PLACEHOLDER);
            // With only one byte buffered the prefix can't be peeked, so the whole buffer is
            // discarded, as the log says.
            if (length_buffer == null)
            {
                UnityEngine.Debug.LogError("读取头部数据有问题，就丢弃整个包数据");
                m_socketBuffer.Clear();
                return null;
            }
            int totalLen = Common.ToUnt16(length_buffer);
            // A negative length from Common.ToUnt16 also discards everything buffered.
            if (totalLen < 0)
            {
                m_socketBuffer.Clear();
                return null;
            }
            if (m_socketBuffer.Count >= totalLen + PACKET_PLACEHOLDER)
            {
                ReadBuffer(PACKET_PLACEHOLDER);
                byte[] packet_buffer = ReadBuffer(totalLen);
                if (isEncryp)
                {
                    // Decoding runs after the prefix is removed, so the length covers the encoded
                    // bytes.
                    packet_buffer = Crypt.desdecode(des_key, packet_buffer);
                }
                return packet_buffer;
            }
        }
        return null;
    }

    /// <summary>
    /// Sproto 通讯数据回滚的处理，在该方法中处理来之服务器的socket消息，这里处理的是Rpc消息
    /// 流程清晰为当连接服务器成功后，用下载得到的sproto协议文件解析发送过去的序列化消息，
    /// 收到服务器端回发的socket消息后，用下载得到的sproto协议文件解析反序列化消息。
    /// </summary>
    public SprotoTypeBase SprotoRpcResponse(byte[] obj)
    {
        // Unwraps a reply in two dispatches. The outer GateMessage may arrive as a request or a
        // response, and only its first content entry is used. An error on that entry is returned
        // as-is; otherwise its networkMessage is dispatched again and its response or request
        // object is returned. Null input returns null, so polling loops simply try again.
        if (obj == null)
        {
            return null;
        }

        var response = m_ClientSproto.Dispatch(obj);
        List<SprotoType.MessageContent> content = null;
        if (response.requestObj != null)
        {
            content = (response.requestObj as SprotoType.GateMessage.request).content;
        }
        else if (response.responseObj != null)
        {
            content = (response.responseObj as SprotoType.GateMessage.response).content;
        }

        // Only the first entry counts; any other entries in the GateMessage are ignored.
        var reqObj = content[0];
        if (reqObj.error != null)
        {
            return reqObj.error;
        }
        var clientResponse = m_ClientSproto.Dispatch(reqObj.networkMessage);
        if (clientResponse.responseObj != null)
        {
            return clientResponse.responseObj;
        }
        else if (clientResponse.requestObj != null)
        {
            return clientResponse.requestObj;
        }

        return null;
    }




}
