/*
 * Declares command parameters as texts like "name:X,type:Input". Each text is parsed into a name
 * and a UI type, kept in the order given.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CommadAttributeSet
{
    public string name;
    public EGMUIType type;
}
[AttributeUsage(AttributeTargets.Class)]
public sealed class GMCommandParamAttribute : System.Attribute
{
    public List<CommadAttributeSet> commadAttributeSets = new List<CommadAttributeSet>();
    public GMCommandParamAttribute(params string[] sets)
    {
        foreach(var setText in sets)
        {
            commadAttributeSets.Add(Parse(setText));
        }
    }

    CommadAttributeSet Parse(string str)
    {
        CommadAttributeSet commadAttributeSet = new CommadAttributeSet();
        // For "name:道具ID,type:Input", the split gives two parts. The text after each first colon
        // yields name "道具ID" and type Input. If a part has no colon, IndexOf returns -1 and the
        // whole part is kept.
        var strs = str.Split(',');
        string tmpName = strs[0].Substring(strs[0].IndexOf(":") + 1);
        commadAttributeSet.name = tmpName;
        // A text with no comma has no strs[1] and throws. A type other than Input or Toggle leaves
        // the field at its default value.
        string tmpType = strs[1].Substring(strs[1].IndexOf(":") + 1);
        if (tmpType == "Input")
        {
            commadAttributeSet.type = EGMUIType.Input;
        }
        if (tmpType == "Toggle")
        {
            commadAttributeSet.type = EGMUIType.Toggle;
        }
        return commadAttributeSet;
    }
}
