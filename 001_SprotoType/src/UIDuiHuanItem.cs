/*
 * A selectable cell of a scrolling list. UpdateScreen shows the exchange's target item name and
 * icon. A click announces the exchange and the cell index through OnSelectNpcCompose, then moves
 * the highlight to this cell. isSelected is kept on the screen so that refilling a reused cell
 * keeps its highlight.
 */
using TMPro;
using UnityEngine.UI;

public class UIDuiHuanItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl commonItemCtrl;
    public Button togSelect;
    public TextMeshProUGUI txtName;
    public Image imgSelect;
}

public class UIDuiHuanItemScreen : SubScreenBase
{
    private UIDuiHuanItemCtrl m_Ctrl;

    private ScrollCellParameter m_Param;

    private Data.ExchangeItemDefine exchange;

    private bool isSelected;

    public UIDuiHuanItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIDuiHuanItemCtrl;
        m_Param = param as ScrollCellParameter;
        InitEvent();
    }

    private void InitEvent()
    {
        m_Ctrl.togSelect.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        EventManager.OnSelectNpcCompose.BroadcastMessage(exchange, m_Param.index);

        // Clears the highlight on every other cell of the same reuseLayout; each entry there is
        // cast to UIDuiHuanItemScreen, so the list must hold only this cell type.
        foreach (SubScreenBase screen in m_Param.reuseLayout.subScreenList)
        {
            UIDuiHuanItemScreen duiHuanItemScreen = screen as UIDuiHuanItemScreen; //目标配置表项
            if(duiHuanItemScreen != this)
                duiHuanItemScreen.Selected(false);
        }

        Selected(true);
    }

    private void Selected(bool selected)
    {
        isSelected = selected;
        m_Ctrl.imgSelect.SetActiveEx(isSelected);
    }

    public void UpdateScreen(Data.ExchangeItemDefine _exchange)
    {
        exchange = _exchange;

        Data.ItemDefine temporaryitemDef = Common.m_Configs.GetItemByID(exchange.targetId);
        if (temporaryitemDef == null)
            UnityEngine.Debug.Log("exchange.targetId：" + exchange.targetId + "不存在");


        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(temporaryitemDef.ID);

        m_Ctrl.parentScreen.CreateSubScreen<UICommonItemScreen>(m_Ctrl.commonItemCtrl).UpdateItemById(exchange.targetId);
        // Reapplies the stored highlight after the cell's content changes.
        m_Ctrl.imgSelect.SetActiveEx(isSelected);
    }

}
