/*
 * Debug command that sends the level typed into its single input to the server as a SetRole GM
 * command, with the other three arguments empty.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

[GMCommandParam("name:等级,type:Input")]
[GMCommandInfo("人物/等级")]
public class RoleGMCommand : GMCommand
{
    public RoleGMCommand() : base("设置等级")
    {
    }
    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.SetRole, _params[0].ToString(),"","","");
    }
}
