/*
 * Debug command that sends the task ID from its one input as a FinishTask GM command, leaving the
 * other three arguments empty.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

[GMCommandInfo("任务/完成任务")]
[GMCommandParam("name:任务ID,type:Input")]
public class TaskGMCommand : GMCommand
{
    public TaskGMCommand() : base("完成任务")
    {
    }
    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        ClientSendProtocolMsg.SendGMCmd(ClientSendProtocolMsg.EGMType.FinishTask, _params[0].ToString(), "", "", "");
    }
}
