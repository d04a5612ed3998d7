/*
 * Wraps one TCP socket for a client: it resolves a host name, connects either synchronously or
 * asynchronously, then sends length-prefixed frames or newline-terminated lines and reads whatever
 * bytes are waiting. The connect methods set the m_socket field, ReSetSocket clears it, and every
 * send and receive method works through it, so a connect must succeed first. A session counter,
 * m_sessionId, rises with every TcpSend call, and Init can zero it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
public class GameScoket
{
    private Socket m_socket = null;
    private int m_sessionId;
    private int socketTimes;
    /// <summary>
    /// Closes and clears the socket only when it is connected; a socket that exists but is not
    /// connected stays assigned. Errors from shutdown or close are swallowed so the field is still
    /// cleared.
    /// </summary>
    public void ReSetSocket()
    {
        if ((m_socket != null) && m_socket.Connected)
        {
            try
            {
                m_socket.Shutdown(SocketShutdown.Both);
                m_socket.Close();
            }
            catch (Exception)
            {

            }
            m_socket = null;
			socketTimes = 0;
        }
    }
    /// <summary>
    /// Passing false keeps the session counter, so later TcpSend calls go on appending ids after a
    /// reconnect.
    /// </summary>
    public void Init(bool resetSession = true)
	   {
	       ReSetSocket();
	       if (resetSession)
		           {
			           m_sessionId = 0;
		       }
	   }
    /// <summary>
    /// Tries each resolved address in turn and keeps the first socket that connects; returns false
    /// if none connects.
    /// </summary>
    public bool TcpConnect(string ip, int port)
    {
        if (m_socket != null && m_socket.Connected)
        {
            m_socket.Close();
        }

        IPHostEntry hostInfo = Dns.GetHostEntry(ip);
        if (hostInfo == null)
        {
            return false;
        }

        foreach (IPAddress address in hostInfo.AddressList)
        {
            IPEndPoint ipEndPoint = new IPEndPoint(address, port);
            // This local shadows the field, so the field changes only when a connection succeeds.
            Socket m_socket = new Socket(ipEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            if (m_socket == null)
            {
                break;
            }
            m_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 3);
            try
            {
                m_socket.Connect(ipEndPoint);
            }
            catch (SocketException)
            {

            }
            if (m_socket.Connected)
            {
                this.m_socket = m_socket;
                return true;
            }
            m_socket.Close();
        }
        return false;
    }

    /// <summary>
    /// Returns true at once; the outcome reaches the caller only through callback, which runs on a
    /// DNS or socket completion thread.
    /// </summary>
    public bool TcpConnectAsync(string ip, int port, EventHandler<SocketAsyncEventArgs> callback)
    {
        Dns.BeginGetHostAddresses(ip, new AsyncCallback(result =>
                                                        {
            try
            {
                IPAddress[] hostInfo = Dns.EndGetHostAddresses(result);
                if (hostInfo == null)
                {
                    // On this path the callback is never invoked.
                    return;
                }

                ReSetSocket();

                foreach (IPAddress address in hostInfo)
                {
                    IPEndPoint ipEndPoint = new IPEndPoint(address, port);

                    m_socket = new Socket(ipEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    if (m_socket == null)
                    {
                        break;
                    }

					m_socket.SendTimeout = 5000;
					m_socket.ReceiveTimeout = 5000;
                   
                    m_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 5000);
                    SocketAsyncEventArgs args = new SocketAsyncEventArgs();
                    args.RemoteEndPoint = ipEndPoint;
                    args.Completed += callback;

                    // ConnectAsync returns true when the connect is pending, and Completed later
                    // raises callback. False means it already finished, so callback is called here
                    // directly with a null sender. Every branch breaks, so only the first address
                    // is tried.
                    if (m_socket.ConnectAsync(args))
                    {
                        break;
                    }

                    Debug.Log("callback:" + args.SocketError);
                    callback(null, args);
                    break;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e.Message + e.StackTrace);

                // Reports any failure through the same callback with SocketError.NotSocket before
                // clearing the socket.
                SocketAsyncEventArgs args = new SocketAsyncEventArgs();
                args.SocketError = SocketError.NotSocket;
                callback(null, args);
                ReSetSocket();
            }
        }), null);
        return true;
    }


    public bool CheckSocketConnected()
    {
        return (m_socket != null) && m_socket.Connected;
    }

    public bool CheckSocketAlive()
    {
        // Reports true whatever the socket state.
        return true;
    }

    /// <summary>
    /// Frames the payload as a 2-byte big-endian length followed by the bytes. The counter is
    /// incremented before isSession is checked, so it advances on every call, and the first call
    /// after a reset (id 1) never carries an id. Example: on a later session send, a 10-byte
    /// payload gets its 4-byte id appended and the header is rewritten to 14, giving 16 bytes on
    /// the wire.
    /// </summary>
    public int TcpSend(byte[] buffer, bool isSession = true) 
   {
		int sendCount = 0;
		if ((buffer != null) && CheckSocketConnected())
		{
			byte[] bytes = new byte[2];
			bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)buffer.Length));
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(bytes, 0, bytes.Length);
			memoryStream.Write(buffer, 0, buffer.Length);

			if (++m_sessionId > 1 && isSession)
			{
				// The id is written in the machine's byte order, unlike the header.
				bytes = BitConverter.GetBytes(m_sessionId);
				memoryStream.Write (bytes, 0, bytes.Length);
				// Rewinds so the new 2-byte length overwrites the old header without moving the
				// data behind it.
				memoryStream.Seek (0, SeekOrigin.Begin);
				bytes = new byte[4];
				bytes = BitConverter.GetBytes (IPAddress.HostToNetworkOrder ((short)(buffer.Length + 4)));
				memoryStream.Write (bytes, 0, bytes.Length);
			}
           
			try
			{
				m_socket.SendTimeout = 2000;
				sendCount = m_socket.Send(memoryStream.ToArray(), (int)memoryStream.Length, SocketFlags.None);
			}catch(Exception){
				sendCount = 0;
			}

		} else {
			return 0;
		}
		return sendCount;
    }

    /// <summary>
    /// Reads only when data is waiting, so it returns 0 instead of blocking; -1 signals an
    /// exception.
    /// </summary>
    public int TcpRecv(byte[] buffer)
    {
		{
			try
			{
				if (m_socket.Available > 0)
				{
					return m_socket.Receive(buffer, SocketFlags.None);
				}
			}catch(Exception e){
				Debug.Log(e.Message);
				return -1;
			}
		}
		return 0;
    }

    public int TcpRecv(out byte[] buf)
    {
        int recvCount = 0;
        int available = m_socket.Available;

        // The array is sized to the bytes available, so it can be empty.
        buf = new byte[available];

        try
        {
            if (available > 0) {
                recvCount = m_socket.Receive (buf, SocketFlags.None);
            }
            return recvCount;
        }
        catch (Exception e)
        {
            Debug.Log(e.Message + e.StackTrace);
            return -1;
        }
    }


    /// <summary>
    /// TCP一行发送,发送协议后必须发送完整的一行
    /// </summary>
    /// <param name="buffer"></param>
    /// <returns></returns>
    public int TcpSendLine(byte[] buffer)
    {
        if ((buffer != null) && (CheckSocketConnected()))
        {
            byte[] line = new byte[buffer.Length + 1];
            buffer.CopyTo(line, 0);
            line[buffer.Length] = 0x0A;
            // Subtracts the appended newline, so a fully sent 5-byte buffer returns 5.
            return m_socket.Send(line, line.Length, SocketFlags.None) - 1;
        }
        return 0;
    }


    /// <summary>
    /// TCP接受一行
    /// </summary>
    /// <param name="buffer"></param>
    /// <returns></returns>
    public int TcpRecvLine(byte[] buffer)
    {
        try
        {
            if ((buffer != null) && (CheckSocketConnected()))
            {
                int recvCount = 0;
                int length = 0;
                while (true)
                {
                    // Each receive appends after the bytes already collected, so a line split
                    // across several reads is joined in buffer.
                    recvCount = m_socket.Receive(buffer, length, buffer.Length - length, SocketFlags.None);
                    if (recvCount > 0)
                    {
                        for (int i = length; i < length + recvCount; i++)
                        {
                            if (buffer[i] == 0x0A)
                            {
                                // Returns the newline's index, which equals the number of bytes
                                // before it; a newline at index 0 also gives 0.
                                return i;
                            }
                        }
                        length += recvCount;
                    }
                    else if (recvCount == 0)
                    {
                        // A zero-byte receive means the peer closed the connection.
                        return recvCount;
                    }

                    Thread.Sleep(1);
                }
            }
            return 0;
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
            return 0;
        }
    }

}
