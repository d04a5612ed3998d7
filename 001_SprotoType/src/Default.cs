/// <summary>
/// Named integer defaults for a role image and BagItemPlace.
/// </summary>
public enum Default
{
    RoleImage = 100000,//玩家形象默认值
    BagItemPlace = 15
}
