/*
 * Shows one slot of the sacrifice panel, holding either an item with its count or a pet with its
 * score, depending on the last mode broadcast on OnClickCombinMode. The parent screen fills the
 * slot through the Updata overloads. The close button sends a removal event back, which makes the
 * parent drop this slot: count 0 for an item, or add false for a pet. bg2 is visible only while
 * the slot holds something.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightDownItemPetItemCtrl : UISubCtrlBase
{
    public GameObject bg, bg1, bg2;
    public UICommonItemCtrl itemCtrl;
    public CommonPetCtrl petCtrl;
    public TMPro.TextMeshProUGUI score;
    public Button onClose;
}

public class UIItemCombinRightDownItemPetItemScreen : SubScreenBase
{
    private UIItemCombinRightDownItemPetItemCtrl m_Ctrl;

    private ItemInfo itemInfo;
    private PetInfo petInfo;
    /// <summary>
    /// Set only through the depot overload of Updata, and passed back on close so the parent can
    /// match a depot pet by its index.
    /// </summary>
    private PetInfo depotInfo;
    private long petDepotIndex;
    /// <summary>
    /// Holds whatever mode was last broadcast. The close handler treats any mode other than Item as
    /// pet mode.
    /// </summary>
    private EUIItemCombinMode mode;
    
    public UIItemCombinRightDownItemPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemCombinRightDownItemPetItemCtrl;
        // Clearing first keeps repeated initialisation from stacking close handlers.
        m_Ctrl.onClose.onClick.RemoveAllListeners();
        m_Ctrl.onClose.onClick.AddListener(() =>
        {
            if (mode == EUIItemCombinMode.Item)
            {
                // A count of 0 makes the parent's isHaveItem remove the slot holding this same
                // item.
                EventManager.OnClickItemCombin.BroadcastMessage(itemInfo, 0);
            }
            else
            {
                // Passing false as the add flag makes the parent's isHavePet clear the matching
                // slot.
                EventManager.OnClickRightPetItem.BroadcastMessage(petInfo, false, depotInfo, petDepotIndex);
            }
        });
        // Removed again in OnDestroy, so the panel stops receiving mode changes once it is
        // destroyed.
        EventManager.OnClickCombinMode.AddEventListener(OnClickCombinMode);
        InitScreen();
    }

    public void InitScreen()
    {
        // Hiding bg2 marks the slot as empty. Each Updata overload shows it again.
        m_Ctrl.bg2.SetActive(false);
    }

    public void Updata(ItemInfo _itemInfo, int _num)
    {
        itemInfo = _itemInfo;
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
        itemScreen.Init();
        itemScreen.UpdateItemById(_itemInfo.itemId, _num, _itemInfo.itemIndex);
        m_Ctrl.bg2.SetActive(true);
    }

    public void Updata(PetInfo _petInfo)
    {
        petInfo = _petInfo;
        CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl);
        petScreen.UpdatePet(petInfo.petId);
        // The label is the localised text, then a full-width colon, then the pet's score.
        m_Ctrl.score.text = LanguageUtil.GetLanguageMsgByID(200000011) + string.Format("：{0}", petInfo.score);
        m_Ctrl.bg2.SetActive(true);
    }

    public void Updata(PetInfo _depotInfo, long _petDepotIndex)
    {
        depotInfo = _depotInfo;
        petDepotIndex = _petDepotIndex;
        // Stores the depot index first, then reuses the pet overload to draw the pet and its
        // score.
        Updata(depotInfo);
    }

    private void OnClickCombinMode(EUIItemCombinMode _mode)
    {
        mode = _mode;
        switch (mode)
        {
            case EUIItemCombinMode.Pet:
                m_Ctrl.bg1.SetActive(true);
                m_Ctrl.bg.SetActive(false);
                m_Ctrl.itemCtrl.SetActiveEx(false);
                m_Ctrl.petCtrl.SetActiveEx(true);
                m_Ctrl.score.SetActiveEx(true);
                break;
            case EUIItemCombinMode.Item:
                m_Ctrl.bg.SetActive(true);
                m_Ctrl.bg1.SetActive(false);
                m_Ctrl.itemCtrl.SetActiveEx(true);
                m_Ctrl.petCtrl.SetActiveEx(false);
                m_Ctrl.score.SetActiveEx(false);
                break;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickCombinMode.RemoveListener(OnClickCombinMode);
    }
}
