/// <summary>
/// Number is the only member and the default, with value 0.
/// </summary>
public enum EInputType
{
    Number,
}
