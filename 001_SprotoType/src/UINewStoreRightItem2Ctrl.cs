/*
 * Holds the row template image and the parent transform that its clones go under.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class UINewStoreRightItem2Ctrl : UISubCtrlBase
{
	public Transform trans;
	public Image img;
}
