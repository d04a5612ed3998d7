namespace Data
{
    /// <summary>
    /// Read from the tables by number; the codes are those of the other currency enums (DataEnums.cs).
    /// </summary>
    public enum viprequirecurrencyEnumA
    {
    }
}
