/*
 * Authenticates a chat connection by sending a signed Base64 line over the given SocketDriver; it
 * succeeds only when the reply starts with "200".
 */
using System;
using UnityEngine;
public class ChatAuth
{
    private int m_index;
	public bool AuthToChat(int rid, string server, int subid, SocketDriver socketDriver)
    {
		string send = Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(rid.ToString())) + "@" + Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(server)) + "#"
			 + Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(subid.ToString())) + ":" + (++m_index).ToString();
		// The signature uses this driver's des_key, which must already hold the agreed secret.
		send = send + ":" + Convert.ToBase64String(Crypt.hmac64(Crypt.hashkey(send), socketDriver.des_key));
		socketDriver.SendMessage(System.Text.Encoding.Default.GetBytes(send), ProtocolTypeEnum.RAWMSG, true);
		object proto = socketDriver.GetAuthMessage(3);

		if (proto == null) {
			return false;
		}

		byte[] bytes = proto as byte[];
		if (System.Text.Encoding.Default.GetString (bytes).StartsWith ("200")) {
			return true;
		} else {
			return false;
		}
    }
}
