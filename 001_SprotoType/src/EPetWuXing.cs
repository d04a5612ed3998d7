/// <summary>
/// Growth tiers of quality 1 and 2 pets, as UIPetInfoPropertyScreen maps them.
/// </summary>
public enum EPetWuXing
{
    Zhen = 6,
    huang = 7,
}
