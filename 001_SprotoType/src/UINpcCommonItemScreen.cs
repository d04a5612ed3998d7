/*
 * One goods row in the NPC store list. It shows the item icon through a nested common item screen,
 * plus the name, price, currency icon and a highlight. OnClick broadcasts OnSelectNpcItem with the
 * goods entry and the cell index. It then clears the highlight on the other rows of the same
 * layout and sets its own. OnClick is reached from the row button or from tapping the nested icon.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINpcCommonItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtPrice;
    public Button          togSelect;
    public Image           imgSelect;
    public Image           imgCurrency;
}

public class UINpcCommonItemScreen : SubScreenBase
{
    private UINpcCommonItemCtrl m_Ctrl;

    private ScrollCellParameter m_Param;

    public UINpcCommonItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINpcCommonItemCtrl;
        m_Param = param as ScrollCellParameter;
        m_Ctrl.togSelect.onClick.AddListener(OnClick);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes every listener on the button, not only OnClick.
        m_Ctrl.togSelect.onClick.RemoveAllListeners();
    }

    public void OnClick()
    {
        EventManager.OnSelectNpcItem.BroadcastMessage(args, m_Param.index);
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            UINpcCommonItemScreen itemScreen = item as UINpcCommonItemScreen;
            if (itemScreen != this)
            {
                itemScreen.Selected(false);
            }
        }
        Selected(true);
    }

    private ItemDefine itemDef;

    private long itemId;

    private npcArgs args;

    private bool isSelected;

    public void Selected(bool selected)
    {
        isSelected = selected;
        m_Ctrl.imgSelect.SetActiveEx(isSelected);
    }

    /// <summary>
    /// The entry and id are stored even when the item config is missing. In that case no text or
    /// icon is changed.
    /// </summary>
    public void UpdateScreen(npcArgs npcArgs)
    {
        args = npcArgs;
        itemId = npcArgs.itemId;
        itemDef = Common.m_Configs.GetItemByID(itemId);
        if (itemDef != null)
        {
            // The callback makes tapping the nested icon select this row as well.
            m_Ctrl.parentScreen.CreateSubScreen<UICommonItemScreen>(m_Ctrl.itemCtrl, new UICommonItemScreenParameter(() =>
            {
                OnClick();
            })).UpdateItemById(itemId);
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDef.ID);
            m_Ctrl.txtPrice.text = npcArgs.price.ToString();
            m_Ctrl.imgCurrency.sprite = UITool.GetCurrencyImage((int) npcArgs.currency);
            // Reapplies the stored flag, so a refilled row keeps its highlight.
            Selected(isSelected);
        }
    }
}
