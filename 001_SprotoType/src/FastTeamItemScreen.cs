/*
 * A scroll-list cell that shows one role's name, level and head icon, plus a selection mark
 * (imgJob) that a click turns on or off. OnInit binds the controller and the reuse-layout
 * parameter and hooks the button. UpdateItem refills the cell for whatever role it now shows.
 * OnClick broadcasts a select or cancel event and flips the mark. In leader cells, selecting
 * clears the mark on every other cell in the same layout, and clicking an already-selected leader
 * does nothing.
 */
using SprotoType;

public class FastTeamItemScreen : SubScreenBase
{
    private FastTeamItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    public RoleSwitchInfo roleInfo;
    public bool isSelect = false;

    public FastTeamItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as FastTeamItemCtrl;
        m_Param = param as ScrollCellParameter;

        // Clearing listeners first means that running OnInit again still leaves exactly one
        // OnClick handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void UpdateItem(RoleSwitchInfo _roleInfo)
    {
        m_Ctrl.imgJob.SetActiveEx(false);
        bool sameRole = roleInfo == _roleInfo;
        roleInfo = _roleInfo;
        m_Ctrl.txtName.text = roleInfo.name;
        m_Ctrl.txtLv.text = "Lv" + roleInfo.level;
        m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(roleInfo.headId);

        // The job image was hidden above, and this restores it from isSelect, so a cell keeps its
        // selection only while it still shows the same role.
        SetSelect(isSelect && sameRole);
    }

    public void SetSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.imgJob.SetActiveEx(selected);
    }

    private void OnClick()
    {
        // The visible mark is the selection state; SetSelect always sets isSelect and imgJob
        // together, so the two agree.
        if (!m_Ctrl.imgJob.GetActiveEx())
        {
            // The event fires before the other cells are cleared and before this cell is marked.
            EventManager.OnFastTeamSelectItem.BroadcastMessage(this, m_Ctrl.isLeader);
            if (m_Ctrl.isLeader)
            {
                foreach (var v in m_Param.reuseLayout.subScreenList)
                {
                    FastTeamItemScreen otherItem = v as FastTeamItemScreen;
                    if (otherItem != this)
                    {
                        otherItem.SetSelect(false);
                    }
                }
            }
            SetSelect(true);
        }
        else
        {
            // A selected leader cell ignores clicks, so it stays picked until another leader cell
            // is clicked.
            if (!m_Ctrl.isLeader)
            {
                SetSelect(false);
                EventManager.OnFastTeamCancelSelectItem.BroadcastMessage(this, m_Ctrl.isLeader);
            }
        }
    }
}
