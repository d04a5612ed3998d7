/// <summary>
/// Holds the reusable list layout that UIFamilyManorScreen fills with manor cells.
/// </summary>
public class UIFamilyManorCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
}
