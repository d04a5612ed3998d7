using System;
using System.Collections.Generic;
using UnityEngine;
using Data;
using System.Text;
using System.Linq;
using System.IO;
using SprotoType;


/// <summary>
/// Reached as SingletonTemplate&lt;DataManager&gt;.Instance. Several methods call other members
/// through that instance rather than through this, so both routes reach the same object only while
/// the singleton is the instance being used. Apart from m_levelMapList and encryptionMap, every
/// method reads its inputs from configs or from the role store on each call and caches nothing
/// between calls.
/// </summary>
public class DataManager : SingletonTemplate<DataManager> {
    public override void Init()
    {
        base.Init();
    }

    //释放
    public override void UnInit()
    {
        base.UnInit();
    }

    public static bool m_isNewImageShow = true;

    #region Map和Transfer数据
    //远景地图可以飞行的地图
    public static Dictionary<long, bool> m_levelMapList = new Dictionary<long, bool>();
    //初始化数据
    public void InitLevelMap()
    {
        // The set is rebuilt from scratch, so calling InitLevelMap again after configs reload
        // drops maps that are no longer flagged instead of keeping stale entries.
        m_levelMapList.Clear();
        foreach(var info in Common.m_Configs.Transfer)
        {
            // Only transfer entries marked farTeam count. Several entries that point at the same
            // map collapse into one key, and the stored value is always true, so the dictionary
            // works as a set of map ids.
            if(info.farTeam)
            {
                m_levelMapList[info.point.map] = true;
            }
        }
    }
    #endregion  
    
    #region 商城数据
    /// <summary>
    /// FindAll returns a new list holding every ShopMall entry whose group equals the argument, in
    /// config order. An unknown group gives an empty list, not null.
    /// </summary>
    public List<ShopMallDefine> GetShopMallByGroup(int group)
    {
        return Common.m_Configs.ShopMall.FindAll(delegate(ShopMallDefine ele)
        {
            if (ele.group == group)
            {
                return true;
            }
            return false;
        });
    }
    #endregion
    

    #region 宠物
    //通过类型动态获得坐骑
    public List<RideDefine> GetRidesByType(int typeId,bool isJudgeCanRide=false , long rid =0)
    {
        // Walks the PetId list of the PetData entry for typeId, maps each pet id to its monster,
        // then maps the monster's imageId to a ride definition. Monsters with no config entry,
        // image ids with no ride and rides flagged nosee are skipped. When isJudgeCanRide is true,
        // a ride is kept only if CanRide(imageId, rid) accepts it for that role; rid defaults to
        // 0, which is passed straight to MultiDataMgr<Role>.GetEx.
        List<RideDefine> rideDataList = new List<RideDefine>();

        //动态获得坐骑 (去掉重复的坐骑,通过下面的id确定唯一)
        //获取类型
        PetDataDefine petType = Common.m_Configs.GetPetDataByID(typeId);
        
        // The result keeps the order of petType.PetId, which lets the UI show rides in config
        // order.
        foreach(var petId in petType.PetId)
        {
            //根据宠物的id获得宠物数据
            MonsterDefine ride = Common.m_Configs.GetMonsterByID(petId);

            if(ride == null)
                continue;

            //通过图像id获得坐骑
            RideDefine rideDef = Common.m_Configs.GetRideByID(ride.imageId);

            // nosee hides a ride from this list even when the role could ride it.
            if(rideDef == null || rideDef.nosee)
                continue;

            if(isJudgeCanRide)
            {
                // The Contains check comes first, so CanRide runs only for rides not yet in the
                // list, and several monsters that share one image id produce a single entry.
                if (!rideDataList.Contains(rideDef) && SingletonTemplate<DataManager>.Instance.CanRide(ride.imageId, rid))
                    rideDataList.Add(rideDef);
            }
            else
            {
                if (!rideDataList.Contains(rideDef))
                    rideDataList.Add(rideDef);
            }
        }

        return rideDataList;

    }

    /// <summary>
    /// Returns every PetData type that has at least one pet whose monster resolves to a visible
    /// ride. Unlike GetRideHasType, no role is involved, so the result depends on configs alone.
    /// </summary>
    public List<PetDataDefine> GetRideAllType()
    {
        List<PetDataDefine> list = new List<PetDataDefine>();
        List<PetDataDefine> listReal = Common.m_Configs.PetData;
        // Sorting ascending by order before the scan makes the returned list follow that same
        // order. For example orders 3, 1, 2 come out as the types with order 1, 2, 3.
        listReal.Sort((a, b) => { return a.order.CompareTo(b.order); });

        foreach (var type in listReal)
        {
            foreach (var petId in type.PetId)
            {
                //根据宠物的id获得宠物数据
                MonsterDefine ride = Common.m_Configs.GetMonsterByID(petId);
                if (ride == null)
                    continue;

                //通过图像id获得坐骑
                RideDefine rideDef = Common.m_Configs.GetRideByID(ride.imageId);

                if (rideDef == null || rideDef.nosee)
                    continue;
                // A type is added the first time any of its pets qualifies; later qualifying pets
                // of the same type hit the Contains check and add nothing.
                if (!list.Contains(type))
                    list.Add(type);
            }
        }

        return list;
    }

    /// <summary>
    /// Same walk as GetRideAllType, but a type counts only if the role identified by rid passes
    /// CanRide for at least one of its pets' image ids. nosee is not checked here, so a type can
    /// appear for a role even when GetRidesByType would hide all of its rides.
    /// </summary>
    public List<PetDataDefine> GetRideHasType(long rid)
    {
        List<PetDataDefine> list = new List<PetDataDefine>();
        List<PetDataDefine> listReal = Common.m_Configs.PetData;
        listReal.Sort((a, b) => { return a.order.CompareTo(b.order); });

        foreach (var type in listReal)
        {
            foreach (var petId in type.PetId)
            {
                //根据宠物的id获得宠物数据
                MonsterDefine ride = Common.m_Configs.GetMonsterByID(petId);
                if (ride == null)
                    continue;

                // CanRide itself returns false when the image id has no ride definition, so that
                // lookup does not need repeating here.
                if (!CanRide(ride.imageId, rid) )
                    continue;

                if (!list.Contains(type))
                    list.Add(type);
            }
        }
        return list;
    }

    /// <summary>
    /// True exactly when the ride table has an entry for the image id. The long is narrowed to int
    /// before the lookup.
    /// </summary>
    public bool IsRide(long petImage)
    {
        if ( Common.m_Configs.GetRideByID((int)petImage) == null)
            return false;

        return true;
    }

    /// <summary>
    /// Checks in a fixed order and returns true at the first rule that grants the ride: unlimited
    /// ride time still running, ride not requiring learning, VIP level, learned rule, then manor
    /// membership. A missing ride definition returns false before the role is consulted. Moving the
    /// early checks below the manor loop would not change the result, but each check reads
    /// different role fields, so the order only matters for which data must be present.
    /// </summary>
    public bool CanRide(long petImage,long rid)
    {
        // The role for rid is fetched up front; every later check that reads roleAttr depends on
        // it.
        Role role = MultiDataMgr<Role>.GetEx(rid);
        RideDefine rideDef = Common.m_Configs.GetRideByID((int)petImage);
        if (rideDef == null)
        {
            return false;
        }
        long allRideTime = role.roleAttr.allRideTime;
        // allRideTime is treated as an expiry time in seconds compared with TimeUtil's unified
        // time. While it is positive and still in the future, every ride that has a definition is
        // allowed. Example: allRideTime 5000 against a current time of 4000 returns true; at 6000
        // the check falls through.
        if (allRideTime > 0 && allRideTime > SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds)
        {
            return true;
        }
        // Rides that need no learning are open to every role.
        if (rideDef.needlearn == false)
            return true;

        // A vipLevel of 0 disables the VIP route; otherwise a role at or above that VIP level
        // qualifies.
        if (rideDef.vipLevel > 0)
        {
            if (role.roleAttr.vip.level >= rideDef.vipLevel)
            {
                return true;
            }
        }

        //通过规则获得
        for (int i = 0; i < role.roleAttr.rideRule.Count; i++)
        {
            // Any one rule in the role's rideRule list equal to the ride's rule is enough.
            if (role.roleAttr.rideRule[i] == rideDef.rule)
                return true;
        }

        bool hasGuardZhu = false;
        // When manorRide contains 9999, every manor match below also requires manorPost 1 on the
        // role.
        if(rideDef.manorRide.Contains(9999))
        {
            hasGuardZhu = true;
        }

        //查询庄园id列表是否有该坐骑
        for (int i = 0; i < rideDef.manorRide.Count; i++)
        {
            // A manor match needs the role to have a manor id list and that list to contain one of
            // the ride's manor ids. Example: manorRide [12, 9999] with manorIdList [12] returns
            // true only if manorPost is 1; with manorRide [12] alone, the manor match is enough.
            if (role.roleAttr.HasManorIdList && role.roleAttr.manorIdList.Contains(rideDef.manorRide[i]))
            {
                if(hasGuardZhu)
                {
                    if(role.roleAttr.HasManorPost && role.roleAttr.manorPost == 1)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        return false;
    }
    #endregion

    #region 道具

    /// <summary>
    /// Maps the config item type to the bag tab category. Item types not listed in the switch keep
    /// the initial EItemType.Other. This grouping differs from GetItemBig, so callers must use
    /// whichever of the two their screen was built on.
    /// </summary>
    public EItemType GetItemType(long itemId)
    {
        ItemDefine itemDef = Common.m_Configs.GetItemByID(itemId);
        EItemType type = EItemType.Other;
        switch ((ItemType)itemDef.type)
        {
            case ItemType.FIST:
            case ItemType.AXE:
            case ItemType.CLUB:
            case ItemType.SPEAR:
            case ItemType.BOW:
            case ItemType.HELM:
            case ItemType.ARMOUR:
            case ItemType.BRACELET:
            case ItemType.INSTRU:
            case ItemType.NECKLACE:
            case ItemType.RING:
            case ItemType.EARRING:
            case ItemType.AMULET:
            // Gems and the wearable slots count as Equip in this mapping, while GetItemBig files
            // GEM under Gem.
            case ItemType.GEM:                 //宝石
            case ItemType.BELT:           //腰带
            case ItemType.SHIELD:              //盾
            case ItemType.SHOES:          //鞋子
            case ItemType.GLOVE:               //手套
                type = EItemType.Equip;
                break;
            case ItemType.OTHER:               //其它
                type = EItemType.Item;
                break;
            // Throwables, baggage, RECHARGEDIS and EQUIP fall into Other here, although GetItemBig
            // classes the throwables as Equip and baggage as Item.
            case ItemType.BOOMERANG:           //回旋镖
            case ItemType.BREAKTHROW:          //破坏投
            case ItemType.STONETHROW:          //石头飞
            case ItemType.BAGGAGE:            //行李
            case ItemType.RECHARGEDIS:
            case ItemType.EQUIP:
                type = EItemType.Other;
                break;
            // Drugs are reported as Cook, not as a drug category.
            case ItemType.DRUG:            //药
                type = EItemType.Cook;
                break;
            case ItemType.MATER:   //材料
                type = EItemType.Material;
                break;
            case ItemType.PET_HEAD:   //宠物装备-头目
            case ItemType.PET_TOOTH: //宠物装备-牙齿
            case ItemType.PET_GLOVE:     //宠物装备-手
            case ItemType.PET_ARMOUR:         //宠物装备-身体
            case ItemType.PET_BACK:           //宠物装备-背部
            case ItemType.PET_WING:           //宠物装备-翅膀
            case ItemType.PET_SHOES:        //宠物装备-脚
            // PETEQUIP goes with the pet slots here, whereas GetItemGem treats it as a pet gem.
            case ItemType.PETEQUIP:            //宠物宝石
                type = EItemType.PetEquip;
                break;
            case ItemType.TASK:               //任务道具
                type = EItemType.Task;
                break;
        }

        return type;
    }

    /// <summary>
    /// Builds a position-to-item map for one storage of the role, defaulting to the bag. Each
    /// ItemSet carries the item id, the item's key in role.itemInfos and the full info. If two
    /// items claim the same itemPos, the first one enumerated wins and the other is left out.
    /// </summary>
    public Dictionary<long, ItemSet> GetBagAllItem(long rid = 0, ItemStorge itemStorge = ItemStorge.BAG)
    {
        Role role = MultiDataMgr<Role>.GetEx(rid);
        Dictionary<long, ItemSet> dic = new Dictionary<long, ItemSet>();
        foreach (var info in role.itemInfos)
        {
            if (info.Value.itemStorge == (int)itemStorge && !dic.ContainsKey(info.Value.itemPos))
            {
                dic.Add(info.Value.itemPos, new ItemSet(info.Value.itemId, info.Key, info.Value));
            }
        }
        return dic;
    }

    /// <summary>
    /// Coarse category returned by GetItemBig; Other is also the answer for unknown item ids.
    /// </summary>
    public enum EItemBigType
    {
        Item = 0,            //道具
        Equip = 1,           //装备
        Gem = 2,             //宝石
        Other = 3,
    }

    /// <summary>
    /// Returns Other when the item id has no config entry and for any type missing from the switch.
    /// Weapons, armour, throwables and all pet equipment slots count as Equip; consumables,
    /// materials, baggage and task items count as Item; gems and the four PETZF types count as Gem.
    /// </summary>
    public EItemBigType GetItemBig(int itemId)
    {
        EItemBigType type = EItemBigType.Other;
        ItemDefine itemDef = Common.m_Configs.GetItemByID(itemId);
        if (itemDef != null)
        {
            switch ((ItemType)itemDef.type)
            {
                case ItemType.FIST:
                case ItemType.AXE:
                case ItemType.CLUB:
                case ItemType.SPEAR:
                case ItemType.BOW:
                case ItemType.HELM:
                case ItemType.ARMOUR:
                case ItemType.BRACELET:
                case ItemType.INSTRU:
                case ItemType.NECKLACE:
                case ItemType.RING:
                case ItemType.EARRING:
                case ItemType.AMULET:
                case ItemType.BOOMERANG:           //回旋镖
                case ItemType.BREAKTHROW:          //破坏投
                case ItemType.STONETHROW:          //石头飞  
                case ItemType.BELT:           //腰带
                case ItemType.SHIELD:              //盾
                case ItemType.SHOES:          //鞋子
                case ItemType.GLOVE:               //手套
                case ItemType.PET_HEAD:   //宠物装备-头目
                case ItemType.PET_TOOTH: //宠物装备-牙齿
                case ItemType.PET_GLOVE:     //宠物装备-手
                case ItemType.PET_ARMOUR:         //宠物装备-身体
                case ItemType.PET_BACK:           //宠物装备-背部
                case ItemType.PET_WING:           //宠物装备-翅膀
                case ItemType.PET_SHOES:        //宠物装备-脚
                    type = EItemBigType.Equip;
                    break;
                case ItemType.OTHER:               //其它
                case ItemType.DRUG:            //药
                case ItemType.MATER:   //材料
                case ItemType.BAGGAGE:            //行李
                case ItemType.TASK:               //任务道具
                    type = EItemBigType.Item;
                    break;
                case ItemType.RECHARGEDIS:
                case ItemType.EQUIP:
                    type = EItemBigType.Other;
                    break;
                // The elemental PETZF types are grouped with gems here but are never matched by
                // GetItemGem.
                case ItemType.GEM:                 //宝石
                case ItemType.PETEQUIP:            //宠物宝石
                case ItemType.PETZFDI:             //地
                case ItemType.PETZFSHUI:           //水
                case ItemType.PETZFHUO:            //火
                case ItemType.PETZFFENG:           //风
                    type = EItemBigType.Gem;
                    break;
            }
        }

        return type;
    }


    /// <summary>
    /// Slot codes returned by GetEquip, with NONE for anything that is not wearable. The numbers
    /// are not contiguous, so code must not iterate them as a range.
    /// </summary>
    public enum EItemEquipType
    {
        NONE = -1,
        FIST = 0,
        AXE = 1,
        CLUB = 2,
        SPEAR = 3,
        BOW = 4,
        HELM = 6,
        ARMOUR = 7,
        BRACELET = 8,
        INSTRU = 9,
        NECKLACE = 10,
        RING = 11,
        EARRING = 13,
        AMULET = 15,
        BELT = 24,
        SHIELD = 25,
        SHOES = 26,
        GLOVE = 27,
        PETEQUIP = 28,
    }


    /// <summary>
    /// Returns NONE for unknown items and for every non-wearable type. Each human equipment type
    /// maps to the slot of the same name.
    /// </summary>
    public EItemEquipType GetEquip(int itemId)
    {
        ItemDefine itemDef = Common.m_Configs.GetItemByID(itemId);
        EItemEquipType type = EItemEquipType.NONE;
        if (itemDef != null)
        {
            switch ((ItemType)itemDef.type)
            {
                // Cases listed without an assignment keep NONE; they stand in the switch only to
                // show that those types were considered.
                case ItemType.OTHER:               //其它
                case ItemType.BOOMERANG:           //回旋镖
                case ItemType.BREAKTHROW:          //破坏投
                case ItemType.STONETHROW:          //石头飞  
                case ItemType.DRUG:            //药
                case ItemType.MATER:   //材料
                case ItemType.GEM:                 //宝石
                case ItemType.BAGGAGE:            //行李
                case ItemType.PETZFDI:             //地
                case ItemType.PETZFSHUI:           //水
                case ItemType.PETZFHUO:            //火
                case ItemType.PETZFFENG:           //风                
                    break;
                case ItemType.FIST:
                    type = EItemEquipType.FIST;
                    break;
                case ItemType.AXE:
                    type = EItemEquipType.AXE;
                    break;
                case ItemType.CLUB:
                    type = EItemEquipType.CLUB;
                    break;
                case ItemType.SPEAR:
                    type = EItemEquipType.SPEAR;
                    break;
                case ItemType.BOW:
                    type = EItemEquipType.BOW;
                    break;
                case ItemType.HELM:
                    type = EItemEquipType.HELM;
                    break;
                case ItemType.ARMOUR:
                    type = EItemEquipType.ARMOUR;
                    break;
                case ItemType.BRACELET:
                    type = EItemEquipType.BRACELET;
                    break;
                case ItemType.INSTRU:
                    type = EItemEquipType.INSTRU;
                    break;
                case ItemType.NECKLACE:
                    type = EItemEquipType.NECKLACE;
                    break;
                case ItemType.RING:
                    type = EItemEquipType.RING;
                    break;
                case ItemType.EARRING:
                    type = EItemEquipType.EARRING;
                    break;
                case ItemType.AMULET:
                    type = EItemEquipType.AMULET;
                    break;               
                case ItemType.BELT:           //腰带
                    type = EItemEquipType.BELT;
                    break;
                case ItemType.SHIELD:              //盾
                    type = EItemEquipType.SHIELD;
                    break;
                case ItemType.SHOES:          //鞋子
                    type = EItemEquipType.SHOES;
                    break;
                case ItemType.GLOVE:               //手套
                    type = EItemEquipType.GLOVE;
                    break;
                // Every pet equipment slot type falls through to PETEQUIP together with the pet
                // gem type, so callers cannot tell which pet slot an item fits from this result.
                case ItemType.PET_HEAD:   //宠物装备-头目
                case ItemType.PET_TOOTH: //宠物装备-牙齿
                case ItemType.PET_GLOVE:     //宠物装备-手
                case ItemType.PET_ARMOUR:         //宠物装备-身体
                case ItemType.PET_BACK:           //宠物装备-背部
                case ItemType.PET_WING:           //宠物装备-翅膀
                case ItemType.PET_SHOES:        //宠物装备-脚
                   
                case ItemType.PETEQUIP:            //宠物宝石
                    type = EItemEquipType.PETEQUIP;
                    break;
            }
        }

        return type;
    }


    /// <summary>
    /// Sub-category of consumable-style items returned by GetItemItem; the explicit numbers make
    /// Currency 3 and DRUG 20, so values should be compared by name rather than by order.
    /// </summary>
    public enum EItemItemType
    {
        None = 0,
        Item = 1,
        TASK = 2,
        Currency = 3,              //货币
        DRUG = 20,              //药
        MATER = 21,             //材料
    }

    /// <summary>
    /// Only OTHER, TASK, DRUG and MATER map to a value; everything else, including unknown ids,
    /// yields None.
    /// </summary>
    public EItemItemType GetItemItem(int itemId)
    {
        EItemItemType type = EItemItemType.None;
        ItemDefine itemDef = Common.m_Configs.GetItemByID(itemId);
        if (itemDef != null)
        {
            switch ((ItemType)itemDef.type)
            {
                case ItemType.OTHER:               //其它
                    type = EItemItemType.Item;
                    break;
                case ItemType.TASK:
                    type = EItemItemType.TASK;
                    break;
                case ItemType.DRUG:           
                    type = EItemItemType.DRUG;
                    break;
                case ItemType.MATER:   
                    type = EItemItemType.MATER;
                    break;
            }
        }
        return type;
    }


    public enum EItemGemType
    {
        NONE = 0,
        QUIP_GEM = 1,
        PET_GEM = 2,
    }

    /// <summary>
    /// QUIP_GEM for equipment gems and PET_GEM for pet gems; all other types and unknown ids give
    /// NONE.
    /// </summary>
    public EItemGemType GetItemGem(int itemId)
    {
        EItemGemType type = EItemGemType.NONE;
        ItemDefine itemDef = Common.m_Configs.GetItemByID(itemId);
        if (itemDef != null)
        {
            switch ((ItemType)itemDef.type)
            {
                case ItemType.GEM:                 //宝石
                    type = EItemGemType.QUIP_GEM;
                    break;
                case ItemType.PETEQUIP:            //宠物宝石
                    type = EItemGemType.PET_GEM;
                    break;

            }
        }

        return type;
    }


    /// <summary>
    /// Returns the config definition of every item the role holds in the given storage, one entry
    /// per held item, so two stacks of the same item id produce the same definition twice.
    /// GetItemByID results are added without a null check.
    /// </summary>
    public List<ItemDefine> GetBagItemData(ItemStorge itemStorge,long rid)
    {
        Role role = MultiDataMgr<Role>.GetEx(rid);
        List<ItemDefine> list = new List<ItemDefine>();
        foreach(var info in role.itemInfos.Values)
        {
            if(info.itemStorge == (int)itemStorge)
            {
                ItemDefine def = Common.m_Configs.GetItemByID(info.itemId);
                list.Add(def);
            }
        }
        return list;
    }

    /// <summary>
    /// Same filter as GetBagItemData but returns the role's ItemInfo instances, which carry
    /// per-item state such as the Fix stats used by GetItemDesByInfo.
    /// </summary>
    public List<ItemInfo> GetBagNewItemData(ItemStorge itemStorge, long rid)
    {
        Role role = MultiDataMgr<Role>.GetEx(rid);
        List<ItemInfo> list = new List<ItemInfo>();
        foreach (var info in role.itemInfos.Values)
        {
            if (info.itemStorge == (int)itemStorge)
            {
                list.Add(info);
            }
        }
        return list;
    }

    /// <summary>
    /// Produces one localized label per script id, in the same order as the input, by looking up
    /// each ItemScriptDefine's name message id.
    /// </summary>
    public List<string> GetItemButtonName(List<int> scripts)
    {
        List<string> list = new List<string>();
        foreach (int sc in scripts)
        {
            ItemScriptDefine def = Common.m_Configs.GetItemScriptByID(sc);
            list.Add (LanguageUtil.GetLanguageMsgByID(def.name));
        }
        return list;
    }
    #endregion
    

    #region 人物
    //判断是否满足属性转换条件
    //true 可以，false 不可以
    public bool RoleEleAttrConfig(int earth, int wind, int water, int fire)
    {
        //土和火不能共存
        if (earth > 0 && fire > 0)
            return false;

        //风和水不能共存
        if (water > 0 && wind > 0)
            return false;

        // Reached only when neither forbidden pair is present. Example: earth 3 with wind 2
        // passes; earth 3 with fire 1 fails at the first check.
        return true;
    }
    #endregion

    #region 元素转合成物品

    //类型判断 宠物宠物蛋,道具
    public enum ECombinItem
    {
        /// <summary>
        /// Kind of requirement held in a CombinItemInfo; it decides whether id is read as an item,
        /// pet or DNA id.
        /// </summary>
        Item = 0,
        Equip = 1,
        Pet = 2,
        PetDna = 3,
    }

    /// <summary>
    /// One row of an exchange requirement list built by GetCombinItems. id holds an item, pet or
    /// DNA id according to ctype; petPoint is filled only for pet and DNA rows, itemLevel only for
    /// item rows.
    /// </summary>
    public class CombinItemInfo
    {
        public long id;
        public int num;
        public ECombinItem ctype;
        /// <summary>
        /// Copied from the requirement's isSeletItemIndex flag; when set, GetCombinItems emits one
        /// row per required unit.
        /// </summary>
        public bool isNeedSelect;
        public bool isUsePetId;
        public int petPoint;
        //道具等级
        public int itemLevel;
    }

    //拆分信息
    public List<CombinItemInfo> GetCombinItems(ExchangeItemDefine exchangeItemDefine)
    {
        // Turns each requirement of an exchange definition into display rows. A requirement is
        // read as an item if itemId is positive, else as a pet if petId is positive, else as a DNA
        // entry if petDna is positive; requirements with none of these, such as pure currency
        // ones, add no row.
        List<CombinItemInfo> list = new List<CombinItemInfo>();

        foreach (var item in exchangeItemDefine.requireInfos)
        {
            if (item.itemId > 0)
            {
                CombinItemInfo info = new CombinItemInfo();
                info.id = item.itemId;
                info.num = item.itemNum;
                // Only items that GetItemType reports as Equip get ECombinItem.Equip; every other
                // item type is shown as a plain Item.
                info.ctype = SingletonTemplate<DataManager>.Instance.GetItemType(item.itemId) == EItemType.Equip ? ECombinItem.Equip : ECombinItem.Item;
                info.isNeedSelect = item.isSeletItemIndex;
                info.itemLevel = item.itemLevel;
                list.Add(info);

                //如果需要显示选择
                //把数目显示列表中
                if (item.isSeletItemIndex)
                {
                    // When selection is required, the same object reference is appended num - 1
                    // more times after num is set to 1. Example: num 3 gives three list entries
                    // that all point to one CombinItemInfo whose num reads 1.
                    if (info.num > 1)
                    {
                        int tempcount = info.num - 1;
                        for (int i=0; i< tempcount; i ++)
                        {
                            info.num = 1;
                            list.Add(info);
                        }
                    }
                }
            }
            else if(item.petId > 0)
            {
                CombinItemInfo info = new CombinItemInfo();
                info.id = item.petId;
                info.num = item.petNum;
                info.ctype = ECombinItem.Pet;
                info.isNeedSelect = item.isSeletItemIndex;
                info.petPoint = item.petPoint;
                list.Add(info);
                
                //如果需要显示选择
                //把数目显示列表中
                if (item.isSeletItemIndex)
                {
                    if (info.num > 1)
                    {
                        int tempcount = info.num - 1;
                        for (int i = 0; i < tempcount; i++)
                        {
                            info.num = 1;
                            list.Add(info);
                        }
                    }
                }
            }
            else if (item.petDna > 0)
            {
                CombinItemInfo info = new CombinItemInfo();
                info.id = item.petDna;
                // DNA requirements reuse petNum and petPoint, the same fields as pet requirements.
                info.num = item.petNum;
                info.ctype = ECombinItem.PetDna;
                info.isNeedSelect = item.isSeletItemIndex;
                info.petPoint = item.petPoint;
                list.Add(info);

                //如果需要显示选择
                //把数目显示列表中
                if (item.isSeletItemIndex)
                {
                    if (info.num > 1)
                    {
                        int tempcount = info.num - 1;
                        for (int i = 0; i < tempcount; i++)
                        {
                            info.num = 1;
                            list.Add(info);
                        }
                    }
                }
            }
        }

        return list;
    }


    //获得兑换道具中的货币
    public int GetCombinCurrencyValue(ExchangeItemDefine exchangeItemDefine,currencyEnum currencyType)
    {
        // Returns the value of the first requirement whose currencyType matches, or 0 when none
        // matches, so a currency listed twice only reports its first amount.
        foreach (var item in exchangeItemDefine.requireInfos)
        {
            if(item.currencyType == currencyType)
            {
                return item.currencyValue;
            }
        }

        return 0;
    }


    public List<ExchangeItemManageDefine> GetExchangeItemManageByGroup(int mainId,int groupId)
    {
        // Both the main group and the first-level group must match; results keep config order.
        List<ExchangeItemManageDefine> list = new List<ExchangeItemManageDefine>();
        foreach(var exchangeDefine in Common.m_Configs.ExchangeItemManage)
        {
            if (exchangeDefine.mainGroupId == mainId && exchangeDefine.firstGroupId == groupId)
            {
                list.Add(exchangeDefine);
            }
        }
        return list;
    }
    #endregion
    
    //是否宝石可以镶嵌到道具上
    public bool IsCanSetupGem(long gemId,long itemId)
    {
        // A gem whose arg list is null or empty fits any item. Otherwise arg is read as a list of
        // allowed item ids in text form and compared with itemId.ToString(), so an arg entry such
        // as "0105" would not match id 105.
        ItemDefine gem = Common.m_Configs.GetItemByID(gemId);

        if (gem.arg == null || gem.arg.Count == 0)
            return true;
        foreach(var ags in gem.arg)
        {
            if (ags == itemId.ToString())
                return true;
        }

        return false;
    }

    //获得道具描述
    public string GetItemDes(long itemId, bool hasName = false)
    {
        // Builds a one-line stat summary from the item's configured min/max ranges. Returns an
        // empty string for an unknown id and the message 70510 when nothing at all is appended.
        // Each stat block is skipped when both bounds are 0.
        ItemDefine item = Common.m_Configs.GetItemByID(itemId);

        if (item == null)
            return "";
        StringBuilder stringBuilder = new StringBuilder();
        if (hasName)
        {
            // The name comes first, with no separator between it and the description.
            stringBuilder.Append(SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID));
        }
        // CheckItemDescriptionBy decides whether a description text exists for the current
        // language, so the GetItemDescriptionById fallback text is never added here.
        if (CheckItemDescriptionBy(itemId))
        {
            stringBuilder.Append(SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(item.ID) + " ");
        }

        //mp
        if (item.mpMax != 0 || item.mpMin != 0)
        {
            // Equal bounds print a single value, with "+" added only for positive numbers since
            // negatives already carry "-". Unequal bounds print the range. Example: mpMin 5, mpMax
            // 5 gives label + "+5 "; mpMin -3, mpMax -3 gives label + "-3 "; mpMin 2, mpMax 8
            // gives label + ":(2~8) ".
            if (item.mpMax == item.mpMin)
            {
                if (item.mpMax > 0)
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31374) + "+" + item.mpMax.ToString() + " ");
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31374) + item.mpMax.ToString() + " ");
                }
            }
            else
            {
                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31374) + ":(" + item.mpMin.ToString() + "~" + item.mpMax.ToString() + ") ");
            }
        }

        //hp
        if (item.hpMax != 0 || item.hpMin != 0)
        {
            if (item.hpMax == item.hpMin)
            {
                if (item.hpMax > 0)
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31373) + "+" + item.hpMax.ToString() + " ");
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31373) + item.hpMax.ToString() + " ");
                }
            }
            else
            {
                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31373) + ":(" + item.hpMin.ToString() + "~" + item.hpMax.ToString() + ") ");
            }
        }

        //物攻
        if (item.physicalAttackMax != 0 || item.physicalAttackMin != 0)
        {
            if (item.physicalAttackMin == item.physicalAttackMax)
            {
                if (item.physicalAttackMax > 0)
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31375) + "+" + item.physicalAttackMax.ToString() + " ");
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31375) + item.physicalAttackMax.ToString() + " ");
                }
            }
            else
            {
                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31375) + ":(" + item.physicalAttackMin.ToString() + "~" + item.physicalAttackMax.ToString() + ") ");
            }
        }

        //物防
        if (item.physicalDefenseMax != 0 || item.physicalDefenseMin != 0)
        {
            if (item.physicalDefenseMin == item.physicalDefenseMax)
            {
                if (item.physicalDefenseMax > 0)
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31376) + "+" + item.physicalDefenseMax.ToString() + " ");
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31376) + "+" + item.physicalDefenseMax.ToString() + " ");
                }
            }
            else
            {
                // This range string ends without a trailing space, unlike the other stat ranges.
                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31376) + ":(" + item.physicalDefenseMin.ToString() + "~" + item.physicalDefenseMax.ToString() + ")");
            }
        }

        //敏捷
        if (item.agileMax != 0 || item.agileMin != 0)
        {
            if (item.agileMin == item.agileMax)
            {
                if (item.agileMax > 0)
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31377) + "+" + item.agileMax.ToString() + " ");
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31377) + item.agileMax.ToString() + " ");
                }
            }
            else
            {
                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31377) + ":(" + item.agileMin.ToString() + "~" + item.agileMax.ToString() + ") ");
            }
        }

        //攻击次数
        if (item.attackCountMax != 0 || item.attackCountMin != 0)
        {
            if (item.attackCountMin == item.attackCountMax)
            {
                if (item.attackCountMax > 0)
                {
                    // Attack count uses "x" as its prefix, so a fixed value of 2 reads as label +
                    // "x2 ".
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000109) + "x" + item.attackCountMax.ToString() + " ");
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000109) + item.attackCountMax.ToString() + " ");
                }
            }
            else
            {
                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000109) + ":(" + item.attackCountMin.ToString() + "~" + item.attackCountMax.ToString() + ") ");
            }
        }

        //回避
        if (item.physicalDodgeMax != 0 || item.physicalDodgeMin != 0)
        {
            if (item.physicalDodgeMin == item.physicalDodgeMax)
            {
                if (item.physicalDodgeMax > 0)
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000095) + "+" + item.physicalDodgeMax.ToString() + " ");
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000095) + item.physicalDodgeMax.ToString() + " ");
                }
            }
            else
            {
                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000095) + ":(" + item.physicalDodgeMin.ToString() + "~" + item.physicalDodgeMax.ToString() + ") ");
            }

        }


        // With no configured KxSeeItemTypeList, all six resistance blocks are shown for every
        // item. Otherwise they are shown only for item types in that list.
        if (!SingletonTemplate<DataManager>.Instance.isHideRoleKx())
        {
            //除忍耐外抗性都要显示
            //石化
            if (item.stoneResistMax != 0 || item.stoneResistMin != 0)
            {
                if (item.stoneResistMin == item.stoneResistMax)
                {
                    if (item.stoneResistMax > 0)
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000103) + "+" + item.stoneResistMax.ToString() + " ");
                    }
                    else
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000103) + item.stoneResistMax.ToString() + " ");
                    }
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000103) + ":(" + item.stoneResistMin.ToString() + "~" + item.stoneResistMax.ToString() + ") ");
                }
            }

            //中毒
            if (item.poisonResistMax != 0 || item.poisonResistMin != 0)
            {
                if (item.poisonResistMin == item.poisonResistMax)
                {
                    if (item.poisonResistMax > 0)
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000099) + "+" + item.poisonResistMax.ToString() + " ");
                    }
                    else
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000099) + item.poisonResistMax.ToString() + " ");
                    }
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000099) + ":(" + item.poisonResistMin.ToString() + "~" + item.poisonResistMax.ToString() + ") ");
                }
            }

            //麻痹
            if (item.paralysisResistMax != 0 || item.paralysisResistMin != 0)
            {
                if (item.paralysisResistMin == item.paralysisResistMax)
                {
                    if (item.paralysisResistMax > 0)
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000101) + "+" + item.paralysisResistMax.ToString() + " ");
                    }
                    else
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000101) + item.paralysisResistMax.ToString() + " ");
                    }
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000101) + ":(" + item.paralysisResistMin.ToString() + "~" + item.paralysisResistMax.ToString() + ") ");
                }
            }

            //睡眠
            if (item.sleepResistMax != 0 || item.sleepResistMin != 0)
            {
                if (item.sleepResistMin == item.sleepResistMax)
                {
                    if (item.sleepResistMax > 0)
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000102) + "+" + item.sleepResistMax.ToString() + " ");
                    }
                    else
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000102) + item.sleepResistMax.ToString() + " ");
                    }
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000102) + ":(" + item.sleepResistMin.ToString() + "~" + item.sleepResistMax.ToString() + ") ");
                }
            }

            //气绝
            if (item.chaosResistMax != 0 || item.chaosResistMin != 0)
            {
                if (item.chaosResistMin == item.chaosResistMax)
                {
                    if (item.chaosResistMax > 0)
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000100) + "+" + item.chaosResistMax.ToString() + " ");
                    }
                    else
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000100) + item.chaosResistMax.ToString() + " ");
                    }
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000100) + ":(" + item.chaosResistMin.ToString() + "~" + item.chaosResistMax.ToString() + ") ");
                }
            }

            //醉酒
            if (item.drunkResistMax != 0 || item.drunkResistMin != 0)
            {
                if (item.drunkResistMin == item.drunkResistMax)
                {
                    if (item.drunkResistMax > 0)
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000104) + "+" + item.drunkResistMax.ToString() + " ");
                    }
                    else
                    {
                        stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000104) + item.drunkResistMax.ToString() + " ");
                    }
                }
                else
                {
                    stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000104) + ":(" + item.drunkResistMin.ToString() + "~" + item.drunkResistMax.ToString() + ") ");
                }
            }


        }
        else
        {
            // isHideRoleKx returned true, so this list is non-null and non-empty here.
            foreach (var element in Common.m_Configs.GetConfig().KxSeeItemTypeList)
            {
                if (item.type == element)
                {
                    //石化
                    if (item.stoneResistMax != 0 || item.stoneResistMin != 0)
                    {
                        if (item.stoneResistMin == item.stoneResistMax)
                        {
                            if (item.stoneResistMax > 0)
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000103) + "+" + item.stoneResistMax.ToString() + " ");
                            }
                            else
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000103) + item.stoneResistMax.ToString() + " ");
                            }
                        }
                        else
                        {
                            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000103) + ":(" + item.stoneResistMin.ToString() + "~" + item.stoneResistMax.ToString() + ") ");
                        }
                    }

                    //中毒
                    if (item.poisonResistMax != 0 || item.poisonResistMin != 0)
                    {
                        if (item.poisonResistMin == item.poisonResistMax)
                        {
                            if (item.poisonResistMax > 0)
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000099) + "+" + item.poisonResistMax.ToString() + " ");
                            }
                            else
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000099) + item.poisonResistMax.ToString() + " ");
                            }
                        }
                        else
                        {
                            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000099) + ":(" + item.poisonResistMin.ToString() + "~" + item.poisonResistMax.ToString() + ") ");
                        }
                    }

                    //麻痹
                    if (item.paralysisResistMax != 0 || item.paralysisResistMin != 0)
                    {
                        if (item.paralysisResistMin == item.paralysisResistMax)
                        {
                            if (item.paralysisResistMax > 0)
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000101) + "+" + item.paralysisResistMax.ToString() + " ");
                            }
                            else
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000101) + item.paralysisResistMax.ToString() + " ");
                            }
                        }
                        else
                        {
                            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000101) + ":(" + item.paralysisResistMin.ToString() + "~" + item.paralysisResistMax.ToString() + ") ");
                        }
                    }

                    //睡眠
                    if (item.sleepResistMax != 0 || item.sleepResistMin != 0)
                    {
                        if (item.sleepResistMin == item.sleepResistMax)
                        {
                            if (item.sleepResistMax > 0)
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000102) + "+" + item.sleepResistMax.ToString() + " ");
                            }
                            else
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000102) + item.sleepResistMax.ToString() + " ");
                            }
                        }
                        else
                        {
                            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000102) + ":(" + item.sleepResistMin.ToString() + "~" + item.sleepResistMax.ToString() + ") ");
                        }
                    }

                    //气绝
                    if (item.chaosResistMax != 0 || item.chaosResistMin != 0)
                    {
                        if (item.chaosResistMin == item.chaosResistMax)
                        {
                            if (item.chaosResistMax > 0)
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000100) + "+" + item.chaosResistMax.ToString() + " ");
                            }
                            else
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000100) + item.chaosResistMax.ToString() + " ");
                            }
                        }
                        else
                        {
                            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000100) + ":(" + item.chaosResistMin.ToString() + "~" + item.chaosResistMax.ToString() + ") ");
                        }
                    }

                    //除忍耐外抗性都要显示
                    //醉酒
                    if (item.drunkResistMax != 0 || item.drunkResistMin != 0)
                    {
                        if (item.drunkResistMin == item.drunkResistMax)
                        {
                            if (item.drunkResistMax > 0)
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000104) + "+" + item.drunkResistMax.ToString() + " ");
                            }
                            else
                            {
                                stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000104) + item.drunkResistMax.ToString() + " ");
                            }
                        }
                        else
                        {
                            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000104) + ":(" + item.drunkResistMin.ToString() + "~" + item.drunkResistMax.ToString() + ") ");
                        }
                    }
                    // Stops at the first matching list entry, so a type listed twice does not
                    // print the resistances twice.
                    break;
                }
            }
        }

        //技能
        if (item.skill.Count > 0)
        {
            // Each skill is looked up by id and level through GetSkillName and wrapped in
            // brackets.
            for (int i = 0; i < item.skill.Count; i++)
            {
                stringBuilder.Append("[" + SingletonTemplate<DataManager>.Instance.GetSkillName(item.skill[i].skillId, item.skill[i].skillLevel) + "] ");
            }
        }
        string description = stringBuilder.ToString();
        if (string.IsNullOrEmpty(description))
        {
            // Falls back to the message 70510 so the caller never gets an empty string for a known
            // item.
            description = LanguageUtil.GetLanguageMsgByID(70510);
        }
        return description;
    }

    public string GetItemDesByInfo(ItemInfo _itemInfo, bool hasDescription = true)
    {
        // Describes one owned item from its per-instance Fix values instead of the config ranges.
        // The config definition is only used to check that the item exists and, for experience
        // items, to read arg[0]. Returns an empty string for an unknown item id; unlike
        // GetItemDes, an item with no shown stats returns an empty string rather than a fallback
        // message.
        ItemDefine item = Common.m_Configs.GetItemByID(_itemInfo.itemId);

        if (item == null)
            return "";
        StringBuilder stringBuilder = new StringBuilder();
        // hasDescription lets a caller suppress the text description and keep only the stat lines.
        if (hasDescription)
        {
            if (CheckItemDescriptionBy(_itemInfo.itemId))
            {
                stringBuilder.Append(SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(_itemInfo.itemId) + " ");
            }
        }

        // Sign prefix shared by every stat line below; it starts empty and is set to "+" by
        // positive values.
        string colorStr = "";

        //mp
        if (_itemInfo.mpMaxFix != 0)
        {
            if (_itemInfo.mpMaxFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31374) + colorStr + _itemInfo.mpMaxFix.ToString() + " ");
        }


        //hp
        if (_itemInfo.hpMaxFix != 0)
        {
            if (_itemInfo.hpMaxFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31373) + colorStr + _itemInfo.hpMaxFix.ToString() + " ");
        }

        //物攻
        if (_itemInfo.physicalAttackFix != 0)
        {
            if (_itemInfo.physicalAttackFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31375) + colorStr + _itemInfo.physicalAttackFix.ToString() + " ");
        }

        //物防
        if (_itemInfo.physicalDefenseFix != 0)
        {
            if (_itemInfo.physicalDefenseFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31376) + colorStr + _itemInfo.physicalDefenseFix.ToString() + " ");
        }

        //敏捷
        if (_itemInfo.agileFix != 0)
        {
            if (_itemInfo.agileFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31377) + colorStr + _itemInfo.agileFix.ToString() + " ");
        }

        //攻击次数
        if (_itemInfo.attackCountFix != 0)
        {
            // Attack count always prints with "x" and no sign check.
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000109) + "x" + _itemInfo.attackCountFix.ToString() + " ");
        }

        //回避
        if (_itemInfo.physicalDodgeFix != 0)
        {
            if (_itemInfo.physicalDodgeFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000095) + colorStr + _itemInfo.physicalDodgeFix.ToString() + " ");
        }

        //石化
        if (_itemInfo.stoneResistFix != 0)
        {
            if (_itemInfo.stoneResistFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000103) + colorStr + _itemInfo.stoneResistFix.ToString() + " ");
        }


        //中毒
        if (_itemInfo.poisonResistFix != 0)
        {
            if (_itemInfo.poisonResistFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000099) + colorStr + _itemInfo.poisonResistFix.ToString() + " ");
        }

        //麻痹
        if (_itemInfo.paralysisResistFix != 0)
        {
            if (_itemInfo.paralysisResistFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000101) + colorStr + _itemInfo.paralysisResistFix.ToString() + " ");
        }

        //睡眠
        if (_itemInfo.sleepResistFix != 0)
        {
            if (_itemInfo.sleepResistFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000102) + colorStr + _itemInfo.sleepResistFix.ToString() + " ");
        }

        //气绝
        if (_itemInfo.chaosResistFix != 0)
        {
            if (_itemInfo.chaosResistFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000100) + colorStr + _itemInfo.chaosResistFix.ToString() + " ");
        }


        //除忍耐外抗性都要显示
        //醉酒
        if (_itemInfo.drunkResistFix != 0)
        {
            if (_itemInfo.drunkResistFix > 0)
            {
                colorStr = "+";
            }
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(10000104) + colorStr + _itemInfo.drunkResistFix.ToString() + " ");
        }


        //技能
        if (_itemInfo.skillSave.Count > 0)
        {
            for (int i = 0; i < _itemInfo.skillSave.Count; i++)
            {
                stringBuilder.Append("[" + SingletonTemplate<DataManager>.Instance.GetSkillName(_itemInfo.skillSave[i].skillId, _itemInfo.skillSave[i].skillLevel) + "] ");
            }
        }

        //经验值
        if (_itemInfo.exp > 0)
        {
            //当前所属的等级
            long curLevel = RoleLogic.CacleLevelExp(System.Convert.ToInt32(item.arg[0])-1);
            // The format message 10000381 receives the stored exp, the value CacleLevelExp returns
            // for arg[0] minus 1, and the level CacleExpLevel derives from exp plus 1. arg[0] must
            // parse as an integer or Convert.ToInt32 throws.
            string str = string.Format(LanguageUtil.GetLanguageMsgByID(10000381), _itemInfo.exp, curLevel, (RoleLogic.CacleExpLevel(_itemInfo.exp) + 1));
            stringBuilder.Append(str + " ");
        }

        if (_itemInfo.checktType > 0)
        {
            // A positive checktType is cast to ECurrecyType and formatted with checktValue by
            // StringUtil.CurrecyToString.
            string str = StringUtil.CurrecyToString((ECurrecyType)_itemInfo.checktType, _itemInfo.checktValue);
            stringBuilder.Append(str + " ");
        }

        return stringBuilder.ToString();
    }

    #region 任务道具

    /// <summary>
    /// Collects the item requirements of a task: first the items it waits for, then the items named
    /// in its conditions, skipping entries with no item id. The same item id can appear twice if it
    /// sits in both lists.
    /// </summary>
    public List<TaskItemSet> GetTaskItemList(long  taskId)
    {
        List<TaskItemSet> outlist = new List<TaskItemSet>();

        TaskDefine taskDef = Common.m_Configs.GetTaskByID(taskId);

        foreach(var info in taskDef.waitItem)
        {
            if(info.itemId >0)
            {
                outlist.Add(new TaskItemSet(info.itemId, info.itemNum));
            }
        }

        foreach (var info in taskDef.condition)
        {
            if (info.itemId > 0 )
            {
                outlist.Add(new TaskItemSet(info.itemId, info.itemNum));
            }
        }

        return outlist;
    }
    #endregion

    #region 任务宠物

    /// <summary>
    /// Lists pet requirements in three passes: the single waited pet, then direct pet conditions,
    /// then DNA conditions. The waited pet is given 0 as its reheat count because the waitPet entry
    /// carries none.
    /// </summary>
    public List<TaskPetSet> GetTaskPetList(long taskId)
    {
        List<TaskPetSet> outlist = new List<TaskPetSet>();

        TaskDefine taskDef = Common.m_Configs.GetTaskByID(taskId);
        if(taskDef.waitPet.petId >0)
        {
            outlist.Add(new TaskPetSet(taskDef.waitPet.petId, taskDef.waitPet.petLevel, taskDef.waitPet.petTrans, 0));
        }

        foreach(var info in taskDef.condition)
        {
            if(info.petId >0)
            {
                outlist.Add(new TaskPetSet(info.petId, info.petLevel, info.petTrans,info.reheatTimes));
            }
        }

        foreach(var info in taskDef.condition)
        {
            if(info.petDna > 0)
            {
                MonsterDNADefine dnaDef = Common.m_Configs.GetMonsterDNAByID(info.petDna);
                // A DNA condition is shown as the pet at index priority in the DNA's petID list,
                // so priority must be a valid index into that list.
                outlist.Add(new TaskPetSet(dnaDef.petID[dnaDef.priority], info.petLevel, info.petTrans,info.reheatTimes));
            }
        }

        return outlist;
    }
    #endregion

    #region 任务杀死的怪物
    /// <summary>
    /// One TaskKillPet per condition with a positive monster id, in condition order.
    /// </summary>
    public List<TaskKillPet> GetTaskKillPet(long taskId)
    {
        List<TaskKillPet> outlist = new List<TaskKillPet>();

        TaskDefine taskDef = Common.m_Configs.GetTaskByID(taskId);

        foreach (var info in taskDef.condition)
        {
            if (info.monsterId > 0 )
            {
                outlist.Add(new TaskKillPet( info.monsterId, info.monsterNum ));
            }
        }

        return outlist;
    }
    #endregion

    #region 任务对话NPC
    /// <summary>
    /// Returns null when no condition has a positive fightCount. If several do, each one replaces
    /// the previous set, so the last such condition wins; the NPC is always the task's endNpc.
    /// </summary>
    public TaskNpcSet GetTaskNpcList(long taskId)
    {
        TaskNpcSet set = null;
        TaskDefine taskDef = Common.m_Configs.GetTaskByID(taskId);

        foreach (var info in taskDef.condition)
        {
            if (info.fightCount > 0)
            {
                set = new TaskNpcSet(taskDef.endNpc, info.fightCount);
            }
        }

        return set;
    }
    #endregion

    #region 货币数目
    /// <summary>
    /// True when the role holds at least num of the given currency. Each enum value reads a
    /// different roleAttr field: Diamond reads denar, OnLine reads gold, Medal reads lockDenar,
    /// Score reads springCount. Active asks NetDataManager for the role's active time. Any other
    /// currency type returns false.
    /// </summary>
    public bool GetCurrency(ECurrecyType type,long num,long rid = 0)
    {
        Role role = MultiDataMgr<Role>.GetEx(rid);
        switch(type)
        {
            case ECurrecyType.Active:
                return SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) >= num;
            case ECurrecyType.Diamond:
                return role.roleAttr.denar >= num;
            case ECurrecyType.OnLine:
                return role.roleAttr.gold >= num;
            case ECurrecyType.Medal:
                return role.roleAttr.lockDenar >= num;
            case ECurrecyType.Score:
                return role.roleAttr.springCount >= num;
            case ECurrecyType.Stone:
                return role.roleAttr.stone >= num;
        }

        return false;
    }

    #endregion

    /// <summary>
    /// 设置动画
    /// </summary>
    /// <param name="animator"></param>
    /// <param name="name"></param>
    public void SetAnimator(Animator animator, string name)
    {
        // Starts the named state immediately on the animator's default layer.
        animator.Play(name);
    }


    #region 管理兑换数据由mainName获得副标题
    //通过mainName名字获得副标题
    public string GetExchangeItemMangeGroupName(long id)
    {
        // Picks nameCn or nameTn by language. Any other language key returns a placeholder text,
        // and an unknown id returns a not-found text, so callers always get a non-null string
        // unless the config field itself is null.
        ExchangeItemManageDefine def = Common.m_Configs.GetExchangeItemManageByID(id);
        if (def != null)
        {
            // The language is read from LocalStore on every call, so a language change takes
            // effect for the next lookup without any refresh.
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return def.nameCn;
            }
            else if (language == "tcn")
            {
                return def.nameTn;
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return "不存在";
    }

    #endregion

    #region 元素系统数据

    #endregion

    #region 名字显示处理

    //获得道具名字
    public string GetItemNameById(long itemId)
    {
        //道具
        ItemDefine itemDef = Common.m_Configs.GetItemByID(itemId);
        // Same language switch as the other name getters; on top of that, the literal
        // two-character sequence backslash-n in config text is turned into a real line break.
        if (itemDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return itemDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return itemDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        // The not-found text starts with the id, for example 105 followed by the suffix, which
        // keeps the bad id visible on screen.
        return itemId + "道具不存在";
    }

    /// <summary>
    /// Returns the payment explanation text for a recharge entry, with backslash-n sequences turned
    /// into line breaks.
    /// </summary>
    public string GetRechargeExplan(long tradeId)
    {
        NewReChargeNomalDefine itemDef = Common.m_Configs.GetNewReChargeNomalByID(tradeId);
        if (itemDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return itemDef.explanCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return itemDef.explanTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return tradeId + "不存在";
    }

    #endregion

    #region 描述
    //获得道具描述
    public string GetItemDescriptionById(long itemId)
    {
        //道具
        ItemDefine itemDef = Common.m_Configs.GetItemByID(itemId);

        // Returns the localized description; an empty description in the selected language is
        // replaced by message 70510, so for a known item this never returns an empty string.
        if (itemDef != null)
        {
            //不是空的 显示不一样的数据
            String description = "";
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                description = itemDef.descriptionCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                description = itemDef.descriptionTn.Replace("\\n", "\n");
            }
            else
            {
                description = "当前语言没设置";
            }

            //如果描述为空!随机取微笑语句

            if(string.IsNullOrEmpty(description))
            {
                description = LanguageUtil.GetLanguageMsgByID(70510);
            }

            return description;
        }

        return itemId + "道具不存在";
    }

    /// <summary>
    /// True only when the item exists, the language is "scn" or "tcn", and that language's
    /// description field is not the empty string. GetItemDes and GetItemDesByInfo use it to decide
    /// whether to add the description at all.
    /// </summary>
    public bool CheckItemDescriptionBy(long itemId)
    {
        //道具
        ItemDefine itemDef = Common.m_Configs.GetItemByID(itemId);

        if (itemDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                if (itemDef.descriptionCn != "")
                    return true;
            }
            else if (language == "tcn")
            {
                if (itemDef.descriptionTn != "")
                    return true;
            }
        }

        return false;
    }

    #endregion

    #region 宠物名字

    /// <summary>
    /// Monster name lookup with the same language switch and line-break conversion as
    /// GetItemNameById.
    /// </summary>
    public string GetPetNameById(long petId)
    {
        MonsterDefine petDef = Common.m_Configs.GetMonsterByID(petId);
        if (petDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return petDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return petDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return petId + "宠物不存在";
    }
    /// <summary>
    /// NPC name lookup; the local variable name aside, it reads NpcDefine, not a pet.
    /// </summary>
    public string GetNpcNameById(long npcId)
    {
        NpcDefine petDef = Common.m_Configs.GetNpcByID(npcId);
        if (petDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return petDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return petDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return npcId + "npc不存在";
    }
    #endregion

    #region NPC名字

    //获得npc对话文本
    public string GetNpcScriptNameById(long scId)
    {
        // Returns the title of an NPC dialog script in the current language.
        NpcScriptDefine npcSc = Common.m_Configs.GetNpcScriptByID(scId);
        if (npcSc != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return npcSc.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return npcSc.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return scId + "npc脚本不存在";
    }

    /// <summary>
    /// Joins every message line of the script for the current language, each followed by a line
    /// break. Example: ["Hi", "Bye"] gives "Hi\nBye\n". A null list for the selected language falls
    /// through to the not-found text.
    /// </summary>
    public string GetNpcScriptMsgById(long scId)
    {
        NpcScriptDefine npcSc = Common.m_Configs.GetNpcScriptByID(scId);
        if (npcSc != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            List<string> msgList;
            string scstr = "";

            if (language == "scn")
            {
                msgList = npcSc.msgCn;
            }
            else if (language == "tcn")
            {
                msgList = npcSc.msgTn;
            }
            else
            {
                return "当前语言没设置";
            }

            if(msgList!=null)
            {
                for(int i =0;i< msgList.Count;i++)
                {
                    scstr = scstr + msgList[i] + "\n";
                }
                // The conversion runs after joining, so escaped line breaks inside single lines
                // are also converted.
                return scstr.Replace("\\n", "\n");
            }
        }

        return scId + "npc脚本不存在";
    }
    #endregion

    #region 技能名字
    //技能描述显示
    //根据技能ID 技能等级，显示技能，加上状态属性，所有描述都有    
    public string GetSkillName(long skillId, long skillLevel)
    {
        // Battle skill ids pack id and level as skillId * 1000 + skillLevel. Example: skill 12 at
        // level 3 looks up 12003. The packing only stays unique while levels stay below 1000.
        long id = skillId * 1000 + skillLevel;
        SkillBattleDefine skillDef = Common.m_Configs.GetSkillBattleByID(id);
        return GetSkillName(skillDef);
    }

    /// <summary>
    /// Overload for callers that already hold the definition; a null definition returns the
    /// not-found text.
    /// </summary>
    public string GetSkillName(SkillBattleDefine skillDef)
    {
        if (skillDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return skillDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return skillDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return "技能不存在";
    }

    #endregion

    #region 技能描述
    //技能描述显示
    //根据技能ID 技能等级，显示技能，加上状态属性，所有描述都有

    public string GetSkillDes(long skillId, long skillLevel)
    {
        // Uses the same skillId * 1000 + skillLevel packing as GetSkillName.
        long id = skillId * 1000 + skillLevel;
        SkillBattleDefine skillDef = Common.m_Configs.GetSkillBattleByID(id);
        return GetSkillDes(skillDef);
    }

    public string GetSkillDes(SkillBattleDefine skillDef)
    {
        if (skillDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                // Description texts are returned as stored, without the line-break conversion the
                // name getters apply.
                return skillDef.desInfoCn;
            }
            else if (language == "tcn")
            {
                return skillDef.desInfoTn;
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return "技能不存在";
    }
    #endregion

    #region 状态名字

    //技能状态（实际是技能）
    public string GetSkillStatusName(int statusId)
    {
        // Status lookups take an int id, unlike most other getters here, which take long ids.
        SkillStatusDefine skillStatusDef = Common.m_Configs.GetSkillStatusByID(statusId);
        if (skillStatusDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return skillStatusDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return skillStatusDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return statusId + "技能status不存在";
    }
    #endregion

    #region 状态描述

    /// <summary>
    /// Returns the status description text as stored, with no line-break conversion.
    /// </summary>
    public string GetSkillStatusDes(int statusId)
    {

        SkillStatusDefine skillStatusDef = Common.m_Configs.GetSkillStatusByID(statusId);
        if (skillStatusDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return skillStatusDef.descCn;
            }
            else if (language == "tcn")
            {
                return skillStatusDef.descTn;
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return statusId + "技能status不存在";
    }

    #endregion

    #region 任务名字

    /// <summary>
    /// Task group name from the TaskExplan table; its fallback texts are in English, unlike the
    /// other getters.
    /// </summary>
    public string GetTaskGroupName(long taskGroupId)
    {

        TaskExplanDefine taskGroupDef = Common.m_Configs.GetTaskExplanByID(taskGroupId);
        if (taskGroupDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return taskGroupDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return taskGroupDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "no lan set";
            }
        }

        return taskGroupId + "not exsit";
    }

    /// <summary>
    /// Task name in the current language, with line-break conversion.
    /// </summary>
    public string GetTaskName(long taskId)
    {
        TaskDefine taskDef = Common.m_Configs.GetTaskByID(taskId);
        if (taskDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return taskDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return taskDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return taskId + "任务status不存在";
    }

    /// <summary>
    /// Task explanation text, returned without line-break conversion.
    /// </summary>
    public string GetTaskDes(long taskId)
    {
        TaskDefine taskDef = Common.m_Configs.GetTaskByID(taskId);
        if (taskDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return taskDef.explandCn;
            }
            else if (language == "tcn")
            {
                return taskDef.explandTn;
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return taskId + "任务status不存在";
    }
    #endregion

    #region Buff
    /// <summary>
    /// Buff name in the current language, with line-break conversion.
    /// </summary>
    public string GetBuffName(long buffid)
    {
        RoleBuffDefine roleBuffDef = Common.m_Configs.GetRoleBuffByID(buffid);
        if (roleBuffDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return roleBuffDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return roleBuffDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return buffid + "Buff不存在";
    }

    /// <summary>
    /// Buff description, returned as stored.
    /// </summary>
    public string GetBuffDes(long buffid)
    {
        RoleBuffDefine roleBuffDef = Common.m_Configs.GetRoleBuffByID(buffid);
        if (roleBuffDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return roleBuffDef.desCn;
            }
            else if (language == "tcn")
            {
                return roleBuffDef.desTn;
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return buffid + "Buff不存在";
    }
    #endregion

    #region 日活跃条件
    /// <summary>
    /// Name of a daily activity condition, with line-break conversion.
    /// </summary>
    public string GetDateActivityName(long activity)
    {
        DateActivityDefine activityDef = Common.m_Configs.GetDateActivityByID(activity);
        if (activityDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return activityDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return activityDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return activity + "活跃条件不存在";
    }

    /// <summary>
    /// Info text of a daily activity condition, returned as stored.
    /// </summary>
    public string GetDateActivityInfo(long activity)
    {
        DateActivityDefine activityDef = Common.m_Configs.GetDateActivityByID(activity);
        if (activityDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return activityDef.InfoCn;
            }
            else if (language == "tcn")
            {
                return activityDef.InfoTn;
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return activity + "活跃条件不存在";
    }

    #endregion

    #region 抽奖
    /// <summary>
    /// Lottery name, with line-break conversion.
    /// </summary>
    public string GetLotteryName(long lottery)
    {
        LotteryDefine activityDef = Common.m_Configs.GetLotteryByID(lottery);
        if (activityDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return activityDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return activityDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return lottery + "抽奖不存在";
    }

    /// <summary>
    /// Lottery description, returned as stored.
    /// </summary>
    public string GetLotteryDes(long lottery)
    {
        LotteryDefine activityDef = Common.m_Configs.GetLotteryByID(lottery);
        if (activityDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return activityDef.descriptionCn;
            }
            else if (language == "tcn")
            {
                return activityDef.descriptionTn;
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return lottery + "抽奖不存在";
    }
    #endregion

    #region 公告
    /// <summary>
    /// Notice title; these fields are returned as stored.
    /// </summary>
    public string GetNoticeName(int notice)
    {
        NoticeDefine activityDef = Common.m_Configs.GetNoticeByID(notice);
        if (activityDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return activityDef.NameCN;
            }
            else if (language == "tcn")
            {
                return activityDef.NameTN;
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return notice + "公告不存在";
    }

    /// <summary>
    /// Reads des for simplified and destn for traditional, both with line-break conversion.
    /// </summary>
    public string GetAruaDesById(long aeua)
    {
        AruaDefine def = Common.m_Configs.GetAruaByID(aeua);
        if (def != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return def.des.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return def.destn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return aeua + "道具不存在";
    }

    /// <summary>
    /// Notice body text in the current language.
    /// </summary>
    public string GetNoticeDes(int notice)
    {
        NoticeDefine activityDef = Common.m_Configs.GetNoticeByID(notice);
        if (activityDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return activityDef.msgCN;
            }
            else if (language == "tcn")
            {
                return activityDef.msgTCN;
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return notice + "公告不存在";

    }
    #endregion

    #region   坐骑显示名称
    /// <summary>
    /// Ride display name by ride id, which the ride code above obtains from a monster's imageId.
    /// </summary>
    public string GetRideShowName(int id)
    {
        RideDefine rideDef = Common.m_Configs.GetRideByID(id);
        if (rideDef != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return rideDef.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return rideDef.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return id + "不存在";
    }
    #endregion

    #region 专精名称
    /// <summary>
    /// Name of a NetRoad entry in the current language.
    /// </summary>
    public string GetNetRoadName(int id)
    {
        NetRoadDefine def = Common.m_Configs.GetNetRoadByID(id);
        if (def != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return def.nameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return def.nameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }

        return id + "不存在";
    }
    #endregion

    #region 攻略战城市名称
    /// <summary>
    /// NPC name attached to an attack-city entry.
    /// </summary>
    public string GetAttackCityNpcNameById(long id)
    {
        AttackCityNewDefine def = Common.m_Configs.GetAttackCityNewByID(id);
        if (def != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return def.npcNameCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return def.npcNameTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }
        return id + "npc不存在";
    }
    #endregion
     
    #region 宠物图鉴描述
    /// <summary>
    /// Collection tip text of a PetData type, with line-break conversion.
    /// </summary>
    public string GetPetDataCollectTipById(int id)
    {
        PetDataDefine def = Common.m_Configs.GetPetDataByID(id);
        if (def != null)
        {
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                return def.collectTipCn.Replace("\\n", "\n");
            }
            else if (language == "tcn")
            {
                return def.collectTipTn.Replace("\\n", "\n");
            }
            else
            {
                return "当前语言没设置";
            }
        }
        return id + "npc不存在";
    }
    #endregion

    #region 地图名称
    /// <summary>
    /// The map-name config stores a message id, which is then resolved through LanguageUtil instead
    /// of per-language fields.
    /// </summary>
    public string GetMapName(int mapId)
    {
        return LanguageUtil.GetLanguageMsgByID(Common.m_Configs.GetMapNameByID(mapId).mapName);
    }
    #endregion

    #region 开放或者关闭宠物升星
    /// <summary>
    /// Read from the global config on every access, so it follows config reloads.
    /// </summary>
    public bool isOpenPetUpStar
    {
        get
        {
            return Common.m_Configs.GetConfig().isOpenPetUpStar;
        }
    }
    #endregion

    #region 系统公告
    /// <summary>
    /// Posts one random announcement from getRanAnnounceStr to the system chat channel, and does
    /// nothing when that returns empty, which happens for an empty list or a language other than
    /// "scn" and "tcn".
    /// </summary>
    public void SystemAnnouce()
    {
        string showStr = getRanAnnounceStr();
        if (!string.IsNullOrEmpty(showStr))
        {
            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, showStr);
        }
    }

    #region 微端更新
    /// <summary>
    /// Coroutine that copies each file in the key set of copylist into the folder pathB,
    /// overwriting files already there; the bool values are not read. pathB is joined to the file
    /// name by plain concatenation, so it must end with a path separator. Sources that no longer
    /// exist are skipped, and a null list ends the coroutine at once.
    /// </summary>
    public System.Collections.IEnumerator copyFileAtoB(string pathA, string pathB, Dictionary<FileInfo, bool> copylist)
    {
        if (copylist == null)
            yield break;
        int copiedCount = 0;
        int allcout = copylist.Count;
        foreach(var info in copylist)
        {
            if (File.Exists(info.Key.FullName))
            {
                string destPath = pathB + info.Key.Name;
                if (File.Exists(destPath))
                {
                    // File.Copy without overwrite throws if the destination exists, so the old
                    // file is deleted first.
                    File.Delete(destPath);
                }
                File.Copy(info.Key.FullName, destPath);
                copiedCount++;
                // copiedCount counts copied files only, so when entries are skipped the last log
                // line can stop below allcout, for example "3/5".
                Debug.Log("复制进度：" + copiedCount +"/"+allcout);
                // Yields once after each copied file, so a long list is spread over frames instead
                // of blocking one frame.
                yield return null;
            }
        }
    }
    #endregion


    #endregion

    #region 出售任务显示控制

    //我出售的奇遇
    public int GetMyUpRecordStage(WtaskMarketInfo marketInfo)
    {
        //已完成，已过期
        if(marketInfo.isDone == true)
        {
            // Finished records map to stage 1 whatever their status.
            return 1;
        }
        else
        {
            // Stage codes: status 0 gives 5 when either the self date or the overall date has
            // passed and 0 otherwise. A date of 0 means unset and never counts as passed.
            if(marketInfo.status == 0) 
            {
                //已过期或者取消
                if((marketInfo.selfDate >0 && marketInfo.selfDate <= Role.serverTime) || (marketInfo.overDate > 0 && marketInfo.overDate <= Role.serverTime  ) )
                {
                    return 5;
                }

                return 0;
            }
            else if(marketInfo.status == 1)
            {
                // For status 1 the overall deadline is checked before the self deadline, so when
                // both have passed the result is 4. Example: overDate 100, selfDate 150,
                // serverTime 200 gives 4; with overDate 0 it gives 5; with neither passed it gives
                // 6.
                if (marketInfo.overDate > 0 && marketInfo.overDate <= Role.serverTime) 
                {
                    return 4;
                }

                if (marketInfo.selfDate >0 && marketInfo.selfDate <= Role.serverTime)
                {
                    return 5;
                }
                return 6;
            }
            else if(marketInfo.status == 2)
            {
                return 2;
            }
            else if (marketInfo.status == 3)
            {
                return 3;
            }
        }

        // Any other status, such as 4 or higher, ends here with 0.
        return 0;
    }

    //我接组队的任务
    public int GetMyDoRecordStage(WtaskMarketInfo marketInfo)
    {
        // Stage for a record the player took: 1 when done, 4 for status 1 once either date has
        // passed, 2 and 3 for those statuses, and 0 in every other case, including status 1 before
        // any deadline.
        if(marketInfo.isDone == true)
        {
            return 1;
        }
        else
        {
            if(marketInfo.status == 1)
            {
                if ((marketInfo.selfDate > 0 && marketInfo.selfDate <= Role.serverTime) || (marketInfo.overDate > 0 && marketInfo.overDate <= Role.serverTime))
                {
                    return 4;
                }
            }
            else if (marketInfo.status == 2)
            {
                return 2;
            }
            else if (marketInfo.status == 3)
            {
                return 3;
            }
        }

        return 0;
    }

    #endregion

    #region 新手取消

    //新手信息
    public bool NewRoleInfo()
    {
        // True only when the UI manager table has a "NewRolePanel" entry with showFlg set; a
        // missing entry counts as off.
        UiManagerDefine def = Common.m_Configs.GetUiManagerByID("NewRolePanel");

        if(def !=null && def.showFlg)
        {
            return true;
        }
        return false;
    }

    public bool NewPetManual()
    {
        // Same check as NewRoleInfo for the "NewPetPanel" entry.
        UiManagerDefine def = Common.m_Configs.GetUiManagerByID("NewPetPanel");

        if (def != null && def.showFlg)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 迷迷相关作战

    /// <summary>
    /// True only when the global MMWatchSceneFlg is on, the pet is one PetLogic reports as isMM,
    /// and the pet's level equals the first entry of its levelUpLimit list. A null pet or an empty
    /// limit list returns false.
    /// </summary>
    public bool GetMMWatchFlg(PetInfo petInfo)
    {
        if(Common.m_Configs.GetConfig().MMWatchSceneFlg == true && petInfo != null)
        {
            if(Singleton<PetLogic>.Instance.isMM((int)petInfo.petId) == true && petInfo.levelUpLimit !=null && petInfo.levelUpLimit.Count > 0 && petInfo.level == petInfo.levelUpLimit[0])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Adds to the GetMMWatchFlg conditions a watch definition for the pet's level, a finished map
    /// load, and the role being on the watch map.
    /// </summary>
    public bool MMCanChat(PetInfo petInfo,long rid)
    {
        if (Common.m_Configs.GetConfig().MMWatchSceneFlg == true && petInfo != null)
        {
            if (Singleton<PetLogic>.Instance.isMM((int)petInfo.petId) == true && petInfo.levelUpLimit != null && petInfo.levelUpLimit.Count > 0 && petInfo.level == petInfo.levelUpLimit[0])
            {
                MMWatchDefine def = Common.m_Configs.GetMMWatchByID(petInfo.level);
                if(def != null && Singleton<MapLogic>.Instance.m_readMapOk == true && MultiDataMgr<Role>.GetEx(rid).roleAttr != null && MultiDataMgr<Role>.GetEx(rid).roleAttr.map == def.WatchInfo.map)
                {
                    // For the logged-in role, the map actually loaded must also be the watch map;
                    // for any other rid, the role's recorded map is enough.
                    if(Singleton<MapLogic>.Instance.m_CurMapInfo.mapId == def.WatchInfo.map || rid != Role.curLoginRid)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }


    #endregion

    #region 作战界面显示伤害统计

    /// <summary>
    /// The flag is read inverted: the new damage display is used unless an "OldBattleDamageShow"
    /// entry exists with showFlg on.
    /// </summary>
    public bool UseNewBattleDamageShow()
    {
        UiManagerDefine def = Common.m_Configs.GetUiManagerByID("OldBattleDamageShow");
        if(def == null || !def.showFlg)
        {
            return true;
        }

        return false;
    }
    #endregion



    #region 宠物洗练按钮是否适配显示

    /// <summary>
    /// True only when the "PetXSOpen" UI flag is on, the pet's image has random-attribute data, the
    /// data for the pet's transformation has a non-empty hp entry, and the pet has reached the
    /// maximum level PetLogic gives for that transformation.
    /// </summary>
    public bool GetXiSuiShow(PetInfo petInfo)
    {
       UiManagerDefine openDefine = Common.m_Configs.GetUiManagerByID("PetXSOpen");
        if(openDefine != null && openDefine.showFlg)
        {
            PetAttrRandDefine def = Common.m_Configs.GetPetAttrRandByID(petInfo.imageId);
            if(def == null)
            {
                return false;
            }
            else
            {
                // Only transformations 0, 1 and 2 have a data check; any other value skips
                // straight to the level check.
                if(petInfo.trans == 0)
                {
                    if(def.randInfo0 == null || string.IsNullOrEmpty(def.randInfo0.hp))
                    {
                        return false;
                    }
                }

                if (petInfo.trans == 1)
                {
                    if (def.randInfo1 == null || string.IsNullOrEmpty(def.randInfo1.hp))
                    {
                        return false;
                    }
                }

                if (petInfo.trans == 2)
                {
                    if (def.randInfo2 == null || string.IsNullOrEmpty(def.randInfo2.hp))
                    {
                        return false;
                    }
                }


                // Example: if the max level for trans 1 is 120, a trans 1 pet at level 119 returns
                // false and at 120 passes.
                long maxLevel = Singleton<PetLogic>.Instance.getPetMaxLevel((int)petInfo.trans);
                if(petInfo.level < maxLevel)
                {
                    return false;
                }
            }

        }
        else
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// True when the global KxSeeItemTypeList has entries; GetItemDes then shows resistances only
    /// for item types in that list.
    /// </summary>
    public bool isHideRoleKx()
    {
        List<int> kxSeeItemTypes =Common.m_Configs.GetConfig().KxSeeItemTypeList;
        if (kxSeeItemTypes != null && kxSeeItemTypes.Count >0)
        {
            return true;
        }
            
        return false;
    }

    #endregion

    #region 战斗操作界面新老版本切换

    public bool isNewBattleSkillSelcet()
    {
        // True only when a "FastBattleSkillSelect" entry exists with showFlg on.
        UiManagerDefine def = Common.m_Configs.GetUiManagerByID("FastBattleSkillSelect");
        if(def != null && def.showFlg)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 抽获转幸运
    //抽获转幸运
    public int GetLotteryLuckCount()
    {
        // Reads the rate of the first extra rule of lottery 1; a missing lottery or an empty rule
        // list gives 0.
        LotteryDefine def = Common.m_Configs.GetLotteryByID(1);
        if(def != null && def.extraRule !=null && def.extraRule.Count > 0)
        {
            return def.extraRule[0].rate;
        }

        return 0;

    }
    #endregion

    #region 是否是模拟器
    public bool isMoniqi(int skdVersion)
    {
        // Returns false for every skdVersion.
        return false;
    }
    #endregion

    #region 一键购买数据信息
    /// <summary>
    /// Builds a currency-code-to-price map for one-key purchase: key 3 for stone, 1 for denar, 8
    /// for lockdenar, 2 for gold. Only positive prices are added, and when several Info entries
    /// price the same currency, the later entry overwrites the earlier one.
    /// </summary>
    public Dictionary<int,int> GetOneKeyBuyInfo(long itemId)
    {
        Dictionary<int, int> dic = new Dictionary<int, int>();

        OneKeyBuyDefine def = Common.m_Configs.GetOneKeyBuyByID(itemId);
        if(def != null && def.Info != null)
        {
            foreach(var itemInfo in def.Info)
            {
                if(itemInfo.stone > 0)
                {
                    dic[3] = itemInfo.stone;
                }
                if (itemInfo.denar > 0)
                {
                    dic[1] = itemInfo.denar;
                }
                if (itemInfo.lockdenar > 0)
                {
                    dic[8] = itemInfo.lockdenar;
                }
                if (itemInfo.gold > 0)
                {
                    dic[2] = itemInfo.gold;
                }
            }
        }

        // An unknown item id or a null Info list gives an empty dictionary, never null.
        return dic;
    }
    #endregion

    #region 随机获得公告返回
    public string getRanAnnounceStr()
    {
        string str = string.Empty;
        List<AnnounceListDefine> msgList = Common.m_Configs.AnnounceList;
        if (msgList != null && msgList.Count > 0)
        {
            // Random.Range with int arguments excludes the upper bound, so the index always falls
            // within the list.
            int ran = UnityEngine.Random.Range(0, msgList.Count);
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            if (language == "scn")
            {
                str = msgList[ran].msgCN;
            }
            else if (language == "tcn")
            {
                str = msgList[ran].msgTCN;
            }
        }
        // Languages other than "scn" and "tcn" leave the result empty even when announcements
        // exist.
        return str;
    }
    #endregion

    #region  输入框标签换行
    //输入框文字中间有空格时，给空格打上label，防止输入框中英文换行时将单词拆开
    public string changeBreakString(string content)
    {
        // Splits the input into one-character strings so single spaces can be replaced by longer
        // markup in place and the list joined back at the end.
        List<int> labelMarkList = new List<int>();
        List<string> oldStringList = new List<string>();
        foreach (var item in content)
        {
            oldStringList.Add(item.ToString());
        }

        StringBuilder build = new StringBuilder();
        for (int i = 0; i < oldStringList.Count; i++)
        {
            // From the eighth character on, a space directly after the seven characters "<sprite"
            // is left alone, so sprite tags such as "<sprite name=x>" keep their space. Every
            // other space is replaced by a comma wrapped in a color tag. Example: "a b" becomes
            // "a" + tag + "b".
            if (i >= 7)
            {
                //-- @美术Sprite精灵会有带空格的过长字段，用Sprite name来混淆
                //-- @判断过长字符串中是否有精灵标签标识，有则停止break label标记

                if (oldStringList[i] == " ")
                {
                    build.Clear();
                    // Rebuilds the seven characters just before position i to compare them against
                    // the tag opening.
                    for (int j = i - 7; j < i; j++)
                    {
                        build.Append(oldStringList[j]);
                    }
                    if (build.ToString() != "<sprite")
                    {
                        oldStringList[i] = "<color=" + "#FF000000" + ">,</color>";
                    }
                }
            }
            else
            {
                // The first seven positions cannot follow a full "<sprite", so their spaces are
                // always replaced.
                if (oldStringList[i] == " ")
                {
                    oldStringList[i] = "<color=" + "#FF000000" + ">,</color>";
                }
            }
        }

        build.Clear();

        // Joins the pieces, replaced spaces included, back into one string.
        for (int m = 0; m < oldStringList.Count; m++)
        {
            build.Append(oldStringList[m]);
        }

        return build.ToString();
    }

    #endregion
    #region web充值相关

    /// <summary>
    /// 获取Paypal定单号
    /// </summary>
    /// <returns></returns>
    private string GetPaypalCode()
    {
        // Order code made of the logged-in role id and the seconds since startup, joined by a
        // hyphen.
        return string.Format("{0}-{1}", Role.curLoginRid, Time.realtimeSinceStartup);
    }

    //------------------人物洗点数-------------------
    public bool isFullRole(int point)
    {
        // Sums unspent potential points and the four allocated base stats of the logged-in role,
        // then compares the total with point. Example: 10 unspent plus 20, 15, 30, 25 allocated
        // gives 100, so point 100 returns true and 101 returns false.
        SprotoType.RoleAttr roleAttr = Role.Instance.roleAttr;
        long addPoint = roleAttr.potentialPoint + roleAttr.vitality + roleAttr.speed + roleAttr.strength + roleAttr.stamina;
        return addPoint >= point;
    }

    //------------------新web充值浏览器打开-------------------
    public void openNewPaypalUrl(string url, long id)
    {
        // Appends "&itemname=" and the recharge entry's xsollaName to url, so url must already
        // contain a query string. A missing recharge id throws when xsollaName is read.
        NewReChargeNomalDefine rechargeDef = Common.m_Configs.GetNewReChargeNomalByID(id);
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(url);
        //名字
        stringBuilder.Append("&itemname=");
        stringBuilder.Append(rechargeDef.xsollaName);

        // System.Uri parsing throws on a malformed url; AbsoluteUri returns the escaped form that
        // Application.OpenURL then opens in the system browser.
        string uri = new System.Uri(stringBuilder.ToString()).AbsoluteUri;
        Application.OpenURL(uri);
    }
    //------------------获取新的Paypal随机码-------------------
    public string randString()
    {
        char[] character = { 'a', 'b', 'c', 'd', 'e', 'f',
                               'g', 'h', 'i', 'f', 'k', 'j',
                               'l', 'm', 'n', '1', '2', '3',
                               '4', '5', '6', '7', '8', '9', '0'};
        // The character array is copied into a string list so each pick can be appended directly.
        List<string> characterList = new List<string>();
        foreach (char s in character)
        {
            characterList.Add(s.ToString());
        }
        int a;
        StringBuilder build = new StringBuilder();
        // Draws exactly 10 characters with UnityEngine.Random, so the code is not suited to
        // anything that needs unpredictable values.
        for (int i = 0; i < 10; i++)
        {
            a = UnityEngine.Random.Range(0, characterList.Count - 1);
            build.Append(characterList[a]);
        }
        return build.ToString();  
    }

    //获取类型
    public int getSystem()
    {
        //windows
        return 1;
    }
    #endregion

    //简单加密
    public string SimpleEncrypt(string str, int para)
    {
        // Shifts each character code by para and builds the result in reverse order by inserting
        // at the front, then puts para in front as text. Example: "ab" with para 3 becomes "3ed".
        StringBuilder result = new StringBuilder();
        int i, k;
        for (i = 0; i < str.Length; i++)
        {
            k = (int)str[i];
            k = k + para;
            result.Insert(0, (char)k);
        }

        // SimpleDecrypt reads only the first character back as para, so only para values 0 to 9
        // survive a round trip.
        return para + result.ToString();
    }
    //简单解密
    public string SimpleDecrypt(string encryptedStr)
    {
        StringBuilder result = new StringBuilder();
        int i, k;
        // int.Parse throws when the first character is not a digit, for example on an empty string
        // or on text not made by SimpleEncrypt.
        int para = int.Parse(encryptedStr[0].ToString());
        encryptedStr = encryptedStr.Remove(0, 1);
        for (i = 0; i < encryptedStr.Length; i++)
        {
            k = (int)encryptedStr[i];
            k = k - para;
            // Subtracting para and inserting at the front undo both the shift and the reversal.
            // Example: "3ed" drops the "3", then 'e' becomes 'b' and 'd' becomes 'a', in reverse
            // order, giving "ab".
            result.Insert(0, (char)k);
        }

        return result.ToString();
    }

    //加密字符串
    public string Obfuscate(string plaintext)
    {
        // Swaps each character through encryptionMap after upper-casing it, so lowercase letters
        // come out in the mapped uppercase form and the original case is lost. Characters not in
        // the map, such as spaces and punctuation other than '#' and '_', pass through unchanged.
        StringBuilder encryptedText = new StringBuilder();
        foreach (char character in plaintext)
        {
            // TryGetValue looks up the upper-cased key, so 'a' and 'A' both map to the same output
            // character.
            if (encryptionMap.TryGetValue(Char.ToUpper(character), out char encryptedChar))
            {
                encryptedText.Append(encryptedChar);
            }
            else
            {
                encryptedText.Append(character);
            }
        }
        return encryptedText.ToString();
    }
    //解密
    public string Deobfuscate(string obfuscatedText)
    {
        StringBuilder originalText = new StringBuilder();
        foreach (char character in obfuscatedText)
        {
            if (encryptionMap.ContainsValue(character))
            {
                // Each character costs a linear scan over the map; because the map's values are
                // all distinct, the first match is the only one.
                char originalChar = encryptionMap.FirstOrDefault(x => x.Value == character).Key;
                originalText.Append(originalChar);
            }
            else
            {
                originalText.Append(character);
            }
        }
        return originalText.ToString();
    }

    //根据精灵获得中心点的方程
    public Vector2 GetMidPosByCharaSprite(Vector2 charpos, Sprite Sprite)
    {
        // Treats charpos as the sprite's top-left corner in world units and moves half the
        // sprite's bounds right and down. Example: charpos (10, 20) with bounds size (4, 6) gives
        // (12, 17).
        return new Vector2(charpos.x + Sprite.bounds.size.x / 2, charpos.y - Sprite.bounds.size.y / 2);
    }

    //英语加密
    private static Dictionary<char, char> encryptionMap = new Dictionary<char, char>()
    {
        {'A', 'Q'}, {'B', 'X'}, {'C', 'Z' }, {'D', 'N' }, {'E', 'Y'}, {'F', 'U' }, {'G', 'K' }, {'H', 'O' }, {'I', 'J' }, {'J', 'M' },
        {'K', 'F' }, {'L', 'V' }, {'M', 'T' }, {'N', 'W'}, {'O', 'A'}, {'P', 'P' }, {'Q', 'G' }, {'R', 'L' }, {'S', 'R' }, {'T', 'I' },
        {'U', 'S' }, {'V', 'C' }, {'W', 'B' }, {'X', 'E' }, {'Y', 'H'}, {'Z', 'D' }, {'0', '9' }, {'1', '8' }, {'2', '7' }, {'3', '6' },
        {'4', '5' }, {'5', '4' }, {'6', '3' }, {'7', '2' }, {'8', '1'}, {'9', '0' }, {'#', '_' }, {'_', '#'}
    };

    //微养成相关
    public List<long> GetWeiyangDanyao(int type)
    {
        // Returns one of four fixed five-element id lists chosen by type; any type other than 0 to
        // 3 returns null. The lists are built fresh on every call, so callers may modify the
        // returned list freely.
        List<long> danyaoList = null;
        List<long> zhuang = new List<long>();
        zhuang.Add(1546);
        zhuang.Add(1550);
        zhuang.Add(1554);
        zhuang.Add(1558);
        zhuang.Add(1562);

        List<long> jia = new List<long>();
        jia.Add(1547);
        jia.Add(1551);
        jia.Add(1555);
        jia.Add(1559);
        jia.Add(1563);

        List<long> mang = new List<long>();
        mang.Add(1548);
        mang.Add(1552);
        mang.Add(1556);
        mang.Add(1560);
        mang.Add(1564);

        List<long> wang = new List<long>();
        wang.Add(1549);
        wang.Add(1553);
        wang.Add(1557);
        wang.Add(1561);
        wang.Add(1565);
        // The case order does not follow the declaration order: 1 selects mang and 2 selects jia.
        switch (type)
        {
            case 0:
                danyaoList = zhuang;
                break;
            case 1:
                danyaoList = mang;
                break;
            case 2:
                danyaoList = jia;
                break;
            case 3:
                danyaoList = wang;
                break;
        }
        return danyaoList;
    }
}
