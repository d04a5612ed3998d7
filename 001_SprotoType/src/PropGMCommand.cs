/*
 * Item GM command. It sends GetItem with the item ID and count, in the order the parameters are
 * declared, and the two remaining argument slots are empty strings.
 */
using System.Collections.Generic;
using UnityEngine;

[GMCommandParam(
            "name:道具ID,type:Input",
            "name:道具数量,type:Input"
            )]
[GMCommandInfo("道具/道具属性")]
public class PropGMCommand : GMCommand
{
    public PropGMCommand() : base("获取道具")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.GetItem, _params[0].ToString(), _params[1].ToString(), "", "");
    }
}
