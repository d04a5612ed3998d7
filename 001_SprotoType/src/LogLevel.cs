/// <summary>
/// The member name is the Android log level.
/// </summary>
public enum LogLevel
{
    i,
}
