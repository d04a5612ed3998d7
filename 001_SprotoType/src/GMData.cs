/*
 * Holds the GM menu tree, whose root node is named "root". AddNode attaches a node under an
 * existing path and rejects a duplicate child name. AppendNode creates any missing menu nodes
 * along a slash path. AddGMCommand ensures the path exists, then adds a Custom node for the
 * command and registers it with GMCommandManager. Paths are resolved by UIDataNode.Find, relative
 * to root.
 */
using UnityEngine;

public class GMData : SingletonTemplate<GMData>
{
    public UIDataNode root;

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        base.Init();
        // GMUIMenu hides its back button for the node named "root", so this name matters.
        root = new UIDataNode("root", EGMUIType.Meun);
    }

    /// <summary>
    /// 添加数据节点
    /// </summary>
    public bool AddNode(string path, UIDataNode node)
    {
        // Failure logs the same message whether the path is missing or the name already exists.
        var tmpNode = root.Find(path);
        if (tmpNode != null)
        {
            if (!tmpNode.Contains(node))
            {
                tmpNode.Add(node);
                return true;
            }
            else
            {
                Debug.LogError(string.Format("添加节点失败:{0}", path));
                return false;
            }
        }
        Debug.LogError(string.Format("添加节点失败:{0}", path));
        return false;
    }

    /// <summary>
    /// Walks the path one segment at a time. For "人物/等级", it finds or adds menu node "人物" under
    /// root, then recurses with "等级". That is the last segment, so it is found or added and
    /// recursion stops. Existing nodes are reused, so calling twice creates nothing new.
    /// </summary>
    public void AppendNode(UIDataNode root, string path)
    {
        string tmpName = null;
        bool isEnd = false;
        if (path.IndexOf("/") == -1)
        {
            tmpName = path;
            isEnd = true;
        }
        else
        {
            tmpName = path.Substring(0, path.IndexOf("/"));
        }
        var node = root.Find(tmpName);
        //目录还不存在
        if (node == null)
        {
            node = root.Add(tmpName, EGMUIType.Meun);
            if (!isEnd)
            {
                AppendNode(node, path.Substring((path.IndexOf("/") + 1)));
            }
        }
        else
        {
            //目录已经存在
            if (!isEnd)
            {
                AppendNode(node, path.Substring(path.IndexOf("/") + 1));
            }
        }
    }

    /// <summary>
    /// 添加GM命令节点
    /// </summary>
    public bool AddGMCommand(string path, GMCommand command)
    {
        var tmpNode = root.Find(path);
        if (tmpNode != null)
        {
            // Duplicates are judged by the command name among the node's direct children.
            if (!tmpNode.Contains(command.name))
            {
                tmpNode.AddCommand(command);
                return true;
            }
            else
            {
                Debug.LogError(string.Format("添加节点失败:{0}", path));
                return false;
            }
        }
        else
        {
            // Once AppendNode has built the path, the recursive call finds it and takes the first
            // branch, so it recurses only once.
            AppendNode(root, path);
            return AddGMCommand(path, command);
        }
    }

    /// <summary>
    /// 添加数据节点
    /// </summary>
    public bool AddNode(string path, string name, EGMUIType type)
    {
        return AddNode(path, new UIDataNode(name, type));
    }

    /// <summary>
    /// 查找节点
    /// </summary>
    /// <param name="name">节点名</param>
    /// <returns></returns>
    public UIDataNode FindNode(string name)
    {
        return root.Find(name);
    }

}
