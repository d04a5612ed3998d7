/*
 * Fixed-size IMGUI button. onClick runs when the button is pressed during Draw, and nothing
 * happens if it is unset.
 */
using UnityEngine;
public class GMUIButton : GMUIBase
{
    public System.Action onClick;
    public GMUIButton(string _name) : base(_name)
    {

    }
    public override void Draw()
    {
        if (GUILayout.Button(name, GUILayout.Width(100f), GUILayout.Height(30f)))
        {
            if (onClick != null)
            {
                onClick();
            }
        }
    }
}
