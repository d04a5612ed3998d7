/*
 * Fills the equipment detail panel for one bag item. OnInit caches the typed ctrl. InitScreen
 * resolves the item's config for name and icon, prints the four fixed stat bonuses, and shows the
 * first saved skill when it resolves to a known skill definition, hiding the skill slot otherwise.
 */
using UnityEngine;

public class UISameItemSelecterRightEquipScreen : SubScreenBase
{
    private UISameItemSelecterRightEquipCtrl m_Ctrl;
    public UISameItemSelecterRightEquipScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISameItemSelecterRightEquipCtrl;
    }

    /// <summary>
    /// itemInfo must be non-null and its itemId must resolve to a config entry, as both are read
    /// without checks.
    /// </summary>
    public void InitScreen(SprotoType.ItemInfo itemInfo)
    {
        Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById( itemDefine.ID );
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);

        m_Ctrl.txtHp.text = itemInfo.hpMaxFix.ToString();
        m_Ctrl.txtAtk.text = itemInfo.physicalAttackFix.ToString();
        m_Ctrl.txtDef.text = itemInfo.physicalDefenseFix.ToString();
        m_Ctrl.txtAgile.text = itemInfo.agileFix.ToString();

        // Only the first saved skill is shown; a null or empty list, or an unknown skill id, hides
        // the slot.
        if (itemInfo.skillSave != null && itemInfo.skillSave.Count > 0 )
        {
            Data.SkillDefine _skill = Common.m_Configs.GetSkillByID(itemInfo.skillSave[0].skillId);
            if (_skill != null)
            {
                m_Ctrl.skillCtrl.SetActiveEx(true);
                // Each InitScreen call creates a new skill sub-screen on the parent screen for the
                // slot.
                ctrl.parentScreen.CreateSubScreen<UICommonSkillScreen>(m_Ctrl.skillCtrl, new UICommonSkillScreenParameter(_skill, (int)itemInfo.skillSave[0].skillLevel));
            }
            else
            {
                m_Ctrl.skillCtrl.SetActiveEx(false);
            }
        }
        else
        {
            m_Ctrl.skillCtrl.SetActiveEx(false);
        }
    }
}
