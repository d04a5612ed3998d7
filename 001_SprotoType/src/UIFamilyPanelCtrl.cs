/*
 * Holds the family panel's close button, tabs, four section controllers and skin images.
 */
using System.Collections.Generic;
using UnityEngine.UI;

public class UIFamilyPanelCtrl : UICtrlBase
{
	public Button btnClose;
	public List<Tab> tab;

	public UIFamilyBaseCtrl baseCtrl;
	public UIFamilyAffairsCtrl affairsCtrl;
	public UIFamilyClanWarsCtrl clanWarsCtrl;
	public UIFamilyManorCtrl manorCtrl;
	public UIImgHuanPi huanPi;
}
