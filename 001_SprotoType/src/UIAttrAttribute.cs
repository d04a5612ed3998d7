using System;

/// <summary>
/// Names the prefab a screen class is built from, e.g. [UIAttr("Prefab/UI/UIModifier/UIModifierLeft")].
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class UIAttrAttribute : Attribute
{
    public string prefabPath { get; private set; }

    public UIAttrAttribute(string _prefabPath)
    {
        prefabPath = _prefabPath;
    }
}
