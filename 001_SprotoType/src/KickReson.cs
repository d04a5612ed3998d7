/// <summary>
/// Five reasons numbered 0 to 4; REPLACE is the default.
/// </summary>
public enum KickReson
{
    REPLACE,
    HEART_TIMEOUT,
    SERVER_CLOSE,
    LOGIN_MAX,
    OFFLINE,
}
