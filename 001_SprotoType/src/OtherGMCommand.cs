/*
 * Command that deletes every PlayerPrefs key, including the parameter values GMLocalStore saved
 * for all commands.
 */
using System.Collections.Generic;
using UnityEngine;

[GMCommandInfo("其他/清除记录")]
public class OtherGMCommand : GMCommand
{
    public OtherGMCommand() : base("清除记录")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {
        base.RequestProtocol(_params);
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
    }
}
