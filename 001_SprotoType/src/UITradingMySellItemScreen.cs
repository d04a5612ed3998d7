/*
 * Renders one entry of either trade offer list, showing the item widget for type 1 and the pet
 * widget for any other type. The button is bound once in OnInit and reads the fields that Updata
 * stores. A click therefore broadcasts the entry the cell holds most recently, whether it belongs
 * to the local side, and the cell's highlight object.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITradingMySellItemCtrl : UISubCtrlBase
{
    public GameObject select;
    public UICommonItemCtrl commonItemCtrl;
    public CommonPetCtrl commonPetCtrl;
    public Button btn;
}

public class UITradingMySellItemScreen : SubScreenBase
{

    UITradingMySellItemCtrl m_Ctrl;
    ItemPet itemPet;
    bool isMe;
    public UITradingMySellItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITradingMySellItemCtrl;
        // The button reference is optional; without it, the cell does nothing when clicked.
        if (m_Ctrl.btn)
        {
            m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(() =>
            {
                EventManager.OnClickMySellItem.BroadcastMessage(itemPet, isMe, m_Ctrl.select);
            });
        }
    }

    public void Updata(ItemPet itemPet, bool isMe)
    {
        this.itemPet = itemPet;
        this.isMe = isMe;
        if (itemPet.type == 1)
        {
            m_Ctrl.commonItemCtrl.SetActiveEx(true);
            m_Ctrl.commonPetCtrl.SetActiveEx(false);
            var commonItem = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
            commonItem.UpdateItemById(itemPet.id, (int)itemPet.count, itemPet.index);
        }
        else
        {
            m_Ctrl.commonItemCtrl.SetActiveEx(false);
            m_Ctrl.commonPetCtrl.SetActiveEx(true);
            var commonPet = new CommonPetScreen(m_Ctrl.commonPetCtrl, null);
            commonPet.UpdatePet(itemPet.id, (int)itemPet.trans, (int)itemPet.level);
        }
    }

}
