/// <summary>
/// Screen parameter carrying one flag, tishi: whether the affairs panel shows its hint mark.
/// </summary>
public class UIFamilyPanelScreenParameter : ScreenParameter
{
	public bool tishi;
	public UIFamilyPanelScreenParameter(bool _tishi)
	{
		tishi = _tishi;
	}
}
