/*
 * One reusable cell of the trading warehouse grid, showing either a stored item or a stored pet.
 * The parent screen fills it through UpdataItem or UpdataPet, and each of these clears the other
 * field, so at most one is set. Clicking a filled cell broadcasts the item, the pet and this
 * cell's gou object through EventManager.OnClickTradingWarehouse, so the parent screen can toggle
 * the selection.
 */
using Data;
using UnityEngine;
using SprotoType;
using UnityEngine.UI;

public class UITradingWarehouseItemItemScreen : SubScreenBase
{
    UITradingWarehouseItemItemCtrl m_Ctrl;
    ItemInfo itemInfo;
    PetInfo petInfo;

    public UITradingWarehouseItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UITradingWarehouseItemItemCtrl;
        m_Ctrl.gou.SetActive(false);
        // Listeners are cleared first, so a cell initialized again does not fire the broadcast
        // twice.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // Empty cells ignore clicks.
            if (itemInfo == null && petInfo == null)
            {
                return;

            }
            EventManager.OnClickTradingWarehouse.BroadcastMessage(itemInfo, petInfo, m_Ctrl.gou);
        });

    }
    public void UpdataItem(ItemInfo _itemInfo)
    {
        itemInfo = _itemInfo;
        petInfo = null;
        if (itemInfo != null)
        {
            // The sprite comes from the config entry for itemId, and the text shows the overlay
            // value.
            ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
            m_Ctrl.icon.sprite = UITool.GetItemSprite(itemDefine.imageId);
            m_Ctrl.txt.text = itemInfo.overlay.ToString();
            m_Ctrl.icon.SetActiveEx(true);
            m_Ctrl.txt.SetActiveEx(true);

        }
        else
        {
            m_Ctrl.icon.SetActiveEx(false);
            m_Ctrl.txt.SetActiveEx(false);
        }
    }
    public void UpdataPet(PetInfo _petInfo)
    {
        petInfo = _petInfo;
        itemInfo = null;
        if (petInfo != null)
        {
            m_Ctrl.icon.sprite = UITool.GetHeadSprite(petInfo.imageId);
            // Pet head images are fitted to a 74×74 box using width-matching adaptation.
            UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(74, 74));
            // The localized text receives trans and then level as its arguments.
            m_Ctrl.txt.text = LanguageUtil.GetLanguageMsgByID(31007, petInfo.trans, petInfo.level);

            m_Ctrl.icon.SetActiveEx(true);
            m_Ctrl.txt.SetActiveEx(true);

        }
        else
        {

            m_Ctrl.icon.SetActiveEx(false);
            m_Ctrl.txt.SetActiveEx(false);
        }

    }

}
