/*
 * Fills the plain item detail panel. OnInit caches the typed ctrl. InitScreen resolves the item's
 * config by itemId, then uses its ID for the name and description and its imageId for the icon.
 */
using UnityEngine;

public class UISameItemSelecterRightItemScreen : SubScreenBase
{
    private UISameItemSelecterRightItemCtrl m_Ctrl;
    public UISameItemSelecterRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISameItemSelecterRightItemCtrl;
    }

    public void InitScreen(SprotoType.ItemInfo itemInfo)
    {
        Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById( itemDefine.ID );
        m_Ctrl.txtDes.text = SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(itemDefine.ID);
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);

    }
}
