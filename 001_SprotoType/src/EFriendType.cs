/// <summary>
/// Declares no members, so default(EFriendType) is an unnamed 0.
/// </summary>
public enum EFriendType
{
}
