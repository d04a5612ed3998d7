/// <summary>
/// Carries the auto-accept flag and post that UIFamilyApplyScreen uses to set and show its toggle.
/// </summary>
public class UIFamilyApplyScreenParameter : ScreenParameter
{
	public bool guildAutoRecive;

	public int manorPost;

	public UIFamilyApplyScreenParameter(bool _guildAutoRecive, int _manorPost)
	{
		guildAutoRecive = _guildAutoRecive;
		manorPost = _manorPost;
	}
}
