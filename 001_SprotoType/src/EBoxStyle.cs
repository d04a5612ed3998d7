/// <summary>
/// Three styles; YesNo is 0 and therefore the default.
/// </summary>
public enum EBoxStyle
{
    YesNo,
    Yes,
    DelNo,
}
