/*
 * Runs the lower right panel, where the player fills up to three slots with items or pets to
 * sacrifice under a chosen recipe. OnClickSacrificeItem picks the recipe, an item or a pet define,
 * and empties the slots. Item and pet click events then add, update or remove entries in itemPets
 * or petInfos, keyed 1 to 3. The Show methods push each entry to the slot view with the same
 * number and total the reward into goodsNum. The sacrifice button sends the chosen indexes to the
 * server, and a successful response broadcasts the recipe event again, which clears the slots.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class ItemCombinRightDownItem
{
    public ItemInfo itemInfo;
    public int num;
}

/// <summary>
/// Exactly one of petInfo and depotInfo is expected to be set: petInfo for a carried pet, depotInfo
/// for a pet stored in the depot.
/// </summary>
public class ItemCombinRightDownPet
{
    public PetInfo petInfo;
    public PetInfo depotInfo;
    public long petDepotIndex;
}

public class UIItemCombinRightDownItemPetScreen : SubScreenBase
{
    private UIItemCombinRightDownItemPetCtrl m_Ctrl;
    
    /// <summary>
    /// Slot number (1 to 3) to the chosen item. Keys match downItemPetItemScreen1 to 3, and a
    /// missing key means that slot is empty.
    /// </summary>
    private Dictionary<int, ItemCombinRightDownItem> itemPets = new Dictionary<int, ItemCombinRightDownItem>();

    /// <summary>
    /// Slot number (1 to 3) to the chosen pet. This is the same slot scheme as itemPets, but used
    /// when a pet recipe is active.
    /// </summary>
    private Dictionary<int, ItemCombinRightDownPet> petInfos = new Dictionary<int, ItemCombinRightDownPet>();

    private UIItemCombinRightDownItemPetItemScreen downItemPetItemScreen1;
    private UIItemCombinRightDownItemPetItemScreen downItemPetItemScreen2;
    private UIItemCombinRightDownItemPetItemScreen downItemPetItemScreen3;

    /// <summary>
    /// At most one of the two recipes is in use. The sacrifice button checks petDefine first, so
    /// pet mode wins if both are set.
    /// </summary>
    private KillItemDefine itemDefine;
    private KillPetDefine petDefine;

    /// <summary>
    /// Total reward for the current slots. Each Show method resets it to zero and rebuilds it from
    /// the slots still filled.
    /// </summary>
    private int killAllNum;
    
    public UIItemCombinRightDownItemPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemCombinRightDownItemPetCtrl;
        InitScreen();
        ButtonEvent();
    }

    private void InitScreen()
    {
        // The three slot views are created once through the parent screen. Later calls only reset
        // them to empty, so repeated InitScreen calls do not create duplicate views.
        if (downItemPetItemScreen1 == null)
        {
            downItemPetItemScreen1 = ctrl.parentScreen.CreateSubScreen<UIItemCombinRightDownItemPetItemScreen>(m_Ctrl.itemCtrl1);    
        }
        else
        {
            downItemPetItemScreen1.InitScreen();
        }
        if (downItemPetItemScreen2 == null)
        {
            downItemPetItemScreen2 = ctrl.parentScreen.CreateSubScreen<UIItemCombinRightDownItemPetItemScreen>(m_Ctrl.itemCtrl2);    
        }
        else
        {
            downItemPetItemScreen2.InitScreen();
        }
        if (downItemPetItemScreen3 == null)
        {
            downItemPetItemScreen3 = ctrl.parentScreen.CreateSubScreen<UIItemCombinRightDownItemPetItemScreen>(m_Ctrl.itemCtrl3);
        }
        else
        {
            downItemPetItemScreen3.InitScreen();
        }
        
        // Hides the reward total and the sacrifice button until at least one slot is filled.
        m_Ctrl.inventory.SetActive(false);
        m_Ctrl.sacrifice.SetActiveEx(false);
    }

    private void ButtonEvent()
    {
        EventManager.OnClickSacrificeItem.AddEventListener(OnClickSacrificeItem);
        EventManager.OnClickItemCombin.AddEventListener(OnClickItemCombin);
        EventManager.OnClickRightPetItem.AddEventListener(OnClickRightPetItem);
        // Server responses to the two sacrifice requests. These and the event listeners above are
        // unregistered in OnDestroy.
        EventManager.RegSprotoEvent<SprotoType.Other_KillItem.response>(KillItem);
        EventManager.RegSprotoEvent<SprotoType.Other_KillPet.response>(KillPet);
        m_Ctrl.sacrifice.onClick.AddListener(() =>
        {
            if (petDefine != null)
            {
                if (petInfos.Count > 0)
                {
                    // Builds one entry per filled slot. A carried pet sends its petIndex with
                    // isFromDepot false, and a depot pet sends its uniqueIndex with isFromDepot
                    // true.
                    List<killPetIndexList> petIndexList = new List<killPetIndexList>();
                    foreach (KeyValuePair<int, ItemCombinRightDownPet> keyValuePair in petInfos)
                    {
                        killPetIndexList info = new killPetIndexList();
                        if (keyValuePair.Value.petInfo != null)
                        {
                            info.index = keyValuePair.Value.petInfo.petIndex;
                            info.isFromDepot = false;
                        }
                        else if (keyValuePair.Value.depotInfo != null)
                        {
                            info.index = keyValuePair.Value.depotInfo.uniqueIndex;
                            info.isFromDepot = true;
                        }
                        petIndexList.Add(info);
                    }
                    ClientSendProtocolMsg.SendKillPet(petDefine.ID, petIndexList);
                }
            }
            else
            {
                // Item path: each slot sends the item's itemIndex together with the count the
                // player chose.
                if (itemDefine != null && itemPets.Count > 0)
                {
                    List<killIndexList> killIndexList = new List<killIndexList>();
                    foreach (KeyValuePair<int, ItemCombinRightDownItem> item in itemPets)
                    {
                        killIndexList indexList = new killIndexList
                        {
                            index = item.Value.itemInfo.itemIndex, 
                            count = item.Value.num
                        };
                        killIndexList.Add(indexList);
                    }
                    ClientSendProtocolMsg.SendKillItem(itemDefine.ID, killIndexList);   
                }
            }
        });
    }

    /// <summary>
    /// Selecting a recipe redraws the icon and empties every slot. The select object is not read
    /// here, which lets KillItem and KillPet pass null.
    /// </summary>
    private void OnClickSacrificeItem(KillItemDefine _itemDefine, KillPetDefine _petDefine, GameObject select)
    {
        itemDefine = _itemDefine;
        petDefine = _petDefine;
        InitScreen();
        if (itemDefine != null)
        {
            ItemDefine define = Common.m_Configs.GetItemByID(itemDefine.ID);
            if (define != null)
            {
                m_Ctrl.icon.sprite = UITool.GetItemSprite(define.imageId);
                UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(50, 50));
            }
        }
        else if (petDefine != null)
        {
            // The pet recipe's ID is also looked up in the item table to find its icon.
            ItemDefine define = Common.m_Configs.GetItemByID(petDefine.ID);
            if (define != null)
            {
                m_Ctrl.icon.sprite = UITool.GetItemSprite(define.imageId);
                UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(50, 50));
            }
        }
        itemPets.Clear();
        petInfos.Clear();
        // The emptied dictionary itself, with depot index 0, goes to other views so they can clear
        // their selection marks.
        EventManager.OnSacrificeInfo.BroadcastMessage(petInfos, 0L);
    }

    /// <summary>
    /// With no items chosen, the item always goes into slot 1. Otherwise isHaveItem either updates
    /// or removes a matching slot, or reports the item as new, and a new item takes the lowest free
    /// slot. When all three slots are full, InfoNull returns -1 and the item is dropped.
    /// </summary>
    private void OnClickItemCombin(ItemInfo _itemInfo, int _num)
    {
        if (itemPets.Count > 0)
        {
            if (isHaveItem(_itemInfo, _num))
            {
                int index = InfoNull();
                if (index != -1)
                {
                    ItemCombinRightDownItem info = new ItemCombinRightDownItem
                    {
                        itemInfo = _itemInfo,
                        num = _num

                    };
                    itemPets.Add(index, info);
                }
            }
        }
        else
        {
            ItemCombinRightDownItem info = new ItemCombinRightDownItem
            {
                itemInfo = _itemInfo,
                num = _num

            };
            itemPets.Add(1, info);
        }

        ShowItemInfo();
    }

    /// <summary>
    /// add is true to add and false to remove. When no pet is selected, a remove does nothing. After
    /// every change the slots and the depot index are broadcast so other views can update their
    /// selection marks.
    /// </summary>
    private void OnClickRightPetItem(PetInfo pet, bool add, PetInfo depotInfo, long petDepotIndex)
    {
        if (petInfos.Count > 0)
        {
            if (isHavePet(pet, add, depotInfo, petDepotIndex))
            {
                // With no match, the pet takes the lowest free slot. When all three are taken, it
                // is ignored.
                int index = InfoNullPet();
                if (index != -1)
                {
                    ItemCombinRightDownPet info = new ItemCombinRightDownPet
                    {
                        petInfo = pet,
                        depotInfo = depotInfo,
                        petDepotIndex = petDepotIndex

                    };
                    petInfos.Add(index, info);
                }
            }
        }
        else
        {
            if (add == true)
            {
                ItemCombinRightDownPet info = new ItemCombinRightDownPet
                {
                    petInfo = pet,
                    depotInfo = depotInfo,
                    petDepotIndex = petDepotIndex

                };
                petInfos.Add(1, info);
            }
        }
        
        EventManager.OnSacrificeInfo.BroadcastMessage(petInfos, petDepotIndex);
        ShowPetInfo();
    }
    
    /// <summary>
    /// With every slot empty, this resets the panel instead of showing a total of zero. Example:
    /// slot 1 holds an item with id 5 and count 3, and the recipe's killInfo has itemId 5 with
    /// targetNum 2, so goodsNum shows 6.
    /// </summary>
    private void ShowItemInfo()
    {
        if (itemPets.Count == 0)
        {
            InitScreen();
            return;
        }
        killAllNum = 0;
        if (itemPets.ContainsKey(1))
        {
            downItemPetItemScreen1.Updata(itemPets[1].itemInfo, itemPets[1].num);
            killAllNum += KillInfoNum((int)itemPets[1].itemInfo.itemId, itemPets[1].num);
        }
        else
        {
            downItemPetItemScreen1.InitScreen();
        }
        if (itemPets.ContainsKey(2))
        {
            downItemPetItemScreen2.Updata(itemPets[2].itemInfo, itemPets[2].num);
            killAllNum += KillInfoNum((int)itemPets[2].itemInfo.itemId, itemPets[2].num);
        }
        else
        {
            downItemPetItemScreen2.InitScreen();
        }
        if (itemPets.ContainsKey(3))
        {
            downItemPetItemScreen3.Updata(itemPets[3].itemInfo, itemPets[3].num);
            killAllNum += KillInfoNum((int)itemPets[3].itemInfo.itemId, itemPets[3].num);
        }
        else
        {
            downItemPetItemScreen3.InitScreen();
        }

        m_Ctrl.goodsNum.text = killAllNum.ToString();
        m_Ctrl.inventory.SetActive(true);
        m_Ctrl.sacrifice.SetActiveEx(true);
    }

    /// <summary>
    /// A carried pet is drawn through the single-argument Updata, and a depot pet through the
    /// overload that also stores its uniqueIndex, so the slot's close button can report it back.
    /// </summary>
    private void ShowPetInfo()
    {
        if (petInfos.Count == 0)
        {
            InitScreen();
            return;
        }
        killAllNum = 0;
        if (petInfos.ContainsKey(1))
        {
            if (petInfos[1].petInfo != null)
            {
                downItemPetItemScreen1.Updata(petInfos[1].petInfo);
                killAllNum += KillPetNum(petInfos[1].petInfo);
            }
            else
            {
                downItemPetItemScreen1.Updata(petInfos[1].depotInfo, petInfos[1].depotInfo.uniqueIndex);
                killAllNum += KillPetNum(petInfos[1].depotInfo);
            }
        }
        else
        {
            downItemPetItemScreen1.InitScreen();
        }
        if (petInfos.ContainsKey(2))
        {
            if (petInfos[2].petInfo != null)
            {
                downItemPetItemScreen2.Updata(petInfos[2].petInfo);
                killAllNum += KillPetNum(petInfos[2].petInfo);
            }
            else
            {
                downItemPetItemScreen2.Updata(petInfos[2].depotInfo, petInfos[2].depotInfo.uniqueIndex);
                killAllNum += KillPetNum(petInfos[2].depotInfo);
            }
        }
        else
        {
            downItemPetItemScreen2.InitScreen();
        }
        if (petInfos.ContainsKey(3))
        {
            if (petInfos[3].petInfo != null)
            {
                downItemPetItemScreen3.Updata(petInfos[3].petInfo);
                killAllNum += KillPetNum(petInfos[3].petInfo);
            }
            else
            {
                downItemPetItemScreen3.Updata(petInfos[3].depotInfo, petInfos[3].depotInfo.uniqueIndex);
                killAllNum += KillPetNum(petInfos[3].depotInfo);
            }
        }
        else
        {
            downItemPetItemScreen3.InitScreen();
        }
        m_Ctrl.goodsNum.text = killAllNum.ToString();
        m_Ctrl.inventory.SetActive(true);
        m_Ctrl.sacrifice.SetActiveEx(true);
    }

    /// <summary>
    /// Items are compared with ==. A match with a positive count updates that slot's count, and a
    /// count of 0 or less clears the slot. Both cases return false, so the caller adds nothing.
    /// Only true means the item is not yet in any slot.
    /// </summary>
    private bool isHaveItem(ItemInfo _itemInfo, int _num)
    {
        if (itemPets.Count > 0)
        {
            if (itemPets.ContainsKey(1))
            {
                if (itemPets[1].itemInfo == _itemInfo)
                {
                    if (_num > 0)
                    {
                        itemPets[1].num = _num;
                    }
                    else
                    {
                        itemPets.Remove(1);   
                    }
                    return false;                    
                }
            }
            if (itemPets.ContainsKey(2))
            {
                if (itemPets[2].itemInfo == _itemInfo)
                {
                    if (_num > 0)
                    {
                        itemPets[2].num = _num;
                    }
                    else
                    {
                        itemPets.Remove(2);   
                    }
                    return false;                    
                }
            }
            if (itemPets.ContainsKey(3))
            {
                if (itemPets[3].itemInfo == _itemInfo)
                {
                    if (_num > 0)
                    {
                        itemPets[3].num = _num;
                    }
                    else
                    {
                        itemPets.Remove(3);   
                    }
                    return false;                    
                }
            }
        }
        return true;
    }

    /// <summary>
    /// A carried pet matches on petIndex and a depot pet on petDepotIndex. On a match, add false
    /// clears the slot and add true leaves it as it is. Returns true only when nothing matched.
    /// </summary>
    private bool isHavePet(PetInfo _petInfo, bool add, PetInfo depotInfo, long petDepotIndex)
    {
        if (petInfos.Count > 0)
        {
            if (petInfos.ContainsKey(1))
            {
                if ((_petInfo != null && (petInfos[1].petInfo != null && petInfos[1].petInfo.petIndex == _petInfo.petIndex)) || (depotInfo != null && petInfos[1].depotInfo != null && petInfos[1].petDepotIndex == petDepotIndex))
                {
                    if (!add)
                    {
                        petInfos.Remove(1);
                    }
                    return false;     
                }
            }
            if (petInfos.ContainsKey(2))
            {
                if ((_petInfo != null && (petInfos[2].petInfo != null && petInfos[2].petInfo.petIndex == _petInfo.petIndex)) || (depotInfo != null && petInfos[2].depotInfo != null && petInfos[2].petDepotIndex == petDepotIndex))
                {
                    if (!add)
                    {
                        petInfos.Remove(2);
                    }
                    return false;     
                }
            }
            if (petInfos.ContainsKey(3))
            {
                if ((_petInfo != null && (petInfos[3].petInfo != null && petInfos[3].petInfo.petIndex == _petInfo.petIndex)) || (depotInfo != null && petInfos[3].depotInfo != null && petInfos[3].petDepotIndex == petDepotIndex))
                {
                    if (!add)
                    {
                        petInfos.Remove(3);
                    }
                    return false;     
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Returns the lowest slot number (1 to 3) not in itemPets, or -1 when all are taken.
    /// </summary>
    private int InfoNull()
    {
        if (!itemPets.ContainsKey(1))
        {
            return 1;
        }
        else if (!itemPets.ContainsKey(2))
        {
            return 2;
        }
        else if (!itemPets.ContainsKey(3))
        {
            return 3;
        }

        return -1;
    }

    /// <summary>
    /// Same search as InfoNull, over petInfos.
    /// </summary>
    private int InfoNullPet()
    {
        if (!petInfos.ContainsKey(1))
        {
            return 1;
        }
        else if (!petInfos.ContainsKey(2))
        {
            return 2;
        }
        else if (!petInfos.ContainsKey(3))
        {
            return 3;
        }

        return -1;
    }

    /// <summary>
    /// Uses the first killInfo entry for this item id: its targetNum times the count. Returns 0
    /// when no entry matches. itemDefine must be set before this is called.
    /// </summary>
    private int KillInfoNum(int id, int itemCount)
    {
        if (itemDefine.killInfo.Count > 0)
        {
            foreach (KillItemInfo killItemInfo in itemDefine.killInfo)
            {
                if (killItemInfo.itemId == id)
                {
                    return killItemInfo.targetNum * itemCount;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Pet reward comes from one of three tables, tried in this order: killInfo, then
    /// reheatForAllInfo, then killForAllInfo.
    /// </summary>
    private int KillPetNum(PetInfo _petInfo)
    {
        if (petDefine.killInfo.Count > 0)
        {
            // Entries are copied before sorting, so the recipe's own list keeps its order. They
            // are sorted by point from highest to lowest, so the first entry for this petId whose
            // point the score reaches gives the highest tier. Example: the points are 100 and 50,
            // and the score is 70, so 100 fails and the entry with 50 supplies targetNum.
            List<KillPetInfo> killPetInfos = new List<KillPetInfo>();
            killPetInfos.AddRange(petDefine.killInfo);
            killPetInfos.Sort(delegate (KillPetInfo a, KillPetInfo b)
            {
                return b.point.CompareTo(a.point);
            });
            foreach (KillPetInfo killPetInfo in killPetInfos)
            {
                if (_petInfo.petId == killPetInfo.petId)
                {
                    if (_petInfo.score >= killPetInfo.point)
                    {
                        return killPetInfo.targetNum;
                    }
                }
            }
        }
        else
        {
            if (petDefine.reheatForAllInfo.Count > 0)
            {
                PetLogic petLogic = PetLogic.Instance;
                // Takes snum from the first entry for this petId, or 0 if none matches, and passes
                // it with reheatTimes, imageId and star to PetLogic for the count.
                float underSnum = 0f;
                foreach (var info in petDefine.reheatForAllInfo)
                {
                    if (info.petId == _petInfo.petId)
                    {
                        underSnum = info.snum;
                        break;
                    }
                }
                return petLogic.calePetReheatRecyleNum((int) _petInfo.reheatTimes, (int) _petInfo.imageId, petLogic.GetPetStarStar (_petInfo), underSnum);
            }
            else if (petDefine.killForAllInfo.Count > 0)
            {
                List<KillPetInfo> killPetInfos = new List<KillPetInfo>();
                killPetInfos.AddRange(petDefine.killForAllInfo);
                killPetInfos.Sort(delegate (KillPetInfo a, KillPetInfo b)
                {
                    return b.point.CompareTo(a.point);
                });
                foreach (KillPetInfo killPetInfo in killPetInfos)
                {
                    // Quality 1 counts as star 6 and quality 2 as star 7. Any other quality keeps
                    // the pet's own petStar.
                    long star = _petInfo.petStar;
                    MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(_petInfo.petId);
                    if (monsterDefine.quality == 1)
                    {
                        star = 6;
                    }
                    else if (monsterDefine.quality == 2)
                    {
                        star = 7;
                    }
                    
                    // An entry with star greater than 0 applies only to that star. An entry with
                    // star 0 or less applies to any star, subject only to the score threshold.
                    if (killPetInfo.star > 0)
                    {
                        if (killPetInfo.star == star)
                        {
                            if (_petInfo.score >= killPetInfo.point)
                            {
                                return killPetInfo.targetNum;
                            }   
                        }
                    }
                    else
                    {
                        if (_petInfo.score >= killPetInfo.point)
                        {
                            return killPetInfo.targetNum;
                        }   
                    }
                }
            }
        }
        return 0;
    }

    private void KillItem(Other_KillItem.response response)
    {
        if (response.isOK)
        {
            // Broadcasting the same recipe again runs OnClickSacrificeItem, which empties the
            // slots now that their contents have been used up.
            EventManager.OnClickSacrificeItem.BroadcastMessage(itemDefine, petDefine, null);
        }
        else
        {
            // On failure the slots are left as they are, and the player sees a localised tip.
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70672), true);
        }
    }

    private void KillPet(Other_KillPet.response response)
    {
        if (response.isOK)
        {
            EventManager.OnClickSacrificeItem.BroadcastMessage(itemDefine, petDefine, null);
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70672), true);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickSacrificeItem.RemoveListener(OnClickSacrificeItem);
        EventManager.OnClickItemCombin.RemoveListener(OnClickItemCombin);
        EventManager.OnClickRightPetItem.RemoveListener(OnClickRightPetItem);
        // All of the sacrifice button's click handlers are removed, together with every listener
        // and response handler registered in ButtonEvent.
        m_Ctrl.sacrifice.onClick.RemoveAllListeners();
        EventManager.UnRegSprotoEvent<SprotoType.Other_KillItem.response>(KillItem);
        EventManager.UnRegSprotoEvent<SprotoType.Other_KillPet.response>(KillPet);
    }
}
