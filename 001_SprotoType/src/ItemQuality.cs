/// <summary>
/// Quality of items, pets and skills.
/// </summary>
public enum ItemQuality
{
    GRAY,
    WHITE,
    GREEN,
    BLUE,
    PURPLE,
    ORANGE,
    RED,
}
