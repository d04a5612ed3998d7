/*
 * Drives one slot of the listing grid. UpdateItem fills the slot from item data or empties it. A
 * click on a filled slot shows a tip if the item is bound or locked. Otherwise it broadcasts the
 * item, its id and the slot's selection highlight to the listing screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBourseAddedItemScreen : SubScreenBase 
{
	UIBourseAddedItemCtrl m_Ctrl;
	UICommonItemScreen commonItemScreen;

	bool isSelect;
	long itemId;
	SprotoType.ItemInfo itemInfo;

	public UIBourseAddedItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIBourseAddedItemCtrl;
		m_Ctrl.imgSelect.SetActiveEx(false);
		m_Ctrl.stop.SetActiveEx(false);
		m_Ctrl.txtQiangHua.SetActiveEx(false);
		m_Ctrl.btn.onClick.RemoveAllListeners();
		m_Ctrl.btn.onClick.AddListener(() =>
		{
			// itemId is -1 for empty slots, so clicks on them do nothing.
			if(itemId > 0)
            {
				if (itemInfo.bind == 1L || itemInfo.itemLock)
				{
					UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71242));
					return;
				}
				EventManager.OnClickBourseAddItem.BroadcastMessage(itemInfo, itemId, m_Ctrl.imgSelect.gameObject);
			}
		});
	}

	public void UpdateItem(long _itemId, bool isLock, SprotoType.ItemInfo _itemInfo)
	{
		itemId = _itemId;
		itemInfo = _itemInfo;

		m_Ctrl.imgLock.SetActiveEx(isLock);
		m_Ctrl.txtQiangHua.SetActiveEx(false);
		if (_itemId > 0)
        {
			m_Ctrl.itemCtrl.SetActiveEx(true);
			commonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
			commonItemScreen.UpdateItemByInfo(itemInfo, _itemInfo.itemIndex);
			// The blocked overlay marks the same bind-or-lock condition that makes the click
			// handler refuse the item.
			m_Ctrl.stop.SetActiveEx(itemInfo.bind == 1L || itemInfo.itemLock);
			// Example: itemUpLevel 5 shows "+5". At 0 the label stays hidden, because it was
			// switched off above.
			if (itemInfo.itemUpLevel > 0)
			{
				m_Ctrl.txtQiangHua.text = "+" + itemInfo.itemUpLevel.ToString();
				m_Ctrl.txtQiangHua.SetActiveEx(true);
			}
		}
		else
		{
			commonItemScreen = null;
			m_Ctrl.itemCtrl.SetActiveEx(false);
			m_Ctrl.stop.SetActiveEx(false);
		}
	}
}
