/// <summary>
/// Radio aliases Select, so both equal zero; MultiSelect is one.
/// </summary>
public enum PutInType
{
    Select,
    MultiSelect,
    Radio = Select,
}
