using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Carries the type tab that should start out selected.
/// </summary>
public class UIItemCombinLeftScreenParam : ScreenParameter
{
    public EUIItemCombinType combinType;

    public UIItemCombinLeftScreenParam(EUIItemCombinType _combinType)
    {
        combinType = _combinType;
    }
}

public class UIItemCombinLeftScreen : SubScreenBase
{
    UIItemCombinLeftCtrl m_Ctrl;
    UIItemCombinLeftScreenParam m_Param;

    EUIItemCombinType curType;
    /// <summary>
    /// Starts in Combin, and SetMode ignores the mode that is already current, so turning togCombin
    /// on in InitScreen loads no data by itself.
    /// </summary>
    EUIItemCombinMode curMode = EUIItemCombinMode.Combin;
    List<Data.ExchangeItemManageDefine> list;

    /// <summary>
    /// Replaced by the config lists when Item or Pet mode loads; the cell count is taken from
    /// whichever list is current.
    /// </summary>
    List<Data.KillItemDefine> KillItems = new List<Data.KillItemDefine>();
    List<Data.KillPetDefine> killPets = new List<Data.KillPetDefine>();

    Data.KillItemDefine killItem;
    Data.KillPetDefine killPet;
    /// <summary>
    /// Set when Item or Pet is chosen so the first cell drawn auto-selects, then cleared after that
    /// cell in OnUpdatePetItem.
    /// </summary>
    bool first;
    /// <summary>
    /// The select object of the cell currently highlighted, kept so the highlight can be moved to
    /// another cell.
    /// </summary>
    GameObject select;

    public UIItemCombinLeftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIItemCombinLeftCtrl;
        m_Param = param as UIItemCombinLeftScreenParam;
        // Listeners are attached before InitScreen sets the toggles and tabs, so changes made
        // there can run SetType.
        InitEvent();
        InitScreen();
    }

    void InitScreen()
    {
        // reuseLayout shows exchange groups as rows with sub-cells; petItemLayout shows the flat
        // sacrifice list.
        m_Ctrl.reuseLayout.cellScreenBase= typeof(UIItemCombinItemScreen);  
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;

        m_Ctrl.reuseLayout.subCellScreenBase = typeof(UIItemCombinSubItemScreen);
        m_Ctrl.reuseLayout.onUpdateSubCell += OnUpdateSubItem;
        m_Ctrl.reuseLayout.cellCount = 0;

        m_Ctrl.petItemLayout.cellScreenBase = typeof(UIItemCombinLeftPetItemItemScreen);
        m_Ctrl.petItemLayout.onUpdateCell += OnUpdatePetItem;
        m_Ctrl.petItemLayout.cellCount = 0;

        m_Ctrl.togCombin.isOn = curMode == EUIItemCombinMode.Combin;
        m_Ctrl.togItem.isOn = curMode == EUIItemCombinMode.Item;
        m_Ctrl.togPet.isOn = curMode == EUIItemCombinMode.Pet;
        m_Ctrl.togRefining.isOn = curMode == EUIItemCombinMode.Refining;

        m_Ctrl.tabEquip.isOn = m_Param.combinType == EUIItemCombinType.Equip;
        m_Ctrl.tabGem.isOn = m_Param.combinType == EUIItemCombinType.Gem;
        m_Ctrl.tabItem.isOn = m_Param.combinType == EUIItemCombinType.Item;
        m_Ctrl.tabPet.isOn = m_Param.combinType == EUIItemCombinType.Pet;
    }

    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIItemCombinItemScreen screen = subScreenBase as UIItemCombinItemScreen;
        if (list != null)
        {
            // index stays within range because cellCount was set to list.Count.
            screen.UpdateScreen(list[index]);
        }
    }

    void OnUpdatePetItem(SubScreenBase subScreenBase, int index)
    {
        UIItemCombinLeftPetItemItemScreen screen = subScreenBase as UIItemCombinLeftPetItemItemScreen;
        // In Combin or Refining mode the cell gets no data.
        if (curMode == EUIItemCombinMode.Item)
        {
            screen.Updata(KillItems[index], index, first, killItem);
        }
        else if (curMode == EUIItemCombinMode.Pet)
        {
            screen.Updata(killPets[index], index, first, killPet);
        }

        // Example: after a rebuild, cell 0 gets first == true and broadcasts; later cells get
        // false and broadcast only if they match killItem or killPet.
        if (first)
        {
            first = false;
        }
    }

    void OnUpdateSubItem(SubScreenBase subScreenBase, int index, int subIndex)
    {
        UIItemCombinSubItemScreen screen = subScreenBase as UIItemCombinSubItemScreen;
        if (list != null)
        {
            switch (curMode)
            {
                case EUIItemCombinMode.Combin:
                    // The sub-cell source depends on the mode: exchangeId for Combin, itemMake for
                    // Refining. This matches the counts built in GetCombinData and
                    // GetRefiningData.
                    screen.UpdateScreen(list[index].exchangeId[subIndex], curMode);
                    break;

                case EUIItemCombinMode.Refining:
                    screen.UpdateScreen(list[index].itemMake[subIndex], curMode);
                    break;
            }
        }
    }

    void InitEvent()
    {
        EventManager.OnClickSacrificeItem.AddEventListener(OnClickSacrificeItem);
        m_Ctrl.togCombin.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(EUIItemCombinMode.Combin);
            }
        });
        m_Ctrl.togItem.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                // first is raised before the rebuild in GetSacrificeItemData, which runs even if
                // Item mode was already current.
                first = true;
                SetMode(EUIItemCombinMode.Item);
                GetSacrificeItemData();
            }

        });
        m_Ctrl.togPet.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                first = true;
                SetMode(EUIItemCombinMode.Pet);
                GetSacrificePetData();
            }
        });
        m_Ctrl.togRefining.onValueChanged.AddListener((v) => { if (v) SetMode(EUIItemCombinMode.Refining); });

        m_Ctrl.tabEquip.onValueChanged.AddListener((v) => { if (v) SetType(EUIItemCombinType.Equip); });
        m_Ctrl.tabGem.onValueChanged.AddListener((v) => { if (v) SetType(EUIItemCombinType.Gem); });
        m_Ctrl.tabItem.onValueChanged.AddListener((v) => { if (v) SetType(EUIItemCombinType.Item); });
        m_Ctrl.tabPet.onValueChanged.AddListener((v) => { if (v) SetType(EUIItemCombinType.Pet); });
    }

    void SetType(EUIItemCombinType type)
    {
        // curType is kept in Item and Pet modes too, so returning to Combin or Refining reloads
        // the last tab.
        curType = type;
        switch (curMode)
        {
            case EUIItemCombinMode.Combin:
                GetCombinData();
                break;

            case EUIItemCombinMode.Refining:
                GetRefiningData();
                break;
        }
    }

    void GetCombinData()
    {
        // The DataManager group is keyed by mode and type cast to int, for example Combin with
        // Gem.
        list = SingletonTemplate<DataManager>.Instance.GetExchangeItemManageByGroup((int)curMode, (int)curType);
        if (list != null)
        {
            // A fresh count list is built each time, so entry i holds the sub-cell count of
            // list[i].
            m_Ctrl.reuseLayout.subCellCount = new List<int>();
            m_Ctrl.reuseLayout.cellCount = list.Count;

            foreach (var item in list)
            {
                m_Ctrl.reuseLayout.subCellCount.Add(item.exchangeId.Count);
            }

            // If the lookup returns null, the layout keeps its previous contents.
            m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        }
    }

    void GetRefiningData()
    {
        list = SingletonTemplate<DataManager>.Instance.GetExchangeItemManageByGroup((int)curMode, (int)curType);
        if (list != null)
        {
            m_Ctrl.reuseLayout.subCellCount = new List<int>();
            m_Ctrl.reuseLayout.cellCount = list.Count;
            foreach (var item in list)
            {
                m_Ctrl.reuseLayout.subCellCount.Add(item.itemMake.Count);
            }
            m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        }
    }

    void GetSacrificeItemData()
    {
        // Reads the configured sacrifice items directly; the cells pick their entries by index
        // from this list.
        KillItems = Common.m_Configs.KillItem;

        m_Ctrl.petItemLayout.cellCount = KillItems.Count;
        m_Ctrl.petItemLayout.Rebuild(true, false, false, false);
    }

    void GetSacrificePetData()
    {
        killPets = Common.m_Configs.KillPet;

        m_Ctrl.petItemLayout.cellCount = killPets.Count;
        m_Ctrl.petItemLayout.Rebuild(true, false, false, false);
    }

    void SetMode(EUIItemCombinMode mode)
    {
        // Choosing the current mode again does nothing, so OnClickCombinMode is not broadcast
        // twice.
        if (curMode != mode)
        {
            // This runs before curMode is updated, because SetLeftStage compares the new mode with
            // the old one.
            SetLeftStage(mode);
            curMode = mode;
            SetType(curType);
            EventManager.OnClickCombinMode.BroadcastMessage(mode);
        }
    }

    void SetLeftStage(EUIItemCombinMode _mode)
    {
        switch (_mode)
        {
            case EUIItemCombinMode.Combin:
            case EUIItemCombinMode.Refining:
                // Visibility flips only when crossing between the two groups; for example, Combin
                // to Refining keeps the same panel showing.
                if (curMode != EUIItemCombinMode.Combin && curMode != EUIItemCombinMode.Refining)
                {
                    foreach (var item in m_Ctrl.combin)
                    {
                        item.SetActive(true);
                    }

                    m_Ctrl.petItem.SetActive(false);
                }
                break;

            case EUIItemCombinMode.Pet:
            case EUIItemCombinMode.Item:
                if (curMode != EUIItemCombinMode.Item && curMode != EUIItemCombinMode.Pet)
                {
                    foreach (var item in m_Ctrl.combin)
                    {
                        item.SetActive(false);
                    }

                    m_Ctrl.petItem.SetActive(true);
                }
                break;
        }
    }
    private void OnClickSacrificeItem(Data.KillItemDefine _killItem, Data.KillPetDefine _killPet, GameObject _select)
    {
        // The previous highlight is hidden and the new one shown only when a select object
        // arrives. killItem and killPet are updated in either case.
        if (_select)
        {
            if (select)
            {
                select.SetActive(false);
            }
            select = _select;
            select.SetActive(true);
        }
        killItem = _killItem;
        killPet = _killPet;
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the static event listener, so a destroyed screen no longer receives selections.
        EventManager.OnClickSacrificeItem.RemoveListener(OnClickSacrificeItem);
    }

}
