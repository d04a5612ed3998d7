/*
 * Fills one required-item slot with the item icon and amount, an owned/needed count coloured by
 * whether the player has enough, and a button that opens the item tips window for that id.
 */
using UnityEngine;

public class UIFaBuXuanShangItemItemScreen : SubScreenBase
{
    private UIFaBuXuanShangItemItemCtrl m_Ctrl;
    public UIFaBuXuanShangItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFaBuXuanShangItemItemCtrl;
    }

    public void Updata(long id, long num)
    {
        var itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
        itemScreen.UpdateItemById(id, (int)num);
        SetNum(id, num);

        // Clearing first stops a reused slot from stacking handlers that would open an older id.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UITipsItemSynthesisScreen>(
                new UITipsItemSynthesisScreenParameter((int)id, true), true);
        });
    }

    private void SetNum(long itemId, long needNum)
    {
        m_Ctrl.txtNum.color = Color.white;
        int ownedCount = Singleton<ItemLogic>.Instance.GetItemCount(itemId);
        // Owning 3 of 5 shows "3/5" with the 3 in red, and owning 5 or more shows it in green. The
        // base colour is reset to white so only the owned number is tinted.
        if (ownedCount < needNum)
        {
            m_Ctrl.txtNum.text = $"<color=#ff0000>{ownedCount}</color>/{needNum}";
        }
        else
        {
            m_Ctrl.txtNum.text = $"<color=#36ff00>{ownedCount}</color>/{needNum}";
        }
    }
}
