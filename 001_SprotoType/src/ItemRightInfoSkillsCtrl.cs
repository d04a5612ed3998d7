/*
 * Holds the recycling layout that lists an item's skills.
 */
using Data;

public class ItemRightInfoSkillsCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
}
