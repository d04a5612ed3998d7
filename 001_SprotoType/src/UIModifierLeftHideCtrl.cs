/*
 * Holds the inspector-assigned buttons and images of the hide panel, each button paired by name
 * with an image that shows its state.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierLeftHideCtrl : UISubCtrlBase
{
	public Button btnWin;
	public Image imgWin;
	public Button btnTitle;
	public Image imgTitle;
	public Button btnPlayer;
	public Image imgPlayer;
	public Button btnEffect;
	public Image imgEffect;
	public Button btnName;
	public Image imgName;
	public Button btnZS;
	public Image imgZS;

}
