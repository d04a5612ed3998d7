using TMPro;

/// <summary>
/// One price or balance: the currency's sprite followed by the amount.
/// </summary>
public class UISetCurrecy : UISubCtrlBase
{
    public TextMeshProUGUI txt;
}
