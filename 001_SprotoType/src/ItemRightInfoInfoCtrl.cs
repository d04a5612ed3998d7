/*
 * Holds the single text field that shows an item description.
 */
using TMPro;

public class ItemRightInfoInfoCtrl : UISubCtrlBase
{
    public TextMeshProUGUI symbol;
}
