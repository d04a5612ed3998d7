/// <summary>
/// Three modes numbered 0 to 2, with Local as the default.
/// </summary>
public enum ERoleMoveMode
{
    Local,
    Server,
    Follow,
}
