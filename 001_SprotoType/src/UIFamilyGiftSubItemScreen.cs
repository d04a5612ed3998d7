/*
 * Implements a gift sub-cell. UpdataItem stores the gift entry and its manor ID and draws the item
 * through a common item view. A click broadcasts both values through OnClickGiftItem so the gift
 * screen can show them.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyGiftSubItemCtrl : UISubCtrlBase
{
	public Button btn;
	public GameObject select;
	public UICommonItemCtrl itemCtrl;
}
public class UIFamilyGiftSubItemScreen : SubScreenBase
{

	private UIFamilyGiftSubItemCtrl m_Ctrl;
	private manorsetInfo manorsetInfo;
	private long id;
	public UIFamilyGiftSubItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIFamilyGiftSubItemCtrl;
		m_Ctrl.btn.onClick.AddListener(() =>
		{
			EventManager.OnClickGiftItem.BroadcastMessage(manorsetInfo,id);
		});
		
	}

	public void UpdataItem(manorsetInfo manorset,long _id)
	{
		// Both values are stored even when manorset is null, so clicking such a cell broadcasts
		// null, which the gift screen ignores.
		manorsetInfo = manorset;
		id = _id;
		if (manorset!=null)
		{
			var itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
			itemScreen.Init();
			itemScreen.UpdateItemById(manorset.itemId,(int)manorset.itemNum);
		}
	}
}
