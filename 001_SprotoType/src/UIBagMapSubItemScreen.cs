/*
 * Shows one selectable entry under an expanded item map row, looked up by its item book id. A
 * click clears the selection mark on every other cell in the fold layout's subCellScreenList,
 * marks this cell, and broadcasts its id and definition through OnSelectBagItem. The selected flag
 * is stored in the cell, so UpdateItem re-applies it when the cell is given a new id.
 */
using TMPro;
using UnityEngine.UI;

public class UIBagMapSubItemCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public Button btn;
    public UICommonItemCtrl commonItemCtrl;
}

public class UIBagMapSubItemScreen : SubScreenBase
{
    private UIBagMapSubItemCtrl m_Ctrl;

    private ScrollCellParameter m_Param;
    private FoldReuseLayout reuseLayout;
    private bool isSelect;
    private long id;

    public UIBagMapSubItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBagMapSubItemCtrl;
        m_Param = param as ScrollCellParameter;
        reuseLayout = m_Param.reuseLayout as FoldReuseLayout;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    private Data.ItemBookDefine itemBookSubDef;

    private void OnClickBtn()
    {
        foreach (var cell in reuseLayout.subCellScreenList.Values)
        {
            // Every other cell is cast to UIBagMapSubItemScreen, so the list must hold only cells
            // of this type.
            if (cell!=this)
            {
                (cell as UIBagMapSubItemScreen).SetSelect(false);
            }
        }

        SetSelect(true);
        
        EventManager.OnSelectBagItem.BroadcastMessage(id,itemBookSubDef);
    }

    public void SetSelect(bool selected)
    {
        isSelect = selected;
        GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, selected);
    }

    public void UpdateItem(long _id)
    {
        id = _id;
        SetSelect(isSelect);
        // When no definition exists for the id, the icon widget is not updated and keeps what it
        // showed before.
        itemBookSubDef= Common.m_Configs.GetItemBookByID(id);
        if (itemBookSubDef!=null)
        {
            UICommonItemScreen uiCommonItemScreen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
            uiCommonItemScreen.UpdateItemById(itemBookSubDef.itemId,0);
        }
    }
}
