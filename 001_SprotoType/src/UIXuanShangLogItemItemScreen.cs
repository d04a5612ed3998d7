/*
 * Fills one required-item cell in a log row: the item icon with its needed amount, and a
 * held/needed count. The count is red when the player is short and green when they have enough.
 * The cell's button opens that item's synthesis tips. The held amount is read from ItemLogic when
 * Updata runs and is not refreshed afterwards.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using SprotoType;

public class UIXuanShangLogItemItemScreen : SubScreenBase
{
    private UIXuanShangLogItemItemCtrl m_Ctrl;
    private newWtTaskInfothingInfo newWt;
    /// <summary>
    /// Set by SetNum; true when the held count reaches the needed amount.
    /// </summary>
    private bool isEnough;

    public UIXuanShangLogItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = this.ctrl as UIXuanShangLogItemItemCtrl;
    }

    public void Updata(newWtTaskInfothingInfo _newWt)
    {
        newWt = _newWt;
        /// 设置物品
        UICommonItemScreen commonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        commonItemScreen.UpdateItemById(newWt.id, (int)newWt.num);
        SetNum(newWt.id, newWt.num);

        /// 跳转到物品获取界面
        m_Ctrl.btn.onClick.RemoveAllListeners();
        // Handlers are cleared first so a reused cell keeps one; the lambda reads the newWt field
        // at click time.
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            GameUIManager.Instance.OpenUI<UITipsItemSynthesisScreen>(new UITipsItemSynthesisScreenParameter((int)newWt.id));
        });
    }

    /// <summary>
    /// 设置物品数量显示
    /// </summary>
    private void SetNum(long itemId, long needNum)
    {
        int count = ItemLogic.Instance.GetItemCount(itemId);
        // An equal count counts as enough: holding 3 of 3 shows green 3/3, while holding 2 shows
        // red 2/3.
        if (count < needNum)
        {
            m_Ctrl.txtNum.text = string.Format("<color=#ff0000>{0}</color>/{1}", count, needNum);
            isEnough = false;
            return;
        }
        m_Ctrl.txtNum.text = string.Format("<color=#36ff00>{0}</color>/{1}", count, needNum);
        isEnough = true;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
