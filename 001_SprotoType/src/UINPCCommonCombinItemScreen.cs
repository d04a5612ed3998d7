/*
 * One selectable row in the list of compose recipes, showing the target item's name and icon plus
 * a highlight. Clicking broadcasts OnSelectNpcCompose with the recipe and the cell index. It then
 * clears the highlight on every other row of the same reuse layout and sets its own. UpdateScreen
 * reapplies the stored selection flag, so a row keeps its highlight when it is refilled.
 */
using Data;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINPCCommonCombinItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl commonItemCtrl;
    public Button              togSelect;
    public TextMeshProUGUI     txtName;
    public Image               imgSelect;
}

public class UINPCCommonCombinItemScreen : SubScreenBase
{
    private UINPCCommonCombinItemCtrl m_Ctrl;

    private ScrollCellParameter m_Param;
    public UINPCCommonCombinItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINPCCommonCombinItemCtrl;
        m_Param = param as ScrollCellParameter;
        InitEvent();
    }

    private void InitEvent()
    {
        m_Ctrl.togSelect.onClick.AddListener(OnClick);
    }
    

    private  ExchangeItemDefine exchange;
    public void OnClick()
    {
        // The broadcast goes out first, so listeners see the new selection before the highlights
        // change.
        EventManager.OnSelectNpcCompose.BroadcastMessage(exchange, m_Param.index);
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            // The cast result is used without a null check, so every cell in this layout must be
            // of this type.
            UINPCCommonCombinItemScreen itemScreen = item as UINPCCommonCombinItemScreen;
            if (itemScreen != this)
            {
                itemScreen.Selected(false);
            }
        }
        Selected(true);
    }

    private bool isSelected;
    private void Selected(bool selected)
    {
        isSelected = selected;
        m_Ctrl.imgSelect.SetActiveEx(isSelected);
    }
    public void UpdateScreen(ExchangeItemDefine _exchange)
    {

        exchange = _exchange;

        ItemDefine item = Common.m_Configs.GetItemByID(exchange.targetId);
        // A missing target item is only logged. The name and icon are still requested with the
        // same id.
        if (item == null)
        {
            UnityEngine.Debug.Log("exchange.targetId：" + exchange.targetId + "不存在");
        }
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(exchange.targetId);
        m_Ctrl.parentScreen.CreateSubScreen<UICommonItemScreen>(m_Ctrl.commonItemCtrl).UpdateItemById(exchange.targetId);
        // Reapplies the stored flag rather than resetting it, so a refreshed row keeps its
        // highlight.
        m_Ctrl.imgSelect.SetActiveEx(isSelected);
    }
}
