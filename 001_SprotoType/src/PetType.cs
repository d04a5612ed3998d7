/// <summary>
/// Holds one value, BanRongHe, which is zero and the default.
/// </summary>
public enum PetType
{
    BanRongHe,
}
