/*
 * Runs a key handshake on game socket driver 0 and then hands one account request to
 * ClientSendProtocolMsg. Every public method repeats the same steps: read the server's Base64
 * challenge line, make a client key with Crypt.randomkey, and send its Crypt.dhexchange value back
 * as a Base64 line. It then derives Crypt.dhsecret from the challenge and that key, stores the
 * result in driver 0's des_key, and only after that sends the request. The socket must already be
 * connected and the server must be about to send a challenge, because each call blocks until it
 * has read one. A true result only means the request was passed on, not that the server accepted
 * it.
 */
using System;
using UnityEngine;

/// <summary>
/// 帐号中心登录认证
/// </summary>
public class AccountAuth
{
	/// <summary>
	/// Every method reads and writes through GetGameSocketDriver(0), so they all act on the same
	/// connection and overwrite the same des_key.
	/// </summary>
	private ThreadPoolMgr m_ThreadPoolMgr = Singleton<ThreadPoolMgr>.Instance;


	public bool GetServerList(int language, string token)
	{
		GameScoket m_GameScoket = m_ThreadPoolMgr.GetGameSocketDriver(0).GetSocket();

		// The challenge line must fit in 64 bytes including its newline; the unused tail stays
		// zero and is trimmed off before decoding.
		byte[] crypt_challenge = new byte[64];
		int line = m_GameScoket.TcpRecvLine(crypt_challenge);
		// TcpRecvLine returns the index of the newline, so a closed socket, an error and an empty
		// line all give 0 and fail here.
		if (line <= 0)
		{
			return false;
		}
		// Trim('\0') drops the zero padding; the newline left in the text is whitespace, which
		// Convert.FromBase64String skips.
		crypt_challenge = Convert.FromBase64String(System.Text.Encoding.Default.GetString(crypt_challenge).Trim('\0'));
		byte[] client_randomkey = Crypt.randomkey();
		byte[] crypt_exchange = Crypt.dhexchange(client_randomkey);
		// The exchange value travels as Base64 text so it can go out as one newline-terminated
		// line.
		crypt_exchange = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(crypt_exchange));

		int sendLine = m_GameScoket.TcpSendLine(crypt_exchange);
		// TcpSendLine returns the bytes sent minus the added newline, so a full send equals the
		// payload length. For example, an 8-byte value becomes 12 Base64 bytes, 13 go out and 12
		// comes back. An unconnected socket returns 0 and fails here.
		if (sendLine != crypt_exchange.Length)
		{
			return false;
		}

		// The secret is stored before the request goes out; GameAuth later signs its handshake
		// line with this same des_key.
		m_ThreadPoolMgr.GetGameSocketDriver(0).des_key = Crypt.dhsecret(crypt_challenge, client_randomkey);

		// Language and token come from the caller; the other three values are read from Role's
		// static fields at call time.
		ClientSendProtocolMsg.SendSystemServerList(language, token, Role.pcId, Role.phone, Role.password);
		return true;
	}

    //注冊帳號
    public bool RegAccount()
    {
        // Same handshake as GetServerList; only the final request differs.
        GameScoket m_GameScoket = m_ThreadPoolMgr.GetGameSocketDriver(0).GetSocket();

        byte[] crypt_challenge = new byte[64];
        int line = m_GameScoket.TcpRecvLine(crypt_challenge);
        if (line <= 0)
        {
            return false;
        }
        crypt_challenge = Convert.FromBase64String(System.Text.Encoding.Default.GetString(crypt_challenge).Trim('\0'));
        byte[] client_randomkey = Crypt.randomkey();
        byte[] crypt_exchange = Crypt.dhexchange(client_randomkey);
        crypt_exchange = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(crypt_exchange));

        int sendLine = m_GameScoket.TcpSendLine(crypt_exchange);
        if (sendLine != crypt_exchange.Length)
        {
            return false;
        }

        m_ThreadPoolMgr.GetGameSocketDriver(0).des_key = Crypt.dhsecret(crypt_challenge, client_randomkey);
        // Sends Role.tRid and the tag "1" with the literal 40 in place of language and token.
        ClientSendProtocolMsg.SendSystemServerList(40, Role.tRid, "1");
        return true;
    }

	public bool GetPhoneCode()
	{
		GameScoket m_GameScoket = m_ThreadPoolMgr.GetGameSocketDriver (0).GetSocket ();

		byte[] crypt_challenge = new byte[64];
		int line = m_GameScoket.TcpRecvLine (crypt_challenge);
		if (line <= 0) {
			return false;
		}
		crypt_challenge = Convert.FromBase64String (System.Text.Encoding.Default.GetString (crypt_challenge).Trim ('\0'));
		byte[] client_randomkey = Crypt.randomkey ();
		byte[] crypt_exchange = Crypt.dhexchange (client_randomkey);
		crypt_exchange = System.Text.Encoding.Default.GetBytes (Convert.ToBase64String (crypt_exchange));

		int sendLine = m_GameScoket.TcpSendLine (crypt_exchange);
		if (sendLine != crypt_exchange.Length) {
			return false;
		}

		m_ThreadPoolMgr.GetGameSocketDriver (0).des_key = Crypt.dhsecret (crypt_challenge, client_randomkey);

		// Uses SendSystemServerListByPhoneCode with no role id and the tag "5";
		// PhoneCodeLoginAccount below differs only by sending "6".
		ClientSendProtocolMsg.SendSystemServerListByPhoneCode (40, null, "5");

		return true;
	}

	public bool PhoneCodeLoginAccount(){
		GameScoket m_GameScoket = m_ThreadPoolMgr.GetGameSocketDriver(0).GetSocket();

		byte[] crypt_challenge = new byte[64];
		int line = m_GameScoket.TcpRecvLine(crypt_challenge);
		if (line <= 0)
		{
			return false;
		}
		crypt_challenge = Convert.FromBase64String(System.Text.Encoding.Default.GetString(crypt_challenge).Trim('\0'));
		byte[] client_randomkey = Crypt.randomkey();
		byte[] crypt_exchange = Crypt.dhexchange(client_randomkey);
		crypt_exchange = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(crypt_exchange));

		int sendLine = m_GameScoket.TcpSendLine(crypt_exchange);
		if (sendLine != crypt_exchange.Length)
		{
			return false;
		}

		m_ThreadPoolMgr.GetGameSocketDriver(0).des_key = Crypt.dhsecret(crypt_challenge, client_randomkey);

		ClientSendProtocolMsg.SendSystemServerListByPhoneCode(40, null, "6");

		return true;
	}

	//修改密碼
	public bool ChangePassword()
    {
        GameScoket m_GameScoket = m_ThreadPoolMgr.GetGameSocketDriver(0).GetSocket();

        byte[] crypt_challenge = new byte[64];
        int line = m_GameScoket.TcpRecvLine(crypt_challenge);
        if (line <= 0)
        {
            return false;
        }
        crypt_challenge = Convert.FromBase64String(System.Text.Encoding.Default.GetString(crypt_challenge).Trim('\0'));
        byte[] client_randomkey = Crypt.randomkey();
        byte[] crypt_exchange = Crypt.dhexchange(client_randomkey);
        crypt_exchange = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(crypt_exchange));

        int sendLine = m_GameScoket.TcpSendLine(crypt_exchange);
        if (sendLine != crypt_exchange.Length)
        {
            return false;
        }

        m_ThreadPoolMgr.GetGameSocketDriver(0).des_key = Crypt.dhsecret(crypt_challenge, client_randomkey);

		// Same handshake; the request carries a null role id and the tag "2", and LoginAccount
		// below differs only by sending "3".
		ClientSendProtocolMsg.SendSystemServerList(40, null, "2");
		return true;
    }

	//登陸帳號
	public bool LoginAccount()
    {
        GameScoket m_GameScoket = m_ThreadPoolMgr.GetGameSocketDriver(0).GetSocket();

        byte[] crypt_challenge = new byte[64];
        int line = m_GameScoket.TcpRecvLine(crypt_challenge);
        if (line <= 0)
        {
            return false;
        }
        crypt_challenge = Convert.FromBase64String(System.Text.Encoding.Default.GetString(crypt_challenge).Trim('\0'));
        byte[] client_randomkey = Crypt.randomkey();
        byte[] crypt_exchange = Crypt.dhexchange(client_randomkey);
        crypt_exchange = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(crypt_exchange));

        int sendLine = m_GameScoket.TcpSendLine(crypt_exchange);
        if (sendLine != crypt_exchange.Length)
        {
            return false;
        }

        m_ThreadPoolMgr.GetGameSocketDriver(0).des_key = Crypt.dhsecret(crypt_challenge, client_randomkey);
		ClientSendProtocolMsg.SendSystemServerList(40, null, "3");

		return true;
    }

	public bool AddWxAccount(){
		GameScoket m_GameScoket = m_ThreadPoolMgr.GetGameSocketDriver(0).GetSocket();

		byte[] crypt_challenge = new byte[64];
		int line = m_GameScoket.TcpRecvLine(crypt_challenge);
		if (line <= 0)
		{
			return false;
		}
		crypt_challenge = Convert.FromBase64String(System.Text.Encoding.Default.GetString(crypt_challenge).Trim('\0'));
		byte[] client_randomkey = Crypt.randomkey();
		byte[] crypt_exchange = Crypt.dhexchange(client_randomkey);
		crypt_exchange = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(crypt_exchange));

		int sendLine = m_GameScoket.TcpSendLine(crypt_exchange);
		if (sendLine != crypt_exchange.Length)
		{
			return false;
		}

		m_ThreadPoolMgr.GetGameSocketDriver(0).des_key = Crypt.dhsecret(crypt_challenge, client_randomkey);
		// Like RegAccount it passes Role.tRid, but with the tag "4".
		ClientSendProtocolMsg.SendSystemServerList(40, Role.tRid, "4");
		return true;
	}

	public bool SendLoginAuth(string state)
	{
		GameScoket m_GameScoket = m_ThreadPoolMgr.GetGameSocketDriver(0).GetSocket();

		byte[] crypt_challenge = new byte[64];
		int line = m_GameScoket.TcpRecvLine(crypt_challenge);
		if (line <= 0)
		{
			return false;
		}
		crypt_challenge = Convert.FromBase64String(System.Text.Encoding.Default.GetString(crypt_challenge).Trim('\0'));
		byte[] client_randomkey = Crypt.randomkey();
		byte[] crypt_exchange = Crypt.dhexchange(client_randomkey);
		crypt_exchange = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(crypt_exchange));

		int sendLine = m_GameScoket.TcpSendLine(crypt_exchange);
		if (sendLine != crypt_exchange.Length)
		{
			return false;
		}

		m_ThreadPoolMgr.GetGameSocketDriver(0).des_key = Crypt.dhsecret(crypt_challenge, client_randomkey);
		// The caller's state string goes straight to SendSystemLoginAuth once the new key is
		// stored.
		ClientSendProtocolMsg.SendSystemLoginAuth(state);

		return true;
	}

	public bool SendDeleteRole(long rid)
	{
		GameScoket m_GameScoket = m_ThreadPoolMgr.GetGameSocketDriver(0).GetSocket();

		byte[] crypt_challenge = new byte[64];
		int line = m_GameScoket.TcpRecvLine(crypt_challenge);
		if (line <= 0)
		{
			return false;
		}
		crypt_challenge = Convert.FromBase64String(System.Text.Encoding.Default.GetString(crypt_challenge).Trim('\0'));
		byte[] client_randomkey = Crypt.randomkey();
		byte[] crypt_exchange = Crypt.dhexchange(client_randomkey);
		crypt_exchange = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(crypt_exchange));

		int sendLine = m_GameScoket.TcpSendLine(crypt_exchange);
		if (sendLine != crypt_exchange.Length)
		{
			return false;
		}

		m_ThreadPoolMgr.GetGameSocketDriver(0).des_key = Crypt.dhsecret(crypt_challenge, client_randomkey);

		// The role id is sent only after des_key has been replaced by the secret from this
		// handshake.
		ClientSendProtocolMsg.SendSystemDeleteRole(rid);
		return true;
	}


}
