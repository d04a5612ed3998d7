/*
 * Lists an item's skills in a recycling layout of UICommonSkillScreen cells. OnInit sets the
 * layout up empty and hooks the cell callback. Updata then stores the list, sets the cell count
 * and rebuilds, and the layout calls OnUpdateItem for each visible index to fill the cell from the
 * stored list.
 */
using Data;
using System.Collections.Generic;

public class ItemRightInfoSkillsScreen : SubScreenBase
{
    private ItemRightInfoSkillsCtrl m_Ctrl;
    /// <summary>
    /// Holds the caller's list by reference, not a copy, so later changes by the caller show up on
    /// the next cell refresh.
    /// </summary>
    private List< itemSkill> skills;
    public ItemRightInfoSkillsScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (ItemRightInfoSkillsCtrl)ctrl;
        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UICommonSkillScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // The layout starts with zero cells, so nothing is drawn before the first Updata.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    public void Updata(List<itemSkill> _skills)
    {
        skills = _skills;

        // Count must be set before Rebuild, so the layout knows how many cells to lay out. A null
        // list throws here.
        m_Ctrl.reuseLayout.cellCount = skills.Count;
        m_Ctrl.reuseLayout.Rebuild( true);
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var cell = subScreenBase as UICommonSkillScreen;
        // The index comes from the layout and stays below cellCount, which was taken from this
        // same list.
        cell.UpdateItemBySkillId(skills[index].skillId,skills[index].skillLevel);
    }
}
