/// <summary>
/// Currency bar of a screen; None, the default of UICtrlBase, shows none.
/// </summary>
public enum ECurrecyShowMode
{
    None,
    All,
    Town,
    Fight,
}
