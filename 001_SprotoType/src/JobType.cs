/// <summary>
/// HUNTER, MAGIC and WARRIOR are 0, 1 and 2.
/// </summary>
public enum JobType
{
    HUNTER,
    MAGIC,
    WARRIOR,
}
