/// <summary>
/// PetInfo.status: 1 free, 2 in battle, 3 in fusion.
/// </summary>
public enum PetStatus
{
    BATTLE = 2,
    isInCompound = 3,
}
