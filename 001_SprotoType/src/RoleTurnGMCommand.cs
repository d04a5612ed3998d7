/*
 * Debug command with no inputs that sends a RoleTurn GM command to the server with four empty
 * arguments.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

[GMCommandInfo("人物/人物转生")]
public class RoleTurnGMCommand : GMCommand
{
    public RoleTurnGMCommand() : base("人物转生")
    {
    }
    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.RoleTurn, "", "", "", "");
    }
}
