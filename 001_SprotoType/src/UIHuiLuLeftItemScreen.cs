/*
 * Fills one item cost row: Init hides the frame, add and check images, then Updata shows the item
 * and a count text that StringUtil builds from the item id, required amount and role id.
 */
using Data;
using UnityEngine;

public class UIHuiLuLeftItemScreen : SubScreenBase
{
    private UIHuiLuLeftItemCtrl m_Ctrl;

    public UIHuiLuLeftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIHuiLuLeftItemCtrl;

        InitScreen();
    }



    private void InitScreen()
    {
        m_Ctrl.imgKuang.SetActiveEx(false);
        m_Ctrl.imgAdd.SetActiveEx(false);
        m_Ctrl.imgGou.SetActiveEx(false);
    }

    /// <summary>
    /// num is the amount already scaled by UIHuiLuLeftScreen.GetHuoBi, so the same figure feeds
    /// both the widget and the count text.
    /// </summary>
    public void Updata(long itemId,int num, long rid)
    {
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
        itemScreen.UpdateItemById(itemId, num);
        m_Ctrl.txtNum.text = StringUtil.GetItemCountAndNum(itemId, num, rid);
    }
    
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
