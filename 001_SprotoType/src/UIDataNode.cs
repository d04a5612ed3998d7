/*
 * Node of the GM menu tree with name, type, value, parent and children. Add and AddCommand set
 * parent, which the back buttons rely on. Find resolves slash paths one segment per level.
 * Contains compares child names only, so two children with the same name count as duplicates
 * whatever their type. AddCommand also registers the command in GMCommandManager, tying tree nodes
 * to command lookup by name.
 */
using System.Collections.Generic;
public class UIDataNode
{
    public string name { get; private set; }
    public EGMUIType type { get; private set; }
    public UIDataNode parent { get; private set; }
    public List<UIDataNode> children { get; private set; }
    public string value { get; private set; }
    public UIDataNode()
    {
        children = new List<UIDataNode>();
    }

    public UIDataNode(string name, EGMUIType type, string value = "0")
    {
        this.name = name;
        this.type = type;
        this.value = value;
        children = new List<UIDataNode>();
    }

    public UIDataNode Add(string name, EGMUIType type)
    {
        UIDataNode node = new UIDataNode(name, type);
        node.parent = this;
        children.Add(node);
        return node;
    }

    /// <summary>
    /// The Custom node shares the command's name; GMCustom later uses that name to find the command
    /// again.
    /// </summary>
    public void AddCommand(GMCommand command)
    {
        UIDataNode node = new UIDataNode(command.name, EGMUIType.Custom);
        node.parent = this;
        children.Add(node);
        SingletonTemplate<GMCommandManager>.Instance.RegisterCommand(command);
    }

    public bool Contains(string name)
    {
        foreach (var node in children)
        {
            if (node.name == name)
            {
                return true;
            }
        }
        return false;
    }
    public bool Contains(UIDataNode node)
    {
        return Contains(node.name);
    }

    public void Add(UIDataNode node)
    {
        node.parent = this;
        children.Add(node);
    }

    public void Remove(UIDataNode node)
    {
        foreach (var child in children)
        {
            if (child == node)
            {
                // Breaking right after Remove stops the loop before the enumerator sees the
                // changed list.
                children.Remove(child);
                break;
            }
        }
    }

    /// <summary>
    /// For "人物/等级", the first segment "人物" is matched among the children. The rest, "等级", is then
    /// searched in that child. The first child with a matching name wins, and no match at any level
    /// returns null.
    /// </summary>
    public UIDataNode Find(string name)
    {
        string tmpName = name;
        if (name.Contains("/"))
        {
            tmpName = name.Substring(0, name.IndexOf('/'));
        }
        foreach (var child in children)
        {
            if (child.name == tmpName)
            {
                if (name.Contains("/"))
                {
                    name = name.Substring(name.IndexOf('/') + 1);
                    return child.Find(name);
                }
                else
                {
                    return child;
                }
            }
        }
        return null;
    }

    public override string ToString()
    {
        return name;
    }
}
