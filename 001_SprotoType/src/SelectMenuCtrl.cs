/*
 * Holds the left and right buttons and text for a cycling option selector.
 */
using TMPro;
using UnityEngine.UI;

public class SelectMenuCtrl : UISubCtrlBase
{
	public Button btnLeft;

	public Button btnRight;

	public TextMeshProUGUI txtContent;
}
