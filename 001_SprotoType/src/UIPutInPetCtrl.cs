/*
 * Holds the close button, pet list, confirm button and skinnable images for the put-in screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPutInPetCtrl : UICtrlBase
{
	public Button btnClose;

	public ReuseLayout reuseLayout;

	public Button putIn;

	public UIImgHuanPi huanPi;
}
