/*
 * Holds the trade and PK toggle buttons, their check images and the language dropdown.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
public class UIModifierLeftOtherCtrl : UISubCtrlBase
{
	public Button btnBuy;
	public Image imgBuy;
	public Button btnPK;
	public Image imgPK;
	public CommonNewDropDown dropDownYuYan;
}
