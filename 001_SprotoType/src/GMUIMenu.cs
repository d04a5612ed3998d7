using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lists a node's children as controls built once here. Children added later appear only in a new
/// GMUIMenu.
/// </summary>
public class GMUIMenu : GMUIBase
{
    UIDataNode dataNode;
    List<GMUIBase> list = new List<GMUIBase>();
    public GMUIMenu(UIDataNode dataNode) : base(dataNode.name)
    {
        this.dataNode = dataNode;
        foreach(var data in dataNode.children)
        {
            list.Add(GMUIBuilder.BuildUI(data));
        }
    }
    public override void Draw()
    {
        // Root has no back button. Elsewhere, back opens the parent through ChangeMenu, which also
        // updates GMManager's current node.
        if(name != "root" && GUILayout.Button("返回", GUILayout.Width(100f), GUILayout.Height(30f)))
        {
            SingletonTemplate<GMManager>.Instance.ChangeMenu(dataNode.parent);
        }
        GUILayout.BeginHorizontal();
        foreach(var ui in list)
        {
            ui.Draw();
        }
        GUILayout.EndHorizontal();
    }
}
