/*
 * Shows one booth category tab, broadcasts its definition when clicked, and clears the highlight
 * on the other tabs in its layout.
 */
using Data;

public class UIBourseTabItemScreen : SubScreenBase
{
    private UIBourseTabItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    /// <summary>
    /// Selection state kept across Updata calls.
    /// </summary>
    private bool isSelect;
    ShopBoothNameDefine define;
    public UIBourseTabItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseTabItemCtrl;
        m_Param = param as ScrollCellParameter;
        m_Ctrl.toggle.onClick.RemoveAllListeners();
        m_Ctrl.toggle.onClick.AddListener(onClick);
    }

    public void onClick()
    {
        EventManager.OnClickBourseTabItem.BroadcastMessage(define);
        // Every other tab screen in the same layout is deselected before this one is selected, so
        // only the clicked tab stays highlighted.
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            var screen = item as UIBourseTabItemScreen;
            if (screen != this)
            {
                screen.OnSelect(false);
            }
        }
        OnSelect(true);
    }
    void OnSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.select.SetActiveEx(isSelect);
    }
    public void Updata(ShopBoothNameDefine _define, int index)
    {
        define = _define;
        m_Ctrl.symbol.text = LanguageUtil.GetLanguageMsgByID(define.mainName);
        // Reapplies the stored selection so the highlight still matches isSelect after the label
        // changes.
        OnSelect(isSelect);
    }
}
