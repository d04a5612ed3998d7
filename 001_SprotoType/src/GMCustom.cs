/*
 * Form for one command, looked up in GMCommandManager by the node name. It builds a control for
 * each parameter node. On OK, the texts of the input controls are sent to the command and saved,
 * so a later construction of the command starts from them.
 */
using System.Collections.Generic;
using UnityEngine;

public class GMCustom : GMUIBase
{
    GMCommand command;
    List<GMUIBase> list = new List<GMUIBase>();
    GMUIButton btnOk = new GMUIButton("确定");
    public GMCustom(string _name) : base(_name)
    {
        command = SingletonTemplate<GMCommandManager>.Instance.FindCommand(_name);
        foreach (var data in command.attr)
        {
            list.Add(GMUIBuilder.BuildUI(data));
        }
        btnOk.onClick = OnClickOk;
    }

    private void OnClickOk()
    {
        List<object> list = new List<object>();
        var strs = new List<string>();
        // Only GMUIInput controls are collected, so parameter indices count inputs only and
        // toggles are skipped.
        foreach (var ui in this.list)
        {
            if (ui is GMUIInput input)
            {
                list.Add(input.inputContent);
                strs.Add(input.inputContent);
            }
        }
        command.RequestProtocol(list);
        // Values are stored under the command name, the same key GMCommand.GetAttribute reads.
        SingletonTemplate<GMLocalStore>.Instance.SaveData(command.name, strs.ToArray());
        Debug.LogError(string.Format("{0}命令已经执行!", command.name));
    }

    public override void Draw()
    {
        GUILayout.BeginVertical();
        GUILayout.Label(name);
        foreach (var ui in list)
        {
            ui.Draw();
        }
        btnOk.Draw();
        GUILayout.EndVertical();
    }
}
