/*
 * Shows one material entry of an item map page. UpdateItem looks up the item config by itemId.
 * When the config is found, the common item widget shows that item and txtNum shows a count string
 * built from the item ID and itemNum. When no config exists, the entry is shown as a currency of
 * currencyType, its currencyValue goes into txtName, and txtNum is hidden.
 */
using Data;
using TMPro;
using UnityEngine;

public class UIBagMapMaterialItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtNum;
}

public class UIBagMapMaterialItemScreen : SubScreenBase
{
    private UIBagMapMaterialItemCtrl m_Ctrl;

    public UIBagMapMaterialItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBagMapMaterialItemCtrl;
    }

    public void UpdateItem(ItemBookInfo itemBookInfo)
    {
        ItemDefine item = Common.m_Configs.GetItemByID(itemBookInfo.itemId);
        // A new UICommonItemScreen wrapper is built and initialised on every call, always over the
        // same itemCtrl.
        UICommonItemScreen uiCommonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        uiCommonItemScreen.Init();
        if (item!=null)
        {
            uiCommonItemScreen.UpdateItemByItemDefine(item, 0);
            m_Ctrl.txtNum.text=StringUtil.GetItemCountAndNum(item.ID, itemBookInfo.itemNum);
            GameObjectEx.SetActiveEx(m_Ctrl.txtNum, true);
        }
        else
        {
            uiCommonItemScreen.UpdateItemByType((activityrequirecurrencyEnumA)itemBookInfo.currencyType,0);
            m_Ctrl.txtName.text=itemBookInfo.currencyValue.ToString();
            GameObjectEx.SetActiveEx(m_Ctrl.txtNum, false);
        }
    }
}
