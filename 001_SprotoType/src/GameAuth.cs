/*
 * Authenticates on game socket driver 0 by sending Base64(uid)@Base64(server)#Base64(subid):index,
 * followed by a Crypt.hmac64 signature. It succeeds only when the reply from GetAuthMessage(3)
 * starts with "200".
 */
using System;
using UnityEngine;

public class GameAuth
{ 
    private ThreadPoolMgr m_ThreadPoolMgr = Singleton<ThreadPoolMgr>.Instance;
    private int m_index;

    public bool AuthToGame(int uid, string server, int subid)
    {
        SocketDriver socketDriver = m_ThreadPoolMgr.GetGameSocketDriver(0);

		string send = Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(uid.ToString())) + "@" + Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(server)) + "#"
		             + Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(subid.ToString())) + ":" + (++m_index).ToString();
        
		// Signs with driver 0's des_key, which the AccountAuth methods set.
		send = send + ":" + Convert.ToBase64String(Crypt.hmac64(Crypt.hashkey(send), socketDriver.des_key));
        socketDriver.SendMessage(System.Text.Encoding.Default.GetBytes(send), ProtocolTypeEnum.RAWMSG, true);

        object proto = socketDriver.GetAuthMessage(3);
        // A missing reply counts as failure.
        if (proto == null)
        {
            return false;
        }
		byte[] bytes = proto as byte[];
        if (System.Text.Encoding.Default.GetString(bytes).StartsWith("200"))
        {
            return true;
        }
        else
        {
            return false;
        }
    } 
}
