namespace Data
{
    /// <summary>
    /// Read from the tables by number.
    /// </summary>
    public enum transLevelInfoEnum
    {
    }
}
