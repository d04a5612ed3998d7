/*
 * Pet GM commands, each taking one pet ID input. One sends GetPet and the other sends PetTurn,
 * with that ID as the first argument and empty strings in the other slots.
 */
using System.Collections.Generic;
using UnityEngine;

[GMCommandParam(
            "name:宠物ID,type:Input"
)]
[GMCommandInfo("宠物/获取宠物")]
public class PetGMCommand : GMCommand
{
    public PetGMCommand() : base("获取宠物")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        // _params[0] is the first input field's text, prefilled from GMLocalStore or "0".
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.GetPet, _params[0].ToString(), "", "", "");
    }
}

[GMCommandParam(
"name:宠物ID,type:Input"
)]
[GMCommandInfo("宠物/宠物转生")]
public class PetTurnGMCommand : GMCommand
{
    public PetTurnGMCommand() : base("宠物转生")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.PetTurn, _params[0].ToString(), "", "", "");
    }
}
