/*
 * Drives the item detail panel that sits beside the combine and refining lists. A selection event
 * picks an exchange or a refining config and looks up the target item's config. ShowInfo then
 * shows or hides each section, and refills it by building a fresh sub-screen on that section's
 * sub-controller. A separate event hands over the list of ingredient slots, and the button reads
 * it to send an exchange request for the last exchange config selected. The scroll position
 * decides whether the arrow indicator shows.
 */
using Data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class ItemRightInfoScreen : SubScreenBase
{
    ItemRightInfoCtrl m_Ctrl;
    /// <summary>
    /// Last config chosen in Combin mode; the exchange request sends its ID.
    /// </summary>
    ExchangeItemDefine exchangeItemDefine;
    /// <summary>
    /// Last config chosen in Refining mode.
    /// </summary>
    NewItemMakeDefine newItemMakeDefine;
    /// <summary>
    /// Ingredient slot list received through OnGetCombinItem; the button does nothing until this is
    /// set.
    /// </summary>
    UIItemCombinRightItemInfoCtrlCtrl uIItem;

    public ItemRightInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    /// <summary>
    /// The controller cast must come first, because InitScreen and InitEvent both read m_Ctrl.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as ItemRightInfoCtrl;
        InitScreen();
        InitEvent();
    }
    /// <summary>
    /// Resets the panel to empty until a selection arrives: blank texts, and every section, the
    /// button and the arrows hidden.
    /// </summary>
    public void InitScreen()
    {
        m_Ctrl.txtName.text = "";
        m_Ctrl.txtType.text = "";
        GameObjectEx.SetActiveEx(m_Ctrl.btn, false);
        GameObjectEx.SetActiveEx(m_Ctrl.propertyCtrl, false);
        GameObjectEx.SetActiveEx(m_Ctrl.dataCtrl, false);
        GameObjectEx.SetActiveEx(m_Ctrl.gemCtrl, false);
        GameObjectEx.SetActiveEx(m_Ctrl.skillsCtrl, false);
        GameObjectEx.SetActiveEx(m_Ctrl.combineCtrl, false);
        GameObjectEx.SetActiveEx(m_Ctrl.setBonusCtrl, false);
        GameObjectEx.SetActiveEx(m_Ctrl.setPetCtrl, false);
        GameObjectEx.SetActiveEx(m_Ctrl.infoCtrl, false);
        m_Ctrl.arrows.SetActive(false);


    }
    private void InitEvent()
    {
        EventManager.OnItemCombinSelect.AddEventListener(OnItemCombinSelect);
        EventManager.OnGetCombinItem.AddEventListener(OnGetCombinItem);
        GameObjectEx.AddListener(m_Ctrl.btn, OnClickBtnCombin);
        // Clearing earlier runtime listeners first keeps repeated InitEvent calls from stacking
        // scroll handlers.
        m_Ctrl.scrollRect.onValueChanged.RemoveAllListeners();
        m_Ctrl.scrollRect.onValueChanged.AddListener(OnValueChanged);
    }
    /// <summary>
    /// Builds the exchange request from the slots that have a selection. Equip and Item slots go to
    /// the item list with item ID and index, and every other slot type goes to the pet list with
    /// only the pet index. Slots with nothing selected are skipped, so both lists may be empty.
    /// </summary>
    void OnClickBtnCombin()
    {
        if (uIItem != null)
        {
            List<SprotoType.itemIndexListInfo> itemList = new List<SprotoType.itemIndexListInfo>();
            List<SprotoType.petIndexListInfo> petList = new List<SprotoType.petIndexListInfo>();
            foreach (var reel in uIItem.reuseLayout.subScreenList)
            {
                UIItemCombinRightItemScreen itemScreen = reel as UIItemCombinRightItemScreen;
                if (itemScreen.selectItem != null)
                {
                    if (itemScreen.combinItemInfo.ctype == DataManager.ECombinItem.Equip || itemScreen.combinItemInfo.ctype == DataManager.ECombinItem.Item)
                    {
                        SprotoType.itemIndexListInfo index = new SprotoType.itemIndexListInfo();
                        var info = itemScreen.selectItem as SprotoType.ItemInfo;
                        index.itemId = info.itemId;
                        // The index comes from NetDataManager for the ItemInfo object itself, not
                        // from the slot's position.
                        index.itemIndex = SingletonTemplate<NetDataManager>.Instance.GetItemIndex(info);
                        itemList.Add(index);
                    }
                    else
                    {
                        SprotoType.petIndexListInfo index = new SprotoType.petIndexListInfo();
                        var info = itemScreen.selectItem as SprotoType.PetInfo;
                        index.petIndex = SingletonTemplate<NetDataManager>.Instance.GetPetIndex(info);
                        petList.Add(index);
                    }
                }
            }
            // Uses exchangeItemDefine from the most recent Combin selection; refining selections
            // never change it.
            ClientSendProtocolMsg.SendNewExchangeItem(exchangeItemDefine.ID, itemList, petList);



        }
    }
    /// <summary>
    /// Normalizing only rescales, so the test follows the sign of pos.y. For example, (0.5, 0.3)
    /// keeps y positive and shows the arrows, while (0.5, 0) and (0, 0), whose normalized y is 0,
    /// hide them.
    /// </summary>
    void OnValueChanged(Vector2 pos)
    {
        if (pos.normalized.y <= 0)//滚动条处于最底部
        {
            m_Ctrl.arrows.SetActive(false);
        }
        else
        {
            m_Ctrl.arrows.SetActive(true);
        }

    }
    void OnGetCombinItem(UIItemCombinRightItemInfoCtrlCtrl _uIItem)
    {
        uIItem = _uIItem;
    }
    /// <summary>
    /// Combin looks the ID up as an exchange config and shows the button. Refining narrows the long
    /// ID to int for the refining config and hides the button. Any other mode changes nothing.
    /// </summary>
    void OnItemCombinSelect(long id, EUIItemCombinMode mode)
    {
        switch (mode)
        {
            case EUIItemCombinMode.Combin:
                exchangeItemDefine = Common.m_Configs.GetExchangeItemByID(id);
                UpdateRightPanel();
                break;
            case EUIItemCombinMode.Refining:
                newItemMakeDefine = Common.m_Configs.GetNewItemMakeByID((int)id);
                UpdateRefining();
                break;
        }


    }
    /// <summary>
    /// Shows the item the exchange produces, found through the config's targetId.
    /// </summary>
    void UpdateRightPanel()
    {
        ItemDefine define = Common.m_Configs.GetItemByID(exchangeItemDefine.targetId);
        ShowInfo(define, true);
    }
    /// <summary>
    /// The refining config's own ID is used directly as the item ID.
    /// </summary>
    void UpdateRefining()
    {
        ItemDefine define = Common.m_Configs.GetItemByID(newItemMakeDefine.ID);
        ShowInfo(define, false);
    }
    /// <summary>
    /// Equipment gets every section refreshed, and each Set method decides that section's
    /// visibility. Other items show property and data only when they have values, always hide gem,
    /// skills, combine and set bonus, and still show the info section. Both kinds then handle the
    /// pet section and the button last.
    /// </summary>
    void ShowInfo(ItemDefine define, bool showBtn)
    {
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(define.ID);
        if (IsEquip((int)define.ID))
        {
            m_Ctrl.txtType.text = StringUtil.GetEquip((int)define.ID);
            SetProperty(define);
            SetData(define);
            SetGem(define);
            SetSkills(define);
            SetCombineSetBonus(define);
            SetInfo(define);
        }
        else
        {
            m_Ctrl.txtType.text = "";
            if (PropertyHave(define))
            {
                SetProperty(define);
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.propertyCtrl, false);
            }
            if (DataHave(define))
            {
                // SetProperty also runs here, so an item with nonzero stats shows the property
                // section even when PropertyHave returned false.
                SetProperty(define);
                SetData(define);

            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.dataCtrl, false);
            }
            GameObjectEx.SetActiveEx(m_Ctrl.gemCtrl, false);
            GameObjectEx.SetActiveEx(m_Ctrl.skillsCtrl, false);
            GameObjectEx.SetActiveEx(m_Ctrl.combineCtrl, false);
            GameObjectEx.SetActiveEx(m_Ctrl.setBonusCtrl, false);
            SetInfo(define);
        }
        SetPet(define);
        GameObjectEx.SetActiveEx(m_Ctrl.btn, showBtn);
    }
    /// <summary>
    /// Each Set method builds a new sub-screen over the shared sub-controller, initializes and
    /// fills it, then sets the section's visibility.
    /// </summary>
    private void SetProperty(ItemDefine define)
    {
        ItemRightInfoPropertyScreen property = new ItemRightInfoPropertyScreen(m_Ctrl.propertyCtrl, null);
        property.Init();
        property.Updata(define);
        GameObjectEx.SetActiveEx(m_Ctrl.propertyCtrl, true);
    }
    private void SetData(ItemDefine define)
    {
        ItemRightInfoDataScreen data = new ItemRightInfoDataScreen(m_Ctrl.dataCtrl, null);
        data.Init();
        data.Updata(define);
        GameObjectEx.SetActiveEx(m_Ctrl.dataCtrl, true);
    }
    private void SetGem(ItemDefine define)
    {
        // Shown when the maximum-slot list has entries or inslay is positive; the screen receives
        // the list's count, not the list itself.
        if (define.maxInslay.Count > 0 || define.inslay > 0)
        {
            ItemRightInfoGemScreen gem = new ItemRightInfoGemScreen(m_Ctrl.gemCtrl, null);
            gem.Init();
            gem.Updata(define.maxInslay.Count, define.inslay);
            GameObjectEx.SetActiveEx(m_Ctrl.gemCtrl, true);
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.gemCtrl, false);
        }
    }
    private void SetSkills(ItemDefine define)
    {
        if (define.skill.Count > 0)
        {
            ItemRightInfoSkillsScreen skills = new ItemRightInfoSkillsScreen(m_Ctrl.skillsCtrl, null);
            skills.Init();
            skills.Updata(define.skill);
            GameObjectEx.SetActiveEx(m_Ctrl.skillsCtrl, true);
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.skillsCtrl, false);
        }
    }
    private void SetCombineSetBonus(ItemDefine define)
    {
        // A positive suitCode fills both the suit item list and the set bonus from the same code.
        if (define.suitCode > 0)
        {
            ItemRightInfoCombineScreen combine = new ItemRightInfoCombineScreen(m_Ctrl.combineCtrl, null);
            combine.Init();
            combine.Updata(define.suitCode);
            ItemRightInfoSetBonusScreen setBonus = new ItemRightInfoSetBonusScreen(m_Ctrl.setBonusCtrl, null);
            setBonus.Init();
            setBonus.Updata(define.suitCode);
            // Both panels are hidden, the suit list is shown at once, and the set bonus appears
            // 0.1 seconds later through a delayed callback.
            GameObjectEx.SetActiveEx(m_Ctrl.combineCtrl, false);
            GameObjectEx.SetActiveEx(m_Ctrl.setBonusCtrl, false);
            GameObjectEx.SetActiveEx(m_Ctrl.combineCtrl, true);
            Scheduler.DaleyScheduler(0.1f, () =>
            {
                GameObjectEx.SetActiveEx(m_Ctrl.setBonusCtrl, true);
            });
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.combineCtrl, false);
            GameObjectEx.SetActiveEx(m_Ctrl.setBonusCtrl, false);
        }
    }
    private void SetPet(ItemDefine define)
    {
        // Visibility depends on the list alone; the sub-screen is built only when the list has
        // entries.
        GameObjectEx.SetActiveEx(m_Ctrl.setPetCtrl, define.petEquipLimit.Count > 0);
        if (define.petEquipLimit.Count > 0)
        {
            ItemRightInfoSetPetScreen setPet = new ItemRightInfoSetPetScreen(m_Ctrl.setPetCtrl, null);
            setPet.Init();
            setPet.Updata(define.petEquipLimit);
        }


    }
    private void SetInfo(ItemDefine define)
    {
        ItemRightInfoInfoScreen info = new ItemRightInfoInfoScreen(m_Ctrl.infoCtrl, null);
        info.Init();
        info.Updata(define.ID);
        // The info section is hidden and shown again 0.2 seconds later, after the 0.1-second set
        // bonus delay, so it appears last.
        GameObjectEx.SetActiveEx(m_Ctrl.infoCtrl, false);
        Scheduler.DaleyScheduler(0.2f, () =>
        {
            GameObjectEx.SetActiveEx(m_Ctrl.infoCtrl, true);
        });

    }
    /// <summary>
    /// Classifies by the big type DataManager reports for the ID, not by a field of the item
    /// config.
    /// </summary>
    bool IsEquip(int itemId)
    {
        return SingletonTemplate<DataManager>.Instance.GetItemBig(itemId) == DataManager.EItemBigType.Equip;
    }
    /// <summary>
    /// True when any of the four element values is positive; zero and negative values count as
    /// absent.
    /// </summary>
    private bool PropertyHave(ItemDefine define)
    {
        return define.water > 0 || define.earth > 0 || define.fire > 0 || define.wind > 0;

    }
    /// <summary>
    /// True when at least one stat bound is nonzero, negative values included. For example, every
    /// field at zero except luckMax = 3 gives true.
    /// </summary>
    private bool DataHave(ItemDefine define)
    {
        return !(define.hpMax == 0 &&
                    define.hpMin == 0 &&
                    define.mpMax == 0 &&
                    define.mpMin == 0 &&
                    define.attackCountMin == 0 &&
                    define.attackCountMax == 0 &&
                    define.physicalAttackMin == 0 &&
                    define.physicalAttackMax == 0 &&
                     define.physicalDefenseMin == 0 &&
                    define.physicalDefenseMax == 0 &&
                    define.agileMin == 0 &&
                    define.agileMax == 0 &&
                    define.luckMin == 0 &&
                    define.luckMax == 0 &&
                    define.charmMin == 0 &&
                    define.charmMax == 0 &&
                    define.physicalDodgeMin == 0 &&
                    define.physicalDodgeMax == 0 &&
                    define.physicalCritMin == 0 &&
                    define.physicalCritMax == 0 &&
                    define.poisonResistMin == 0 &&
                    define.poisonResistMax == 0 &&
                    define.paralysisResistMin == 0 &&
                    define.paralysisResistMax == 0 &&
                    define.sleepResistMin == 0 &&
                    define.sleepResistMax == 0 &&
                    define.stoneResistMin == 0 &&
                    define.stoneResistMax == 0 &&
                    define.drunkResistMin == 0 &&
                    define.drunkResistMax == 0 &&
                    define.chaosResistMin == 0 &&
                    define.chaosResistMax == 0 &&
                    define.dizzinessResistMin == 0 &&
                    define.dizzinessResistMax == 0 &&
                    define.barrierResistMin == 0 &&
                    define.barrierResistMax == 0);
    }
    /// <summary>
    /// Unsubscribes both global events, so a destroyed screen stops reacting to selections and slot
    /// hand-overs.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnItemCombinSelect.RemoveListener(OnItemCombinSelect);
        EventManager.OnGetCombinItem.RemoveListener(OnGetCombinItem);

    }
}
