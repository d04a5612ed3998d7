/*
 * Holds one player row's button, selection highlight and name label.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UIModifierPlayerItemCtrl : UISubCtrlBase
{
	public ButtonBase btn;
	public Image imgSelect;
	public TextMeshProUGUI txtName;
}
