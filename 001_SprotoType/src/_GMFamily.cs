/*
 * Family GM commands. The battle-state command sends ClanWars with the home ID and a state value,
 * and its name lists the state codes. The manor command sends Family with the home ID only. The
 * full name text is also the menu label, command key and storage key.
 */
using System.Collections.Generic;
using UnityEngine;

[GMCommandParam(
            "name:家园ID,type:Input",
            "name:状态类型,type:Input"
)]
[GMCommandInfo("家族/修改族战状态")]
public class FamilyGMCommand : GMCommand
{
    public FamilyGMCommand() : base("修改族战状态  1休息 2观战 3参加战斗")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        // Arguments follow the parameter order, and unused slots are empty strings.
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.ClanWars, _params[0].ToString(), _params[1].ToString(), "", "");
    }
}


[GMCommandParam(
            "name:家园ID,type:Input"
)]
[GMCommandInfo("家族/修改庄园占领")]
public class FamilyManorGMCommand : GMCommand
{
    public FamilyManorGMCommand() : base("修改庄园占领")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.Family, _params[0].ToString(), "", "", "");
    }
}
