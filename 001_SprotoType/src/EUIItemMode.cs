/// <summary>
/// Eight modes; None at 0 precedes Useable through Map at 7.
/// </summary>
public enum EUIItemMode
{
    None,
    Useable,
    Used,
    Look,
    Show,
    TakeOut,
    Deposit,
    Map,
}
