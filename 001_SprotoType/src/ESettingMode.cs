/// <summary>
/// Starts at 1, so Sound is 2, Chat is 3 and Other is 4.
/// </summary>
public enum ESettingMode
{
    Graphics = 1,
    Sound,
    Chat,
    Other,
}
