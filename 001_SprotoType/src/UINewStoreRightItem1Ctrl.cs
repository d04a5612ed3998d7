/*
 * Holds the single text field that the plain-description detail panel writes into.
 */
using TMPro;


public class UINewStoreRightItem1Ctrl : UISubCtrlBase
{
	public TextMeshProUGUI txt;
}
