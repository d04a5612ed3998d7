/*
 * Holds inspector-assigned references to a close button, three ToggleBase toggles, left and right
 * sub-controllers, another button and a UIImgHuanPi.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIHuiLuCtrl : UICtrlBase
{

    public Button btnClose;
    public ToggleBase tog1;
	public ToggleBase tog2;
	public ToggleBase tog3;
	public UIHuiLuLeftCtrl leftCtrl;
	public UIHuiLuRightCtrl rightCtrl;
	public Button btn;
	public UIImgHuanPi huanPi;

}
