/*
 * Drives one cell of a battle item picker: UpdateItem shows an item's count and icon and greys it
 * with a stop marker when it can't be used, SetSelected toggles the selection frame, and a click
 * on a usable item opens its details and broadcasts its index as the selection.
 */
using Data;
using SprotoType;

public class BattleSelectItemCellScreen : SubScreenBase
{
    private BattleSelectItemCellCtrl m_Ctrl;
    public ItemInfo itemInfo;
    private bool isCanUse = false;

    public BattleSelectItemCellScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as BattleSelectItemCellCtrl;
        m_Ctrl.imgSelect.SetActiveEx(false);
        m_Ctrl.btnItem.onClick.AddListener(OnClickItem);
        m_Ctrl.stop.SetActiveEx(false);
    }

    /// <summary>
    /// A null item hides the count and icon and leaves the cell empty.
    /// </summary>
    public void UpdateItem(ItemInfo _itemInfo, bool _isCanUse = true)
    {
        isCanUse = _isCanUse;
        itemInfo = _itemInfo;
        m_Ctrl.txtNum.SetActiveEx(_itemInfo != null);
        m_Ctrl.imgIcon.SetActiveEx(_itemInfo != null);

        // The grey effect and the stop marker follow the usable flag even when the cell is empty.
        if (isCanUse)
        {
            m_Ctrl.imgIcon.GetComponent<UIGrey>().UnApply();
            m_Ctrl.stop.SetActiveEx(false);
        }
        else
        {
            m_Ctrl.imgIcon.GetComponent<UIGrey>().Apply();
            m_Ctrl.stop.SetActiveEx(true);
        }

        if (_itemInfo != null)
        {
            ItemDefine m_def = Common.m_Configs.GetItemByID((int)itemInfo.itemId);
            m_Ctrl.txtNum.text = itemInfo.overlay.ToString();
            m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(m_def.imageId);
        }
    }

    public void SetSelected(bool isSelect)
    {
        m_Ctrl.imgSelect.SetActiveEx(isSelect);
    }

    private void OnClickItem()
    {
        // Empty or unusable cells ignore clicks; -1 is passed unchanged as the second broadcast
        // argument.
        if (itemInfo!=null&&isCanUse)
        {
            UITool.OpenUIItemDetailsScreen(itemInfo.itemId, itemInfo, EUIItemMode.Look);
            EventManager.OnSelectItem.BroadcastMessage(itemInfo.itemIndex, -1L);
        }

    }
}
