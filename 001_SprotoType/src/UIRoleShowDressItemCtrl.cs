/*
 * Inspector references for one dress item: item view, button and three marker images.
 */
using UnityEngine.UI;
using UnityEngine;
public class UIRoleShowDressItemCtrl : UISubCtrlBase {
	public UICommonItemCtrl commonItemCtrl;
	public Button btn;

	public Image imgSelect;
	public Image imgUse;
	public Image imgAdd;
}
