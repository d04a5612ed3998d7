/*
 * Defines the cell ctrl and screen used by the three reward lists of the every-recharge panel.
 * Each cell wraps one `UICommonItemCtrl` and fills it from an `EveryRechargeItemList` entry.
 */
using Data;
using SprotoType;
using UnityEngine;

public class UIPayXyunItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
}

public class UIPayXyunItemScreen : SubScreenBase
{
    UIPayXyunItemCtrl m_Ctrl;

    public UIPayXyunItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPayXyunItemCtrl;
    }

    public void Updata(EveryRechargeItemList every)
    {
        // A fresh `UICommonItemScreen` is built over the same item ctrl on every update of a
        // reused cell.
        UICommonItemScreen icon = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        icon.Init();
        // The explicit cast narrows `itemNum` to `int` for `UpdateItemById`.
        icon.UpdateItemById(every.itemId, (int)every.itemNum);
    }
}
