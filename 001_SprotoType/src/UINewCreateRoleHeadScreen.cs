/*
 * Runs one selectable portrait cell in the role-creation head list. UpdateItem stores the head id,
 * loads its sprite and names the object after it. A click broadcasts this cell through
 * OnSelectNewCreateRoleHead so the owning screen can deselect the other cells, and then marks this
 * cell selected.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
/// <summary>
/// 创建角色头
/// </summary>
public class UINewCreateRoleHeadScreen : SubScreenBase
{
    UINewCreateRoleHeadCtrl m_Ctrl;
    public long id;
    /// <summary>
    /// 是否选中
    /// </summary>
    bool isSelect;

    public UINewCreateRoleHeadScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewCreateRoleHeadCtrl;

        m_Ctrl.imgSelected.SetActiveEx(false);
        // Clearing listeners first keeps a reused control from running OnClick more than once per
        // click.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        // The broadcast goes out before this cell marks itself, so the receiver clears the other
        // cells and this one ends up selected.
        EventManager.OnSelectNewCreateRoleHead.BroadcastMessage(this);
        SetSelect(true);
    }

    public void SetSelect(bool _isSelect)
    {
        isSelect = _isSelect;
        m_Ctrl.imgSelected.SetActiveEx(isSelect);
    }

    public void UpdateItem(long _id)
    {
        id = _id;
        m_Ctrl.imgHead.sprite = UITool.GetHeadSprite(id);
        ctrl.gameObject.name = _id.ToString();
        // Reapplies the stored flag so a recycled cell shows a marker that matches isSelect.
        SetSelect(isSelect);
    }
}
