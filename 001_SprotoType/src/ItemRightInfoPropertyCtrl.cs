/*
 * Holds the text field that shows an item's property listing.
 */
using TMPro;

public class ItemRightInfoPropertyCtrl : UISubCtrlBase
{
    public TextMeshProUGUI property;
}
