/// <summary>
/// Tracks the shown menu node and swaps UIDrawer's current UI for a new GMUIMenu. Init must run
/// first: it registers the fixed menus and all attribute-tagged commands, then shows the root.
/// </summary>
public class GMManager : SingletonTemplate<GMManager>
{
    UIDataNode currentNode;
    public override void Init()
    {
        base.Init();
        SingletonTemplate<GMUIRegsiter>.Instance.RegiterAllMenu();
        ShowMenu();
    }

    public void ShowMenu()
    {
        currentNode = SingletonTemplate<GMData>.Instance.root;
        SingletonTemplate<UIDrawer>.Instance.currentUI = new GMUIMenu(currentNode);
    }

    public void ChangeMenu(string path)
    {
        // A path that FindNode cannot resolve gives null, which the overload below ignores.
        ChangeMenu(SingletonTemplate<GMData>.Instance.FindNode(path));
    }
    public void ChangeMenu(UIDataNode node)
    {
        if (node == null)
        {
            return;
        }
        currentNode = node;
        SingletonTemplate<UIDrawer>.Instance.currentUI = new GMUIMenu(currentNode);
    }

    /// <summary>
    /// Shows the parent of currentNode, and does nothing at the root.
    /// </summary>
    public void BackMenu()
    {
        if (currentNode != null && currentNode.parent != null)
        {
            SingletonTemplate<UIDrawer>.Instance.currentUI = new GMUIMenu(currentNode.parent);
        }
    }
}
