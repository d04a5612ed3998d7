/*
 * One recipe cell in the crafting screen's upper list. It shows the item whose id equals the
 * recipe's ID and, when clicked, broadcasts the recipe through OnCaiLiaoHec and moves the
 * highlight to itself. Because cells are reused while scrolling, the highlight is tied to the
 * recipe through the static selectedExchange rather than to the cell.
 */
using UnityEngine;
using UnityEngine.UI;
using Data;

public class UICaiLiaoHeChengItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl commonItemCtrl;
    public Button togSelect;
    public TMPro.TextMeshProUGUI txtName;
    public Image imgSelect;

}

public class UICaiLiaoHeChengItemScreen : SubScreenBase
{
    private UICaiLiaoHeChengItemCtrl m_Ctrl = null;
    private ScrollCellParameter m_Param = null;
    private ItemMakeForNewDefine exchange;
    private bool isSelected = false;
    /// <summary>
    /// Static, so it is shared by every cell and outlives the screen instance.
    /// </summary>
    private static ItemMakeForNewDefine selectedExchange = null;

    public UICaiLiaoHeChengItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UICaiLiaoHeChengItemCtrl;
        m_Param = param as ScrollCellParameter;
        InitEvent();
    }

    private void InitEvent()
    {
        m_Ctrl.togSelect.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        // The broadcast goes out first. Then the other cells in the same layout are deselected and
        // this one is selected.
        EventManager.OnCaiLiaoHec.BroadcastMessage(exchange);
        foreach(var item in m_Param.reuseLayout.subScreenList)
        {
            var itemScreen = item as UICaiLiaoHeChengItemScreen;
            if (itemScreen!=this)
            {
                itemScreen.Selected(false);
            }
        }
        Selected(true);
    }

    private void Selected(bool selected)
    {
        isSelected = selected;
        if (selected)
        {
            selectedExchange = exchange;
        }
        m_Ctrl.imgSelect.SetActiveEx(isSelected);
    }

  

    //更新合成项
    public void UpdateScreen(ItemMakeForNewDefine _exchangeItemDefine)
    {
        exchange = _exchangeItemDefine;
        // The recipe's ID is used directly as an item ID for the name and the icon.
        ItemDefine itemDefine = Common.m_Configs.GetItemByID(exchange.ID);
        if (itemDefine == null)
        {
            Debug.Log("exchange.targetId："+exchange.ID+"不存在");
        }
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID);

        var commonItemScreen = m_Ctrl.parentScreen.CreateSubScreen<UICommonItemScreen>(m_Ctrl.commonItemCtrl);
        commonItemScreen.UpdateItemById(exchange.ID);

        // isSelected follows the recipe shown in this cell, not the cell object.
        isSelected = exchange == selectedExchange;
        m_Ctrl.imgSelect.SetActiveEx(isSelected);
    }
}
