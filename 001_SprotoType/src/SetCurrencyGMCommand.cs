/*
 * Debug command with two inputs, a currency type code from those listed in its description and an
 * amount. They are sent as the first two SetCurrency GM arguments.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

[GMCommandParam("name:货币类型,type:Input", "name:道具数量,type:Input")]
[GMCommandInfo("用户/设置货币")]
public class SetCurrencyGMCommand : GMCommand
{
    public SetCurrencyGMCommand() : base("获取货币:1-钻石 2-活力 3-石币 8-声望 10-活跃度") { }

    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.SetCurrency, _params[0].ToString(), _params[1].ToString(), "", "");
    }
}
