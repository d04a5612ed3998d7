/*
 * Checkbox whose state is kept only in this control and not passed to commands.
 */
using UnityEngine;
public class GMUIToggle : GMUIBase
{
    bool isOn;
    public GMUIToggle(string _name) : base(_name)
    {

    }

    public override void Draw()
    {
        isOn = GUILayout.Toggle(isOn, name, GUILayout.Width(200f));
    }
}
