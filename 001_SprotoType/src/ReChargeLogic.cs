/*
 * Builds payment URLs and opens them in the system browser through Application.OpenURL. Both
 * request methods read the buyer's name, mobile and email from LocalStore. For pay modes up to
 * TradeType.Cash they append these values percent-escaped, the WXSM and AlipayFastPay modes get
 * only an item name, and any other mode opens the URL unchanged. SignPara produces an MD5 hex
 * signature over form data plus a key.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using Data;
using System.Security.Cryptography;
using System.Text;
using System.IO;

public class ReChargeLogic
{
    /// <summary>
    /// Takes the form body as text, appends "&amp;key=" and the key, URL-unescapes the whole
    /// string, then hashes its UTF-8 bytes with MD5. Each of the 16 hash bytes becomes two hex
    /// digits, so the result is always 32 characters, lowercase unless isbig is true.
    /// </summary>
    private string SignPara(WWWForm form, string key, bool isbig = false)
    {
        string str1 = System.Text.Encoding.Default.GetString(form.data);

        string param = str1 + "&key=" + key;

        param = UnityWebRequest.UnEscapeURL(param);

        MD5 md5 = MD5.Create();
        StringBuilder upper = new StringBuilder();

        byte[] bytes = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(param));
        int i, len = bytes.Length;

        for (i = 0; i < len; i++)
        {
            upper.Append(bytes[i].ToString("X2"));
        }
        if (isbig)
        {
            return upper.ToString().ToUpper();
        }
        return upper.ToString().ToLower();
    }

    public static void ReChargeRequestGpay(string url, long tradeId, int payMode)
    {
        var tradeItem = Common.m_Configs.GetTradeReChargeByID(tradeId);
        string ItemName = LanguageUtil.GetLanguageMsgByID(tradeItem.name);
        string name = LocalStore.GetStringValue(LocalName.BuyName);
        string mobile = LocalStore.GetStringValue(LocalName.Buymobile);
        string email = LocalStore.GetStringValue(LocalName.Buyemail);
        // Pay modes are compared as integers, so the order of TradeType values decides which modes
        // take the buyer-details branch. Null stored values become empty strings before escaping.
        if (payMode <= (int)TradeType.Cash)
        {
            url = url + "&mobile=" + Uri.EscapeDataString(mobile ?? "") + "&name=" + Uri.EscapeDataString(name ?? "") + "&email=" + Uri.EscapeDataString(email ?? "") + "&ItemName=" + Uri.EscapeDataString(ItemName ?? "");
        }
        else if (payMode == (int)TradeType.WXSM || payMode == (int)TradeType.AlipayFastPay)
        {
            url += "&itemname=" + ItemName;
        }

        Debug.Log("ReChargeRequestGpay");

        Application.OpenURL(url);
    }

    /// <summary>
    /// Same flow as ReChargeRequestGpay, but with no trade lookup: the item name is always the
    /// fixed literal written below.
    /// </summary>
    public static void ReChargeRequestPayCash(string url, int payMode)
    {
        string name = LocalStore.GetStringValue(LocalName.BuyName);
        string mobile = LocalStore.GetStringValue(LocalName.Buymobile);
        string email = LocalStore.GetStringValue(LocalName.Buyemail);
        if (payMode <= (int)TradeType.Cash)
        {
            url = url + "&mobile=" + Uri.EscapeDataString(mobile ?? "") + "&name=" + Uri.EscapeDataString(name ?? "") + "&email=" + Uri.EscapeDataString(email ?? "") + "&ItemName=" + "現金券";
        }
        else if (payMode == (int)TradeType.WXSM || payMode == (int)TradeType.AlipayFastPay)
        {
            url += "&itemname=現金券";
        }

        Debug.Log("ReChargeRequestGpay");

        Application.OpenURL(url);
    }
}
