/*
 * References for the detail panel that shows a description and attributes together.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewStoreRightItem3Ctrl : UISubCtrlBase
{
	public Image img;
	public Transform trans;
	public TextMeshProUGUI txt;
}
