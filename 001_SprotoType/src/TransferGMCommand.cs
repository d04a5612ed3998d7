/*
 * Debug command that sends map ID, X and Y from its three inputs, in that order, as a Transfer GM
 * command; the fourth argument is empty.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

[GMCommandInfo("人物/地图传送")]
[GMCommandParam("name:地图ID,type:Input", "name:X,type:Input", "name:Y,type:Input")]
public class TransferGMCommand : GMCommand
{
    public TransferGMCommand() : base("人物传送")
    {
    }
    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.Transfer, _params[0].ToString(), _params[1].ToString(), _params[2].ToString(), "");
    }
}
