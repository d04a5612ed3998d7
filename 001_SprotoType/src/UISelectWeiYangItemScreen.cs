/*
 * A selectable cell of the item-picking list. The owning list's reuse layout binds it to an item
 * through Updata. A click broadcasts the cell's item id and index on EventManager.OnWeYangItem and
 * moves the highlight, so after a click only the clicked cell in the layout shows imgSelect.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UISelectWeiYangItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public Image imgSelect;
    public Button btn;
}

public class UISelectWeiYangItemScreen : SubScreenBase
{
    UISelectWeiYangItemCtrl m_Ctrl;
    ScrollCellParameter m_Param;


    bool isSelectl;
    public long itemId;
    long sindex;

    public UISelectWeiYangItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
           : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISelectWeiYangItemCtrl;
        m_Param = param as ScrollCellParameter;
        // Clearing the listeners first keeps a repeated OnInit from stacking a second click
        // handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            EventManager.OnWeYangItem.BroadcastMessage(itemId, sindex);
            // Clears the highlight on every other cell the layout holds before setting this one,
            // so the selection stays single.
            foreach (SubScreenBase item in m_Param.reuseLayout.subScreenList)
            {
                UISelectWeiYangItemScreen sub = item as UISelectWeiYangItemScreen;
                if (sub != this)
                    sub.OnSelect(false);
            }
            OnSelect(true);
        });
    }

    public void Updata(long _itemId, long _index)
    {
        itemId = _itemId;
        sindex = _index;
        ItemDefine item = Common.m_Configs.GetItemByID(itemId);
        if (item != null)
        {
            m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(item.imageId);
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemId);
        }

        // Reapplies the flag stored on this cell object. A reused cell keeps its highlight state
        // when it is rebound to a new item.
        OnSelect(isSelectl);
    }
    public void OnSelect(bool selected)
    {
        isSelectl = selected;
        m_Ctrl.imgSelect.SetActiveEx(isSelectl);
    }
}
