/*
 * One cell in a reusable scroll list of gems. OnInit binds the cell button, and UpdateItem fills
 * the cell's id, index and info and renders the item. A click clears the highlight on every cell
 * in the shared layout, highlights this one and broadcasts the stored values through
 * EventManager.OnSelectGem.
 */
using UnityEngine;
using SprotoType;

public class UIItemGemItemScreen : SubScreenBase
{
    private UIItemGemItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;

    private long itemId;
    private long itemIndex;
    private ItemInfo itemInfo;

    public UIItemGemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIItemGemItemCtrl;
        m_Param = param as ScrollCellParameter;
        
        // Clearing listeners first keeps a re-initialised cell from registering OnClickBtn twice.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    public void OnClickBtn()
    {
        // Each entry of the layout's subScreenList is treated as a gem cell, so only one highlight
        // remains after the click.
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            (item as UIItemGemItemScreen).SelectItem(false);
        }
        SelectItem(true);
        // 通知宝石选择
        EventManager.OnSelectGem.BroadcastMessage(this.itemId, this.itemIndex,this.itemInfo);
    }

    public void SelectItem(bool isSelect)
    {
        m_Ctrl.imgSelect.SetActiveEx(isSelect);
    }

    public void UpdateItem(long _itemId,long _itemIndex, ItemInfo _itemInfo)
    {
        this.itemId = _itemId;
        this.itemIndex = _itemIndex;
        this.itemInfo = _itemInfo;

        // A new UICommonItemScreen is built over the same itemCtrl on each refill, and the
        // highlight is cleared so a reused cell starts unselected.
        UICommonItemScreen screen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        screen.Init();
        screen.UpdateItemById(itemId, 0, -1);
        m_Ctrl.imgSelect.SetActiveEx(false);
    }
}
