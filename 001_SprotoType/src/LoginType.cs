/// <summary>
/// Stored under LocalName.LastLoginType.
/// </summary>
public enum LoginType
{
    Password,
    CdkeyPasswordLogin,
    LastLoginCdkeyPassword,
    OneLogin,
    Veltavio,
}
