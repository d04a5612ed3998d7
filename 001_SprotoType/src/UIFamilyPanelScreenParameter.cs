/// <summary>
/// Screen parameter carrying one flag, b, given to the constructor.
/// </summary>
public class UIFamilyPanelScreenParameter : ScreenParameter
{
	public bool b;
	public UIFamilyPanelScreenParameter(bool _b)
	{
		b = _b;
	}
}
