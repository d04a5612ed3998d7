/// <summary>
/// Represents one reusable player row in a scroll list. Updata binds a Role and shows its name. A
/// click broadcasts that role on OnWaiGuaRole and makes this the only selected row among the
/// layout's cells.
/// </summary>
public class UIModifierPlayerItemScreen:SubScreenBase
{
    private UIModifierPlayerItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;

    private Role role;
    private bool isSelect;

    public UIModifierPlayerItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIModifierPlayerItemCtrl) ctrl;
        m_Param = (ScrollCellParameter) param;
        // Clearing the listeners first keeps exactly one OnClick handler if OnInit runs again on a
        // reused cell.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);

    }

    public void OnClick()
    {
        EventManager.OnWaiGuaRole.BroadcastMessage(role);
        
        // Every cell in subScreenList is cast to this type, so the layout must hold only player
        // rows.
        foreach (var subScreenBase in m_Param.reuseLayout.subScreenList)
        {
            UIModifierPlayerItemScreen item = (UIModifierPlayerItemScreen) subScreenBase;
            if (item != this)
            {
                item.SetSelect(false);
            }
        }
        SetSelect(true);
    }
    
    public void Updata(Role _role)
    {
        role = _role;
        m_Ctrl.txtName.text = role.roleAttr.name;
        // Reapplies the stored selection so the highlight matches isSelect after the cell is
        // rebound.
        SetSelect(isSelect);
    }

    public void SetSelect(bool selected)
    {
        m_Ctrl.imgSelect.SetActiveEx(selected);
        isSelect = selected;
    }
    
}
