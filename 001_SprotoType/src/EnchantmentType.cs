/// <summary>
/// Physical is 0 and Spell is 1; Physical is the default.
/// </summary>
public enum EnchantmentType
{
    Physical,
    Spell,
}
