/// <summary>
/// Message box result. The boxes report Yes or No; the other names are Yes as callers spell it.
/// </summary>
public enum EResult
{
    Yes,
    No,
    OK = Yes,
    Confirm = Yes,
    Sure = Yes,
    eOk = Yes,
    Left = Yes,
    LeftButton = Yes,
    FirstButton = Yes,
    B1 = Yes,
}
