/*
 * Fills one required-item cell of a market row. It shows the item icon with the needed amount and
 * a count text, and makes the cell's button open the item synthesis tips for that item id. The
 * parent row's layout callback calls Updata, which relies on OnInit having already bound m_Ctrl.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using SprotoType;

public class UIXuanShangGuangChangItemItemScreen : SubScreenBase
{
    private UIXuanShangGuangChangItemItemCtrl m_Ctrl;

    public UIXuanShangGuangChangItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = this.ctrl as UIXuanShangGuangChangItemItemCtrl;
    }

    public void Updata(SprotoType.newWtTaskInfothingInfo newWt)
    {
        /// 设置物品
        UICommonItemScreen commonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        commonItemScreen.UpdateItemById(newWt.id, (int)newWt.num);
        // The held count is always written as 0 here, so a need of 3 reads "0/3".
        m_Ctrl.txtNum.text = 0 + "/" + newWt.num.ToString();

        /// 跳转到物品获取界面
        m_Ctrl.btn.onClick.RemoveAllListeners();
        // Listeners are cleared first because a reused cell gets Updata again. Without this, each
        // refill would stack another handler on the button.
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            GameUIManager.Instance.OpenUI<UITipsItemSynthesisScreen>(new UITipsItemSynthesisScreenParameter((int)newWt.id));
        });
    }
}
