/*
 * Shows one required item and how many the player owns against the needed count. Updata draws the
 * item through a new UICommonItemScreen, then SetNum reads the owned count from ItemLogic.
 */
using UnityEngine;

public class UIXiSuiSaveItemScreen : SubScreenBase
{
    private UIXiSuiSaveItemCtrl m_Ctrl;
    public UIXiSuiSaveItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIXiSuiSaveItemCtrl;
    }

    public void Updata(long _id,long _num)
    {
        UICommonItemScreen screen1 = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        screen1.UpdateItemById(_id,(int)_num);
        SetNum(_id, _num);
    }
    private void SetNum(long itemId, long needNum)
    {
        long x_num = Singleton<ItemLogic>.Instance.GetItemCount(itemId);
        // Short stock is red and enough is green; for example, owning 3 of 5 shows a red 3
        // followed by /5.
        if (x_num < needNum)
        {
            m_Ctrl.txtNum.text = string.Format("<color=#ff0000>{0}</color>/{1}", x_num, needNum);
        }
        else
        {
            m_Ctrl.txtNum.text = string.Format("<color=#36ff00>{0}</color>/{1}", x_num, needNum);
        }
    }
}
