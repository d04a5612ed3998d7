/// <summary>
/// Single member Login, value 0, which is also the default.
/// </summary>
public enum EAccountLoginMode
{
    Login,
}
