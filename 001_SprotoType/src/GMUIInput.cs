/*
 * Labelled text field. inputContent keeps the text between frames, because TextField returns the
 * edited string on each call. It starts from the given value, "0" by default.
 */
using UnityEngine;

public class GMUIInput : GMUIBase
{
    protected EInputType type;
    public string inputContent { get; private set; }
    public GMUIInput(string _name, EInputType _type, string value = "0") : base(_name)
    {
        type = _type;
        inputContent = value;
    }

    public override void Draw()
    {
        GUILayout.BeginHorizontal(GUILayout.Width(300f));
        GUILayout.Label(name, GUILayout.Width(100f));
        inputContent = GUILayout.TextField(inputContent, GUILayout.Width(100f));
        GUILayout.EndHorizontal();
    }
}
