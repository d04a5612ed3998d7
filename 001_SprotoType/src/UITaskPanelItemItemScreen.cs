/*
 * Shows one item entry in the task panel: the icon comes from the item's configured definition and
 * the count text from the item id and itemNum, with a new UICommonItemScreen built over the same
 * control on every UpdateScreen call.
 */
using Data;

public class UITaskPanelItemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public TMPro.TextMeshProUGUI txt;
}
public class UITaskPanelItemItemScreen : SubScreenBase
{
    UITaskPanelItemItemCtrl m_Ctrl;
    public UITaskPanelItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITaskPanelItemItemCtrl;
    }

    public void UpdateScreen(TaskItemSet itemSet)
    {
        var itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        itemScreen.Init();
        // The icon is set from the looked-up item definition rather than by item id.
        var itemData = Common.m_Configs.GetItemByID(itemSet.itemId);
        itemScreen.UpdateItemByItemDefine(itemData);
        m_Ctrl.txt.text = StringUtil.GetItemCountAndNum(itemSet.itemId, itemSet.itemNum);
    }
}
