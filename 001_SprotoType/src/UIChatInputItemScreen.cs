/*
 * Shows one item in the chat input panel; clicking broadcasts Item mode with the stored id as text
 * and the marker.
 */
using UnityEngine;
using SprotoType;

public class UIChatInputItemScreen : SubScreenBase
{
    private UIChatInputItemCtrl m_Ctrl;
    private long id;
    private string biaozhi;
    public UIChatInputItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChatInputItemCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            EventManager.OnClickChatInputItem.BroadcastMessage(EUIChatInputMode.Item,id.ToString(),biaozhi);
        });
    }

    public void UpdateItem(ItemInfo itemInfo,long index,string _biaozhi)
    {
        biaozhi = _biaozhi;
        id = index;
        // A new UICommonItemScreen draws into the shared view on each update; here the passed
        // index, not itemInfo.itemIndex, is the slot.
        UICommonItemScreen tempScreen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
        tempScreen.UpdateItemByInfo(itemInfo,index);
    }
}
