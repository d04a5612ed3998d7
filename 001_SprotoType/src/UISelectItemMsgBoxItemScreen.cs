/*
 * A single cell of the item picker list. It shows an item's icon, name and enhancement level. When
 * clicked, it becomes the only selected cell in its reuse layout and reports its item to the
 * owning picker screen.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UISelectItemMsgBoxItemCtrl : UISubCtrlBase
{
	public Image                imgIcon;
	public TextMeshProUGUI      txtName;
	public TextMeshProUGUI      txtQianghua;
	public Image                imgAngle;
	public Image                imgSelect;
	public Button               btn;
}

public class UISelectItemMsgBoxItemScreen : SubScreenBase
{
	private UISelectItemMsgBoxItemCtrl m_Ctrl;
	private ScrollCellParameter        m_Param;
	public SprotoType.ItemInfo         itemInfo;
	public bool                        isSelect;
	public UISelectItemMsgBoxItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) {}
	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl          = ctrl           as UISelectItemMsgBoxItemCtrl;
		m_Param         = param          as ScrollCellParameter;
		// Clearing listeners first keeps a re-initialised cell from running OnClickBtn more than
		// once per click.
		m_Ctrl.btn.onClick.RemoveAllListeners();
		m_Ctrl.btn.onClick.AddListener(OnClickBtn);
	}
	private void OnClickBtn()
	{
		// Every cell in the layout, this one included, is deselected before this one is marked, so
		// a single highlight remains.
		foreach(var screen in m_Param.reuseLayout.subScreenList)
		{
			(screen as UISelectItemMsgBoxItemScreen).SetSelected(false);
		}
		SetSelected(true);
		(ctrl.parentScreen as UISelectItemMsgBoxScreen).OnClickSelect(itemInfo);
	}

	public void SetSelected(bool select)
	{
		isSelect                = select;
		GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, isSelect);
	}
	public void UpdateScreen(SprotoType.ItemInfo _itemInfo)
	{
		itemInfo = _itemInfo;
		// The enhancement label is hidden up front and shown again only when the level is above
		// zero, e.g. itemUpLevel 3 shows "+3"; for a null item only this hiding happens.
		GameObjectEx.SetActiveEx(m_Ctrl.txtQianghua, false);
		if(itemInfo != null)
		{
			GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, isSelect);
			GameObjectEx.SetActiveEx(m_Ctrl.imgAngle, false);
			var     itemDef              = Common.m_Configs.GetItemByID(itemInfo.itemId);
			m_Ctrl.imgIcon.sprite        = UITool.GetItemSprite(itemDef.imageId);
			m_Ctrl.txtName.text          = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDef.ID);
			if(_itemInfo.itemUpLevel > 0)
			{
				m_Ctrl.txtQianghua.text      = "+" + _itemInfo.itemUpLevel.ToString();
				GameObjectEx.SetActiveEx(m_Ctrl.txtQianghua, true);
			}
		}
	}
}
