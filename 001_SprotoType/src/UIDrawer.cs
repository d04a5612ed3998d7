/// <summary>
/// Holds the current control and draws it each GUI pass when one is set.
/// </summary>
public class UIDrawer : SingletonTemplate<UIDrawer>
{
    public GMUIBase currentUI;


    public void DrawCurrentUI()
    {
        if (currentUI != null)
            currentUI.Draw();
    }

}
