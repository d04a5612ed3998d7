/*
 * A cell for one item attachment. It builds a common item view, and a tap on that view toggles
 * this cell's tick and broadcasts the item. The parent screen reacts by adding the item to its
 * pick list or removing it, so the tick and the pick list change together.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UIGetMailFujianItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Image imgGou;
}

public class UIGetMailFujianItemScreen : SubScreenBase
{
    UIGetMailFujianItemCtrl m_Ctrl;
    ItemInfo info;
    bool isSelect = false;
    public UIGetMailFujianItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIGetMailFujianItemCtrl)ctrl;
    }

    public void Updata(ItemInfo itemInfo)
    {
        // Another item (a reload clears the parent's ticks) starts unticked; the same item, shown
        // again after a scroll, keeps its tick.
        if (info != itemInfo) isSelect = false;
        info = itemInfo;
        // Every Updata builds a new item view over the same controller. The click lambda flips the
        // tick first and then broadcasts, so one tap changes both the tick and the parent's pick
        // list.
        var uiBagItem = new UICommonItemScreen(m_Ctrl.itemCtrl, new UICommonItemScreenParameter(() =>
        {
            OnSelect(!isSelect);
            EventManager.OnGetMailItem.BroadcastMessage(itemInfo);
        }));
        uiBagItem.Init();
        uiBagItem.UpdateItemByInfo(itemInfo, itemInfo.itemIndex);
        // This reapplies the stored tick to the image after the view has been rebuilt.
        OnSelect(isSelect);
    }

    void OnSelect(bool selected)
    {
        m_Ctrl.imgGou.SetActiveEx(selected);
        isSelect = selected;
    }
}
