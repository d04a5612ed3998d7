/*
 * Shows one bag item in the quick-pick panel; clicking broadcasts Item mode with the item's key as
 * text and the panel's marker.
 */
using UnityEngine;

public class UIChatEasyItemScreen : SubScreenBase
{
    private UIChatEasyItemCtrl m_Ctrl;
    private long id;
    private string biaozhi;
    public UIChatEasyItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChatEasyItemCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            EventManager.OnClickChatInputItem.BroadcastMessage(EUIChatInputMode.Item, id.ToString(), biaozhi);
        });
    }

    public void Updata(SprotoType.ItemInfo itemInfo, long index, string _biaozhi)
    {
        id = index;
        biaozhi = _biaozhi;
        // A new UICommonItemScreen draws the item into the shared view on every update; the slot
        // passed is itemInfo.itemIndex, not the key.
        UICommonItemScreen tempScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        tempScreen.UpdateItemByInfo(itemInfo, itemInfo.itemIndex);
    }
}
