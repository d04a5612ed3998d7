/*
 * Holds one application row's references: the shared family row view plus its refuse and consent
 * buttons.
 */
using UnityEngine.UI;

public class UIFamilyApplyItemCtrl : UISubCtrlBase
{
	public CreateFamilyItemCtrl itemCtrl;

	public Button refuse;

	public Button consent;
}
