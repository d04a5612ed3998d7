/*
 * Performs the login handshake on game socket driver 0 and returns what is needed to reach the
 * game server. It reads the challenge, sends the client's Crypt.dhexchange value, reads the
 * server's key line and derives b_key with Crypt.dhsecret. It then sends Crypt.hmac64 of the
 * challenge, followed by the Crypt.desencode-encrypted "account:gamename:pcId" text. A reply
 * starting with "200" is parsed; every other outcome returns false.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class LoginAuth
{
    public bool AuthToLogin(string account, string passwd, string gamename, ref byte[] key, ref int subid, ref int uid, ref string connectip, ref string connectport,string pcId)
    {
        GameScoket m_GameScoket = Singleton<ThreadPoolMgr>.Instance.GetGameSocketDriver(0).GetSocket();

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

        byte[] insitive_key = new byte[64];
        line = m_GameScoket.TcpRecvLine(insitive_key);
        if (line <= 0)
        {
            return false;
        }

        insitive_key = Convert.FromBase64String(System.Text.Encoding.Default.GetString(insitive_key).Trim('\0'));

        // b_key comes from the server's second line; the first challenge is only signed with it.
        byte[] b_key = Crypt.dhsecret(insitive_key, client_randomkey);
        crypt_challenge = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(Crypt.hmac64(crypt_challenge, b_key)));
        sendLine = m_GameScoket.TcpSendLine(crypt_challenge);
        if (sendLine != crypt_challenge.Length)
        {
            return false;
        }

        string challenge = account + ":" + gamename + ":" + pcId;

		byte[] uidpasswd = System.Text.Encoding.Default.GetBytes(challenge);
        uidpasswd = Crypt.desencode(b_key, uidpasswd);
        uidpasswd = System.Text.Encoding.Default.GetBytes(Convert.ToBase64String(uidpasswd));
        sendLine = m_GameScoket.TcpSendLine(uidpasswd);
        if (sendLine != uidpasswd.Length)
        {
            return false;
        }

        // The result line must fit in 128 bytes; the zero tail is trimmed from the token before
        // decoding.
        byte[] receive = new byte[128];
        int recvCount = m_GameScoket.TcpRecvLine(receive);
        
        string value = System.Text.Encoding.Default.GetString(receive);
        if (value.StartsWith("200", StringComparison.CurrentCulture))
        {
            String[] strs = value.Split(' ');
            try
            {
                // The second space-separated token decodes to the form U@S#B I@P, where each
                // letter is itself a Base64 field. Group 1 is uid, group 3 is subid, group 4 is
                // the IP and group 5 is the port; group 2 is not read.
                Match result = Regex.Match(System.Text.Encoding.Default.GetString(Convert.FromBase64String(strs[1].Trim('\0'))), @"([^@]*)@([^#]*)#([^ ]*)\s([^@]*)@(.*)");
                // Outputs are written one at a time, so a decode error part-way leaves earlier ref
                // values changed; key is set only on full success.
                uid = Convert.ToInt32(System.Text.Encoding.Default.GetString(Convert.FromBase64String(result.Groups[1].Value.Trim('\0'))));
                subid = Convert.ToInt32(System.Text.Encoding.Default.GetString(Convert.FromBase64String(result.Groups[3].Value.Trim('\0'))));
                connectip = System.Text.Encoding.Default.GetString(Convert.FromBase64String(result.Groups[4].Value.Trim('\0')));
                connectport = System.Text.Encoding.Default.GetString(Convert.FromBase64String(result.Groups[5].Value.Trim('\0')));

                key = b_key;
                return true;
            }
            catch (Exception e)
            {
                Debug.Log(e.Message);
                return false;
            }
        }else 
        {
            return false;
        }
    }
}
