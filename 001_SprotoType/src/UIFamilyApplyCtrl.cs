/*
 * Holds the UI references UIFamilyApplyScreen drives for its application list, bulk buttons,
 * toggle and skin images.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyApplyCtrl : UICtrlBase
{
	public Button btnClose;

	public ReuseLayout reuseLayout;

	public Button consent;

	public Button refuse;

	public ToggleEx toggle;

	public GameObject approval;

	public UIImgHuanPi huanPi;
}
