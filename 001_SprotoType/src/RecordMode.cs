/// <summary>
/// Holds one value, Stream, which is zero and the default.
/// </summary>
public enum RecordMode
{
    Stream,
}
