/// <summary>
/// Private, Public and Traing are numbered 0, 1 and 2.
/// </summary>
public enum EUIBagRespotiMode
{
    Private,
    Public,
    Traing,
}
