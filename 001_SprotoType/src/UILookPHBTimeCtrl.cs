/*
 * Holds the name label, time label and skin images of one popup.
 */
using UnityEngine;
using TMPro;

public class UILookPHBTimeCtrl : UICtrlBase
{
	public TextMeshProUGUI txtName;
	public TextMeshProUGUI txtTime;
	public UIImgHuanPi huanPi;
}
