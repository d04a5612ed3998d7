/*
 * Shows one far-team map name in a reusable list and keeps a single cell selected. A click clears
 * the highlight on every other cell in the owning layout, selects this cell and broadcasts the map
 * ID through OnSelectAddress.
 */
using UnityEngine;

public class UINewFindTeamMapScreen : SubScreenBase
{
    private UINewFindTeamMapCtrl m_Ctrl;

    private ScrollCellParameter m_Param;

    private int mapId;

    /// <summary>
    /// Reapplied by Updata, so the highlight belongs to the cell, not to the map it currently
    /// shows.
    /// </summary>
    private bool OnSelect = false;
    public UINewFindTeamMapScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewFindTeamMapCtrl;
        // The parameter has to be a ScrollCellParameter, because its reuseLayout is used to reach
        // the sibling cells.
        m_Param = param as ScrollCellParameter;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void Updata(int _mapId)
    {
        mapId = _mapId;
        var define = Common.m_Configs.GetTransferByID(mapId);
        m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(define.nameId);
        SetSelect(OnSelect);
    }


    private void OnClick()
    {
        foreach (var sbase in m_Param.reuseLayout.subScreenList)
        {
            var item = sbase as UINewFindTeamMapScreen;
            if(item != this)
            {
                item.SetSelect(false);
            }
        }
        SetSelect(true);
        EventManager.OnSelectAddress.BroadcastMessage(mapId);
    }


    private void SetSelect(bool selected)
    {
        OnSelect = selected;
        m_Ctrl.imgSelect.SetActiveEx(OnSelect);
    }
}
