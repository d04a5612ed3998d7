/*
 * Shows one reward item in the task detail panel as an item icon plus a count text built from the
 * item id and itemNum.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UITaskInfoRightItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public TMPro.TextMeshProUGUI txt;
}
public class UITaskInfoRightItemScreen : SubScreenBase
{
    UITaskInfoRightItemCtrl m_Ctrl;
    public UITaskInfoRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITaskInfoRightItemCtrl;
    }

    public void Updata(TaskItemSet task)
    {
        // A null entry leaves the cell's previous contents; each non-null call builds a fresh
        // UICommonItemScreen over the same control.
        if (task != null)
        {
            var itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
            itemScreen.Init();
            itemScreen.UpdateItemById(task.itemId);
            m_Ctrl.txt.text = StringUtil.GetItemCountAndNum(task.itemId, task.itemNum);
        }
    }


}
