/*
 * Drives one reusable cell of the same-item selector list, showing either a bag pet or a bag item.
 * OnInit binds the button; a click clears the highlight on every cell of the shared reuseLayout,
 * highlights this one, and passes this cell's item and pet to the parent UISameItemSelecterScreen.
 * The parent fills the cell through one of the two UpdateScreen overloads.
 */
using UnityEngine;

public class UISameItemSelecterItemScreen : SubScreenBase
{
    private UISameItemSelecterItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    public SprotoType.ItemInfo itemInfo;
    public SprotoType.PetInfo petInfo;
    public bool isSelect = false;

    public UISameItemSelecterItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISameItemSelecterItemCtrl;
        m_Param = param as ScrollCellParameter;

        // Removing old listeners first keeps a repeated OnInit from stacking click handlers.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }
    private void OnClickBtn()
    {
        // Every cell in the layout is cast and called without a null check, so all cells must be
        // this screen type.
        foreach(SubScreenBase screen in m_Param.reuseLayout.subScreenList)
        {
            (screen as UISameItemSelecterItemScreen).SetSelected(false);
        }
        // The parent screen receives both fields; in this screen only one kind is ever filled, so
        // the other arrives as null.
        SetSelected(true);

        (ctrl.parentScreen as UISameItemSelecterScreen).OnClickSelect(itemInfo, petInfo);
    }
    public void SetSelected(bool select)
    {
        isSelect = select;
        m_Ctrl.imgSelect.SetActiveEx(isSelect);
    }
    public void SetSelectOk(bool show)
    {
        m_Ctrl.imgAngle.SetActiveEx(show);
    }
    public void UpdateScreen(SprotoType.PetInfo _petInfo)
    {
        petInfo = _petInfo;
        // A null pet only clears the stored field; the icon and name keep showing the previous
        // entry.
        if (petInfo != null)
        {
            m_Ctrl.imgSelect.SetActiveEx(isSelect);
            m_Ctrl.imgAngle.SetActiveEx(false);
            m_Ctrl.imgIcon.sprite = UITool.GetPetStaticImage(petInfo.imageId);
            m_Ctrl.txtName.text = petInfo.name;
        }
    }
    public void UpdateScreen(SprotoType.ItemInfo _itemInfo)
    {
        itemInfo = _itemInfo;
        if ( itemInfo != null )
        {
            // The highlight is re-applied from this cell's isSelect flag, and the mark is always
            // hidden on refresh.
            m_Ctrl.imgSelect.SetActiveEx(isSelect);
            m_Ctrl.imgAngle.SetActiveEx(false);
            Data.ItemDefine _itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
            m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(_itemDefine.imageId);
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById( _itemDefine.ID );
        }
    }
}
