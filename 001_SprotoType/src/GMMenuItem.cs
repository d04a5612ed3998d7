/*
 * Menu entry drawn as a button. Clicking it makes GMManager open this entry's node as the current
 * menu.
 */
using UnityEngine;

public class GMMenuItem : GMUIBase
{
    UIDataNode dataNode;
    public GMMenuItem(UIDataNode dataNode) : base(dataNode.name)
    {
        this.dataNode = dataNode;
    }
    public override void Draw()
    {
        if (GUILayout.Button(name, GUILayout.Width(100f), GUILayout.Height(30f)))
        {
            SingletonTemplate<GMManager>.Instance.ChangeMenu(dataNode);
        }
    }
}
