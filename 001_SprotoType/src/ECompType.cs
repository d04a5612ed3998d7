/// <summary>
/// Two component kinds: Image at 0 and SpriteRender at 1.
/// </summary>
public enum ECompType
{
    Image,
    SpriteRender,
}
