/*
 * Holds the close button, two tab toggles, their two sub-panels and the skinning images.
 */
using UnityEngine.UI;

public class UIFamilyVideoCtrl : UICtrlBase
{
	public Button btnClose;
	public ToggleBase togLive;
	public ToggleBase togRerun;
	public UIFamilyVideoLiveCtrl videoLiveCtrl;
	public UIFamilyVideoRerunCtrl videoRerunCtrl;
	public UIImgHuanPi huanPi;

}
