/*
 * Drives one palette swatch inside a reuse layout. A click broadcasts the swatch colour through
 * OnSelectColor, which the badge editor takes as its brush, then clears the mark on every cell of
 * the same layout and marks this one. UpdateScreen sets the swatch colour.
 */
using UnityEngine;

public class UIFamlyBadgeItemScreen : SubScreenBase
{
    private UIFamlyBadgeItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;

    public UIFamlyBadgeItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIFamlyBadgeItemCtrl;
        m_Param = param as ScrollCellParameter;
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    /// <summary>
    /// 点击按钮事件
    /// </summary>
    public void OnClickBtn()
    {
        EventManager.OnSelectColor.BroadcastMessage(m_Ctrl.imgColor.color);
        // Every cell in the layout is assumed to be a UIFamlyBadgeItemScreen.
        foreach (SubScreenBase baseItem in m_Param.reuseLayout.subScreenList)
        {
            (baseItem as UIFamlyBadgeItemScreen).SetSelect(false);
        }
        SetSelect(true);
    }

    /// <summary>
    /// 设选中状态
    /// </summary>
    /// <param name="isSeleted"></param>
    public void SetSelect(bool isSeleted)
    {
        m_Ctrl.imgSelect.SetActiveEx(isSeleted);
    }

    /// <summary>
    /// 刷新界面数据
    /// </summary>
    /// <param name="color"></param>
    public void UpdateScreen(Color color)
    {
        m_Ctrl.imgColor.color = color;
    }

}
