/// <summary>
/// Holds a single ReuseLayout reference for the screen that uses it.
/// </summary>
public class UIItemCombinRightRightItemPetCtrl : UISubCtrlBase
{
	public ReuseLayout reuseLayout;

	public UIItemCombinRightRightItemPetCtrl()
	{
	}
}
