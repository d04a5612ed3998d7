/*
 * Draws one record row of the ReuseLayout list and keeps one highlighted row across all cells. A
 * click broadcasts index+1 on OnXiSuiRZ, copies the clicked index into every cell's selectedIndex,
 * and highlights only this cell. Updata then sets the highlight whenever a cell is given a record.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UIXiSuiRZItemScreen : SubScreenBase
{
    private UIXiSuiRZItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    private int index;
    /// <summary>
    /// -1 matches no record index, so no row is highlighted before the first click.
    /// </summary>
    private int selectedIndex = -1;
    public UIXiSuiRZItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIXiSuiRZItemCtrl;
        m_Param = param as ScrollCellParameter;
        // Clearing first keeps a repeated init from stacking a second click handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        // The +1 leaves zero free to mean no selection for the listener; for example, row 0 sends
        // 1.
        EventManager.OnXiSuiRZ.BroadcastMessage(index+1);
        foreach (var subScreen in m_Param.reuseLayout.subScreenList)
        {
            UIXiSuiRZItemScreen screen3 = subScreen as UIXiSuiRZItemScreen;
            screen3.selectedIndex = index;
            if (screen3!=this)
            {
                screen3.SetSelect(false);
            }
        }
        SetSelect(true);
    }

    public void Updata(petRandAttrGetRecordInfo petRand,int _index)
    {
        index = _index;
        m_Ctrl.txts[0].text = petRand.hp.ToString();
        m_Ctrl.txts[1].text = petRand.gj.ToString();
        m_Ctrl.txts[2].text = petRand.fy.ToString();
        m_Ctrl.txts[3].text = petRand.mj.ToString();
        // Applies the flag from the selected record index shared by the cells, since the record
        // alone does not carry it.
        SetSelect(index == selectedIndex);
    }

    private void SetSelect(bool selected)
    {
        m_Ctrl.imgSelect.SetActiveEx(selected);
    }
}
