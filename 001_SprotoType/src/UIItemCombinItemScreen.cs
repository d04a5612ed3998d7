/*
 * Header cell in a folding list of exchange-item groups. It gets its row index and layout from a
 * ScrollCellParameter. Its label is the group name for a definition ID, and a click toggles the
 * row through the layout and then turns the arrow to match the new state.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinItemScreen : SubScreenBase
{
    private UIItemCombinItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    private FoldReuseLayout reuseLayout;

    public UIItemCombinItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIItemCombinItemCtrl)ctrl;
        m_Param = (ScrollCellParameter)base.param;
        // The cast throws unless the cell was created by a FoldReuseLayout.
        reuseLayout = (FoldReuseLayout)m_Param.reuseLayout;
        // Removing old listeners before adding keeps a re-initialised cell from firing OnClickBtn
        // more than once per click.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    public void UpdateScreen(ExchangeItemManageDefine itemManageDefine)
    {
        m_Ctrl.txt.text = SingletonTemplate<DataManager>.Instance.GetExchangeItemMangeGroupName(itemManageDefine.ID);
    }

    private void OnClickBtn()
    {
        // The layout is changed first, so IsCellFold below reads the state after the change.
        reuseLayout.ChangeCell(m_Param.index);
        if (reuseLayout.IsCellFold(m_Param.index))
        {
            // Folded: arrow turned 180 degrees. Unfolded: back to 0.
            m_Ctrl.imgArrow.transform.localRotation = Quaternion.Euler(0, 0, 180);
        }
        else
        {
            m_Ctrl.imgArrow.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }
}
