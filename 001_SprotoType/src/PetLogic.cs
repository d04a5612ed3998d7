/*
 * Keeps a role's pets in step with the server and answers questions about them for the interface.
 * OnPetInfoResponse merges each incoming PetInfo record into the role's petInfos dictionary, which
 * is keyed by pet index. It removes, updates or adds each pet, collects what changed, and
 * announces the result through EventManager. The other response handlers only unpack a reply and
 * forward it. The rest are read-only helpers that count pets matching filters, look up names,
 * quality tags and star text, and work out growth and aptitude values from the monster, up-star
 * and level tables in Common.m_Configs. The aptitude helpers chain into one another:
 * GetPetFourGrowInfo uses GetPetInitLowMaxValueList, which feeds GetPetInitLowMaxValueListByArg,
 * together with CaclePetMinGrow or CaclePetMaxGrow.
 */
using System;
using System.Collections.Generic;
using Data;
using UnityEngine;
using SprotoType;

//宠物显示数据类
public class PetInfoChange
{
    public string name;         //宠物名字
    /// <summary>
    /// Copied from the incoming update record, not from the stored pet, so it holds whatever petId
    /// the update carried.
    /// </summary>
    public long petId;          //id
    /// <summary>
    /// The key of the pet in the role's petInfos dictionary, which is the same key the update used.
    /// </summary>
    public long petIndex;       //编号
    public long addLevel;//升级变化等级
    /// <summary>
    /// Set only on experience entries, as the stored exp after the merge minus the exp before it,
    /// so it is always positive there; other entries leave it 0.
    /// </summary>
    public long addExp;         //经验变化值 
    /// <summary>
    /// Set only on allegiance entries, as new minus old, so it can be negative: a change from 5 to
    /// 3 gives -2.
    /// </summary>
    public long allegiance;     //出征点数变化值
    public float GrowthValueChange;     //资质变化值
    /// <summary>
    /// Holds the pet's name before a rename on rename entries; null on every other kind of entry.
    /// </summary>
    public string beforeName;       //变化前的名字
    /// <summary>
    /// True on an experience entry when the level after the merge differs from the level before it;
    /// false on every other entry.
    /// </summary>
    public bool isUp;           //是否升级
};

/// <summary>
/// Stateful helper whose tables are built once in the constructor; the handlers mutate Role data,
/// while the remaining methods read config and pet records without changing them.
/// </summary>
public class PetLogic
{
    /// <summary>
    /// Returns the shared instance kept by Singleton&lt;PetLogic&gt;, so the quality maps and
    /// level-up table are built once per process when every caller goes through this property.
    /// </summary>
    public static PetLogic Instance { get { return Singleton<PetLogic>.Instance; } }
    AssetBundleMgr m_AssetBundleMgr;
    /// <summary>
    /// Six rows of two values, ordered from the highest point band (row 0, 100 and up) to the
    /// lowest (row 5, under 80). Each use averages a row and divides by 10000, so row 0 gives
    /// (450+500)/2/10000 = 0.0475 and row 5 gives 0.0575.
    /// </summary>
    int[,] m_PetLevelUpTable;
    /// <summary>
    /// Maps each ItemQuality to a colour markup prefix. GetPetQuality indexes it directly, so a
    /// quality without a key here throws KeyNotFoundException.
    /// </summary>
    Dictionary<ItemQuality, string> m_PetQualityName;
    /// <summary>
    /// Maps each ItemQuality to a UI sprite name. GRAY and WHITE share one sprite, and ORANGE maps
    /// to the yellow one.
    /// </summary>
    Dictionary<ItemQuality, string> m_PetQualityIcon;

    public PetLogic()
    {
        // Cached so GetPetQualityIconSprite can load sprites without fetching the manager again on
        // each call.
        m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;
        // Row order matters: the grow calculations test the bands from high to low and take the
        // first row whose threshold the total reaches.
        m_PetLevelUpTable = new int[,] { { 450, 500 }, { 470, 520 }, { 490, 540 }, { 510, 560 }, { 530, 580 }, { 550, 600 } };

        Dictionary<ItemQuality, string> qualityName = new Dictionary<ItemQuality, string>();
        // Covers all seven qualities in use. A quality value outside this set has no entry, and
        // the indexer lookups below depend on that coverage.
        qualityName.Add(ItemQuality.GRAY, "#[grey]");
        qualityName.Add(ItemQuality.WHITE, "#[white]");
        qualityName.Add(ItemQuality.GREEN, "#[green]");
        qualityName.Add(ItemQuality.BLUE, "#[tinyblue]");
        qualityName.Add(ItemQuality.PURPLE, "#[fuchsia]");
        qualityName.Add(ItemQuality.ORANGE, "#[orange]");
        qualityName.Add(ItemQuality.RED, "#[red]");
        m_PetQualityName = qualityName;

        Dictionary<ItemQuality, string> qualityIcon = new Dictionary<ItemQuality, string>();
        // Has the same seven keys as the name map, so the two maps stay parallel for any quality
        // found in one of them.
        qualityIcon.Add(ItemQuality.GRAY, "itemWhite");
        qualityIcon.Add(ItemQuality.WHITE, "itemWhite");
        qualityIcon.Add(ItemQuality.GREEN, "itemGreen");
        qualityIcon.Add(ItemQuality.BLUE, "itemBlue");
        qualityIcon.Add(ItemQuality.PURPLE, "itemPurple");
        qualityIcon.Add(ItemQuality.ORANGE, "itemYellow");
        qualityIcon.Add(ItemQuality.RED, "itemRed");
        m_PetQualityIcon = qualityIcon;
    }
    
    #region 响应回复    
    //宠物信息
    public MessageRouteArg OnPetInfoResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        // The request's petInfo is a dictionary from pet index to a full or partial PetInfo
        // record. Each entry takes one of three paths: removal, field-by-field merge into an
        // existing pet, or insertion as a new pet.
        SprotoType.Pet_PetInfo.request request = _req as SprotoType.Pet_PetInfo.request;
        MessageRouteArg ret = new MessageRouteArg();
        // The role is resolved by rid, so the handler updates whichever role the message belongs
        // to, not only the logged-in one.
        Role role = MultiDataMgr<Role>.GetEx(rid);
        ret.rid = rid;

        // Collects the names of removed pets by index. Each name is read before removal because
        // the stored entry is gone afterwards.
        Dictionary<long,string> deathDictionary = new Dictionary<long,string>();
        // Collects newly inserted pets. These are the same objects that are stored into
        // role.petInfos, so later edits to one show in the other.
        Dictionary<long,PetInfo> aliveDictionary =  new Dictionary<long,PetInfo>();
        // One pet can add several entries in a single message, one for each kind of change
        // detected.
        List<PetInfoChange> changeList = new List<PetInfoChange>();
        foreach (var data in request.petInfo)
        {
            // A petId of -1 marks a removal. If the index is not in petInfos, the entry is dropped
            // silently and nothing is reported for it.
            if (data.Value.petId == -1)//宠物死亡回收
            {
                if(role.petInfos.ContainsKey(data.Key))
                {
                    deathDictionary[data.Key] = role.petInfos[data.Key].name;
                    role.petInfos.Remove(data.Key);
                }
            }
            else if (role.petInfos.ContainsKey(data.Key))
            {
                //普通信息改变
                long bLevel = role.petInfos[data.Key].level;
                // Snapshots of the old values are taken before any field is merged, because the
                // change checks further down compare the merged record against them.
                long bExp = role.petInfos[data.Key].exp;
                long bHp = role.petInfos[data.Key].hp;
                long bAllegiance = role.petInfos[data.Key].allegiance;
                string bName = role.petInfos[data.Key].name;
                long bStatus = role.petInfos[data.Key].status;

                // Only the fields whose Has flag is set are copied. A field the update omits keeps
                // its stored value, so a partial update never clears data.
                if (data.Value.HasPetId)
                {
                    role.petInfos[data.Key].petId = data.Value.petId;
                }
                if (data.Value.HasLevel)
                {
                    role.petInfos[data.Key].level = data.Value.level;
                }
                if (data.Value.HasExp)
                {
                    role.petInfos[data.Key].exp = data.Value.exp;
                }
                if (data.Value.HasName)
                {
                    role.petInfos[data.Key].name = data.Value.name;
                }
                if (data.Value.HasImageId)
                {
                    role.petInfos[data.Key].imageId = data.Value.imageId;
                }
                if (data.Value.HasPhysicalAttack)
                {
                    role.petInfos[data.Key].physicalAttack = data.Value.physicalAttack;
                }
                if (data.Value.HasPhysicalDefense)
                {
                    role.petInfos[data.Key].physicalDefense = data.Value.physicalDefense;
                }
                if (data.Value.HasAgile)
                {
                    role.petInfos[data.Key].agile = data.Value.agile;
                }
                if (data.Value.HasSkills)
                {
                    role.petInfos[data.Key].skills = data.Value.skills;
                }
                if (data.Value.HasHp)
                {
                    role.petInfos[data.Key].hp = data.Value.hp;
                }
                if (data.Value.HasMp)
                {
                    role.petInfos[data.Key].mp = data.Value.mp;
                }
                if (data.Value.HasHpMax)
                {
                    role.petInfos[data.Key].hpMax = data.Value.hpMax;
                }
                if (data.Value.HasMpMax)
                {
                    role.petInfos[data.Key].mpMax = data.Value.mpMax;
                }
                if (data.Value.HasStatus)
                {
                    role.petInfos[data.Key].status = data.Value.status;
                }
                if (data.Value.HasScore)
                {
                    role.petInfos[data.Key].score = data.Value.score;
                }
                if (data.Value.HasHeal)
                {
                    role.petInfos[data.Key].heal = data.Value.heal;
                }
                if (data.Value.HasInitInfo)
                {
                    role.petInfos[data.Key].initInfo = data.Value.initInfo;
                }
                if (data.Value.HasTransFlag)
                {
                    role.petInfos[data.Key].transFlag = data.Value.transFlag;
                }
                if (data.Value.HasAllegiance)
                {
                    role.petInfos[data.Key].allegiance = data.Value.allegiance;
                }
                if (data.Value.HasBind)
                {
                    role.petInfos[data.Key].bind = data.Value.bind;
                }
                if (data.Value.HasIsFusionEgg)
                {
                    role.petInfos[data.Key].isFusionEgg = data.Value.isFusionEgg;
                }
                if (data.Value.HasAtkArg)
                {
                    role.petInfos[data.Key].atkArg = data.Value.atkArg;
                }
                if (data.Value.HasTrans)
                {
                    role.petInfos[data.Key].trans = data.Value.trans;
                }
                if (data.Value.HasPetBanPubDepot)
                {
                    role.petInfos[data.Key].petBanPubDepot = data.Value.petBanPubDepot;
                }
                if (data.Value.HasDefArg)
                {
                    role.petInfos[data.Key].defArg = data.Value.defArg;
                }
                if (data.Value.HasVitArg)
                {
                    role.petInfos[data.Key].vitArg = data.Value.vitArg;
                }
                if (data.Value.HasDexArg)
                {
                    role.petInfos[data.Key].dexArg = data.Value.dexArg;
                }
                if (data.Value.HasFusionEatCount)
                {
                    role.petInfos[data.Key].fusionEatCount = data.Value.fusionEatCount;
                }
                if (data.Value.HasFusionEatList)
                {
                    role.petInfos[data.Key].fusionEatList = data.Value.fusionEatList;
                }
                if (data.Value.HasFusionNextEatTime)
                {
                    role.petInfos[data.Key].fusionNextEatTime = data.Value.fusionNextEatTime;
                }
                if (data.Value.HasPetLock)
                {
                    role.petInfos[data.Key].petLock = data.Value.petLock;
                }
                if (data.Value.HasPetUseAruaId)
                {
                    role.petInfos[data.Key].petUseAruaId = data.Value.petUseAruaId;
                }
                if (data.Value.HasLTime)
                {
                    role.petInfos[data.Key].lTime = data.Value.lTime;
                }
                if (data.Value.HasPetStar)
                {
                    role.petInfos[data.Key].petStar = data.Value.petStar;
                }
                if (data.Value.HasReheatTimes)
                {
                    role.petInfos[data.Key].reheatTimes = data.Value.reheatTimes;
                }
                if (data.Value.HasPetAruaIds)
                {
                    role.petInfos[data.Key].petAruaIds = data.Value.petAruaIds;
                }
                if (data.Value.HasReHeatingSave)
                {
                    role.petInfos[data.Key].reHeatingSave = data.Value.reHeatingSave;
                }
                if (data.Value.HasTradeInfo)
                {
                    role.petInfos[data.Key].tradeInfo = data.Value.tradeInfo;
                }
                if (data.Value.HasSaveInfo)
                {
                    role.petInfos[data.Key].saveInfo = data.Value.saveInfo;
                }
                if (data.Value.HasZfSave)
                {
                    role.petInfos[data.Key].zfSave = data.Value.zfSave;
                }
                if (data.Value.HasPetNewZfSave)
                {
                    role.petInfos[data.Key].petNewZfSave = data.Value.petNewZfSave;
                }
                if (data.Value.HasPetStarExp)
                {
                    role.petInfos[data.Key].petStarExp = data.Value.petStarExp;
                }
                if (data.Value.HasPetTime)
                {
                    role.petInfos[data.Key].petTime = data.Value.petTime;
                }
                if (data.Value.HasLightEffectId)
                {
                    role.petInfos[data.Key].lightEffectId = data.Value.lightEffectId;
                }
                if (data.Value.HasEarth)
                {
                    role.petInfos[data.Key].earth = data.Value.earth;
                }
                if (data.Value.HasWater)
                {
                    role.petInfos[data.Key].water = data.Value.water;
                }
                if (data.Value.HasFire)
                {
                    role.petInfos[data.Key].fire = data.Value.fire;
                }
                if (data.Value.HasWind)
                {
                    role.petInfos[data.Key].wind = data.Value.wind;
                }
                if (data.Value.HasSkillLimitInfo)
                {
                    role.petInfos[data.Key].skillLimitInfo = data.Value.skillLimitInfo;
                }
                if (data.Value.HasPetUpList)
                {
                    role.petInfos[data.Key].petUpList = data.Value.petUpList;
                }
                if (data.Value.HasBattleHp)
                {
                    role.petInfos[data.Key].battleHp = data.Value.battleHp;
                }
                if (data.Value.HasBattleHpMax)
                {
                    role.petInfos[data.Key].battleHpMax = data.Value.battleHpMax;
                }
                if (data.Value.HasRankNum)
                {
                    role.petInfos[data.Key].rankNum = data.Value.rankNum;
                }
                if (data.Value.HasUniqueIndex)
                {
                    role.petInfos[data.Key].uniqueIndex = data.Value.uniqueIndex;
                }
                if (data.Value.HasExtraSkillNum)
                {
                    role.petInfos[data.Key].extraSkillNum = data.Value.extraSkillNum;
                }
                if (data.Value.HasLevelUpLimit)
                {
                    role.petInfos[data.Key].levelUpLimit = data.Value.levelUpLimit;
                }
                if (data.Value.HasFusionGrows)
                {
                    role.petInfos[data.Key].fusionGrows = data.Value.fusionGrows;
                }
                if (data.Value.HasFusionPetId)
                {
                    role.petInfos[data.Key].fusionPetId = data.Value.fusionPetId;
                }
                // 宠物升级
                if (Role.curLoginRid == rid)
                {
                    // Change entries are built only for the logged-in role. For example, exp going
                    // from 120 to 150 gives addExp 30, while a drop or no change in exp gives no
                    // experience entry.
                    long addExp = role.petInfos[data.Key].exp - bExp;
                    if (addExp > 0)
                    {
                        // The two branches differ only in isUp: it is true when the merged level
                        // differs from bLevel, which happens only if the update also carried a
                        // level.
                        if (bLevel == role.petInfos[data.Key].level)
                        {
                            PetInfoChange change = new PetInfoChange();
                            change.petId = data.Value.petId;
                            change.petIndex = data.Key;
                            change.addExp = addExp;
                            change.isUp = false;
                            change.beforeName = null;
                            change.allegiance = 0;
                            changeList.Add(change);
                        }
                        else
                        {
                            PetInfoChange change = new PetInfoChange();
                            change.petId = data.Value.petId;
                            change.petIndex = data.Key;
                            change.addExp = addExp;
                            change.isUp = true;
                            change.beforeName = null;
                            change.allegiance = 0;
                            changeList.Add(change);
                        }
                    }
                    // This entry carries only the pet ids, with addExp 0, isUp false and
                    // beforeName null, so a listener cannot tell from the entry alone that hp
                    // moved.
                    if (role.petInfos[data.Key].hp - bHp != 0)
                    {
                        PetInfoChange change = new PetInfoChange();
                        change.petId = data.Value.petId;
                        change.petIndex = data.Key;
                        changeList.Add(change);
                    }
                    // A rename is reported only when the merged name is non-empty and differs from
                    // the old one, so a name cleared to empty adds no entry.
                    if (!string.IsNullOrEmpty(role.petInfos[data.Key].name) && bName != role.petInfos[data.Key].name)
                    {
                        PetInfoChange change = new PetInfoChange();
                        change.petId = data.Value.petId;
                        change.petIndex = data.Key;
                        change.addExp = 0;
                        change.beforeName = bName;
                        change.allegiance = 0;
                        changeList.Add(change);
                    }
                    // Any change in allegiance adds an entry with the signed difference,
                    // independent of any exp or name entries for the same pet.
                    if (bAllegiance != role.petInfos[data.Key].allegiance)
                    {
                        PetInfoChange change = new PetInfoChange();
                        change.petId = data.Value.petId;
                        change.petIndex = data.Key;
                        change.addExp = 0;
                        change.beforeName = null;
                        change.allegiance = role.petInfos[data.Key].allegiance - bAllegiance;
                        changeList.Add(change);
                    }
                    // A status change adds an id-only entry, like the hp case, so listeners must
                    // reread the pet to learn the new status.
                    if (bStatus != role.petInfos[data.Key].status)
                    {
                        PetInfoChange change = new PetInfoChange();
                        change.petId = data.Value.petId;
                        change.petIndex = data.Key;
                        changeList.Add(change);
                    }
                }
            }
            else
            {//新增宠物
                // A new pet without a name gets the default name from DataManager by petId. The
                // incoming object is modified before it is stored, so both dictionaries see the
                // filled name.
                if (string.IsNullOrEmpty(data.Value.name))
                {
                    data.Value.name = SingletonTemplate<DataManager>.Instance.GetPetNameById(data.Value.petId);
                }
                // The incoming record object itself becomes the stored entry, with no
                // field-by-field merge, because there is no earlier data for this index.
                role.petInfos[data.Key] = data.Value;
                aliveDictionary[data.Key] = data.Value;                
            }
        }

        // Add, remove and change events go out only for the logged-in role. For other roles the
        // data is still merged, but only OnFiveOpen is broadcast.
        if (rid == Role.curLoginRid)
        {
            if (deathDictionary.Count > 0 || aliveDictionary.Count > 0)
            {
                // One broadcast carries both dictionaries and fires if either one is non-empty, so
                // listeners must allow one of them to be empty.
                EventManager.OnPetAddDelMessage.BroadcastMessage(aliveDictionary, deathDictionary);
            }
            if(changeList.Count > 0)
            {
                EventManager.OnPetInfoChange.BroadcastMessage(changeList);
            }
        }
        // Broadcast for every rid on every message, whether or not anything changed.
        EventManager.OnFiveOpen.BroadcastMessage(rid);
        
        // The returned route arg carries only the rid; the event broadcasts above deliver the
        // rest.
        return ret;
    }

    //宠物数据查询
    public MessageRouteArg OnGetPetDepotByPageResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        // The depot page and its isAll flag are forwarded by rid unchanged; nothing is stored
        // here.
        SprotoType.Pet_GetPetDepotByPage.response request = _req as SprotoType.Pet_GetPetDepotByPage.response;

        EventManager.GetPetDepotInfo.BroadcastMessage(rid, request.petDepotInfo, request.isAll);

        // Returns null rather than a route arg, so any caller that reads the return value must
        // handle null.
        return null;
    }

    public MessageRouteArg OnGetPetPublicDepotByPageResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        SprotoType.Pet_GetPetPublicDepotByPage.response request = _req as SprotoType.Pet_GetPetPublicDepotByPage.response;

        // Same as the depot handler but for the public depot, and with no isAll flag forwarded.
        EventManager.GetPetPublicDepotInfo.BroadcastMessage(rid, request.petDepotInfo);

        return null;
    }

    //宠物洗点
    public MessageRouteArg OnPetReHeatingResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        SprotoType.Pet_PetReHeating.response response = _req as SprotoType.Pet_PetReHeating.response;

        MessageRouteArg ret = new MessageRouteArg();
        // The same MessageRouteArg object is both broadcast to listeners and returned, so a change
        // made by a listener is visible to the caller.
        ret.petIndex = response.petIndex;
        ret.reHeatingTimes = response.times;

        EventManager.petReheatingChange.BroadcastMessage(rid, ret);

        return ret;
    }

    //宠物升星
    public MessageRouteArg UpPetStarResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        SprotoType.Pet_UpPetStar.response response = _req as SprotoType.Pet_UpPetStar.response;

        MessageRouteArg ret = new MessageRouteArg();
        // Only the pet index from the reply is forwarded; nothing else in the reply is read.
        ret.petIndex = response.petIndexC;

        EventManager.upPetStarChange.BroadcastMessage(rid, ret);

        return ret;
    }

    //宠物放生
    public MessageRouteArg DropPetResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        SprotoType.Pet_DropPet.response request = _req as SprotoType.Pet_DropPet.response;
        // No event is broadcast; the result code reaches the caller only through petCodeSys in the
        // returned route arg.
        return new MessageRouteArg{petCodeSys = request.code};
    }
    #endregion

    #region GamePetModel的数据封装    
    //根据宠物ID获得形象id
    public int GetPetImageIdByPetId(int petId)
    {
        // Returns 0 for any petId of zero or below without touching config. Otherwise it
        // dereferences the monster lookup, so an id with no monster entry fails there.
        int imageId = 0;
        if (petId > 0)
        {
            imageId = Common.m_Configs.GetMonsterByID(petId).imageId;
        }
        return imageId;
    }

    //获得宠物数量
    public int GetPetCountByImageId(int petId,int petImage,int petLevel = 0,int petTrans = 0,int petPoint = 0,int banTrans = 0,long rid = 0)
    {
        // A positive petImage is used as given; otherwise the image id is resolved from petId's
        // monster config, so callers can pass either one.
        int count = 0;
        int imageId = petImage;
        //宠物的ID转换成imageId;
        Role Role = MultiDataMgr<Role>.GetEx(rid);
        if(imageId <= 0)
        {
            imageId = Common.m_Configs.GetMonsterByID(petId).imageId;
        }   
        // Filters in order: imageId equal, level at least petLevel when that is non-zero, trans at
        // least petTrans when that is non-zero, score at least petPoint, and trans not equal to
        // banTrans when that is non-zero. With petLevel 30 and banTrans 2, a level 40 pet at trans
        // 2 is skipped and one at trans 1 is counted.
        foreach (var item in Role.petInfos)
        {
            if (item.Value.imageId == imageId)
            {
                if(petLevel == 0 || (petLevel != 0 && item.Value.level >= petLevel))
                {
                    if (petTrans == 0 || (petTrans != 0 && item.Value.trans >= petTrans))
                    {
                        if (item.Value.score >= petPoint)
                        {
                            if (banTrans == 0 || (item.Value.trans != banTrans && banTrans != 0))
                            {
                                count++;
                            }
                        }
                    }
                }
            }
        }
        return count;
    }
    
    //依据宠物形象id获得拥有的宠物名 没有宠物记录的话默认返回空
    public string GetMyPetNameByImage(int petImage)
    {
        // Reads the singleton Role rather than one resolved by rid, so this is scoped to that
        // role.
        int imageId = petImage;
        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            // Returns the config default name of the first pet found with this image in dictionary
            // order, never the pet's custom name.
            if (item.Value.imageId == imageId)
            {
                //有这种形象宠物的话就返回默认名字
                return GetPetNameById(item.Value.petId);
            }
        }
        return string.Empty;
    }

    //参数1 宠物id 参数2 宠物等级 参数3 宠物转生  参数4 宠物资质  参数5 禁止转生 参数6 洗点次数 返回宠物个数
    public int GetPetCount(long petId,long petLevel = 0,long petTrans = 0,long petPoint = 0,int banTrans = 0,int reheatTimes = 0,long rid = 0)
    {
        // Uses the same filters as GetPetCountByImageId but matches on petId and also needs
        // reheatTimes to be exactly equal. The default of 0 counts only pets that have never been
        // reheated.
        int count = 0;
        Role Role = MultiDataMgr<Role>.GetEx(rid);
        foreach (var item in Role.petInfos)
        {
            if (item.Value.petId == petId)
            {
                if (petLevel == 0 || (petLevel != 0 && item.Value.level >= petLevel))
                {
                    if (petTrans == 0 || (petTrans != 0 && item.Value.trans >= petTrans))
                    {
                        if (item.Value.score >= petPoint)
                        {
                            if (banTrans == 0 || (item.Value.trans != banTrans && banTrans != 0))
                            {
                                //洗点次数需要相等
                                if (item.Value.reheatTimes == reheatTimes)
                                {
                                    count++;
                                }
                            }
                        }
                    }
                }
            }
        }

        return count;
    }

    public int GetPetDNACount(List<long> petIds, long petLevel = 0, long petTrans = 0, long petPoint = 0, int banTrans = 0)
    {
        int count = 0;
        foreach (var item in petIds)
        {
            // Sums GetPetCount for each id, leaving reheatTimes and rid at their defaults of 0. An
            // id listed twice is counted twice.
            count += GetPetCount(item, petLevel, petTrans, petPoint, banTrans);
        }
        return count;
    }

    //依照形象来获取宠物数量
    public int GetPetCountByImage(long petImage = 0, long petLevel = 0, long petTrans = 0, long petPoint = 0, int banTrans = 0)
    {
        // Matches imageId against petImage directly on the singleton role, with no petId fallback,
        // so the default 0 matches only pets whose imageId is 0.
        int count = 0;
        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            if (item.Value.imageId == petImage)
            {

                if (petLevel == 0 || (petLevel != 0 && item.Value.level >= petLevel))
                {
                    if (petTrans == 0 || (petTrans != 0 && item.Value.trans >= petTrans))
                    {
                        if (item.Value.score >= petPoint)
                        {
                            if (banTrans == 0 || (item.Value.trans != banTrans && banTrans != 0))
                            {
                                count++;
                            }
                        }
                    }
                }
            }
        }
        return count;
    }

    //依据参数一宠物类型 参数二 拥有宠物数量 参数三 宠物等级 参数四 宠物转生 参数五 宠物最低资质 参数6 禁止转生的阶数
    public bool CheckPetCount(long petId,int petCount = 1, int petLevel = 0, int petTrans = 0, int petPoint = 0,int banTrans = 0,long rid = 0)
    {
        // Passes 0 as both the ban value and the reheat count, so only never-reheated pets count.
        // The result is true when at least petCount of them match: with petCount 2 and three
        // matches, it returns true.
        return GetPetCount(petId,petLevel, petTrans, petPoint,0,0,rid) >= petCount;
    }

    //依据参数一宠物类型 参数二 宠物等级 参数三 宠物转生 参数四 宠物资质  参数5 禁止转生的阶数  返回宠物数量 
    public int CheckSamePetNum(long petId, long petLevel = 0, long petTrans = 0, long petPoint = 0,int banTrans = 0,long rid = 0)
    {
        // Same counting as GetPetCount without the reheatTimes check, so reheated pets count here
        // as well.
        int count = 0;
        Role Role = MultiDataMgr<Role>.GetEx(rid);
        foreach (var item in Role.petInfos)
        {
            if (item.Value.petId == petId)
            {
                if (petLevel == 0 || (petLevel != 0 && item.Value.level >= petLevel))
                {
                    if (petTrans == 0 || (petTrans != 0 && item.Value.trans >= petTrans))
                    {
                        if (item.Value.score >= petPoint)
                        {
                            if (banTrans == 0 || (item.Value.trans != banTrans && banTrans != 0))
                            {
                                count++;
                            }
                        }
                    }
                }
            }
        }
        return count;
    }

    //依照宠物id来获得宠物名
    public string GetPetNameById(long petId, bool onlyName = false)
    {
        // Returns an empty string when the monster config is missing. Otherwise the name comes
        // from DataManager using the config's own ID.
        MonsterDefine define = Common.m_Configs.GetMonsterByID(petId);
        if (define == null)
            return string.Empty;
        return SingletonTemplate<DataManager>.Instance.GetPetNameById(define.ID);
    }

    //获得所有宠物中正在骑乘的宠物信息（最多就一只）
    public SprotoType.PetInfo GetRidePetInfo()
    {
        // Returns the first pet on the singleton role whose status is 3, or null. If more than one
        // matches, dictionary order decides.
        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            if (item.Value.status == 3)
            {
                return item.Value;
            }
        }
        return null;
    }

    //依据下标查找宠物名字
    public string GetPetName(long petIndex, long rid = 0)
    {
        Role Role = MultiDataMgr<Role>.GetEx(rid);
        // A custom name wins when the index exists and the name is non-empty. Otherwise it falls
        // back to the config default name, and a missing index gives an empty string.
        if (Role.petInfos.ContainsKey(petIndex) && !string.IsNullOrEmpty(Role.petInfos[petIndex].name))
        {
            return Role.petInfos[petIndex].name;
        }
        else
        {
            return Role.petInfos.ContainsKey(petIndex) ? GetPetNameById(Role.petInfos[petIndex].petId) : string.Empty;
        }
    }

    /// <summary>
    /// Returns the stored object itself, not a copy, so changes made by the caller change the
    /// role's data.
    /// </summary>
    public SprotoType.PetInfo GetPetInfo(long petIndex)
    {
        Role Role = Singleton<Role>.Instance;
        if (Role.petInfos.ContainsKey(petIndex))
        {
            return Role.petInfos[petIndex];
        }
        return null;
    }
    //依据宠物下标查询宠物是否被锁定
    public long GetPetLockByPetindex(long petIndex)
    {
        // A missing index returns 0, which callers cannot tell apart from a stored petLock of 0.
        Role Role = Singleton<Role>.Instance;
        if (Role.petInfos.ContainsKey(petIndex))
        {
            return Role.petInfos[petIndex].petLock;
        }
        return 0;
    }

    //传入当前等级 获得升级到下一级需求的经验  -1 为没有数据
    public long GetNextLevelExp(int curLevel)
    {
        // The exp table is keyed directly by the current level, and -1 signals that the level has
        // no row.
        Data.ExpDefine expDefine = Common.m_Configs.GetExpByID(curLevel);
        if (expDefine != null)
        {
            return expDefine.exp;
        }
        return -1;
    }
    
    //计算物攻资质成长率
    public float CaclePetPhysicalAttackGrow(SprotoType.PetInfo petInfo)
    {
        // The gain per level since creation. Level 11 from initial level 1, with attack 150 from
        // 100, gives 50/10 = 5. No levels gained returns 0, which avoids dividing by zero, and a
        // negative rate is clamped to 0. The method needs initInfo to be set.
        float level = (petInfo.level - petInfo.initInfo.level) * 1.0f;
        if (level == 0)
        {
            return 0.0f;
        }
        float fGrow = (petInfo.physicalAttack - petInfo.initInfo.physicalAttack) / level;
        if (fGrow < 0)
        {
            fGrow = 0;
        }
        return fGrow;
    }
    //计算物防资质成长率
    public float CaclePetPhysicalDefenseGrow(SprotoType.PetInfo petInfo)
    {
        // Same formula as attack, using physicalDefense against its initial value.
        float level = (petInfo.level - petInfo.initInfo.level) * 1.0f;
        if (level == 0)
        {
            return 0.0f;
        }
        float fGrow = (petInfo.physicalDefense - petInfo.initInfo.physicalDefense) / level;
        if (fGrow < 0)
        {
            fGrow = 0;
        }
        return fGrow;
    }
    //计算速度资质成长率
    public float CaclePetAgileGrow(SprotoType.PetInfo petInfo)
    {
        // Same formula as attack, using agile against its initial value.
        float level = (petInfo.level - petInfo.initInfo.level) * 1.0f;
        if (level == 0)
        {
            return 0.0f;
        }
        float fGrow = (petInfo.agile - petInfo.initInfo.agile) / level;
        if (fGrow < 0)
        {
            fGrow = 0;
        }
        return fGrow;
    }
    /// <summary>
    /// 计算出生命资质成长率
    /// </summary>
    public float CaclePetHpGrow(SprotoType.PetInfo petInfo)
    {
        // Compares the current hpMax with the initial hp field, not with an initial hpMax.
        float level = (petInfo.level - petInfo.initInfo.level) * 1.0f;
        if (level == 0)
        {
            return 0.0f;
        }
        float fGrow = (petInfo.hpMax - petInfo.initInfo.hp) / level;
        if (fGrow < 0)
        {
            fGrow = 0;
        }
        return fGrow;
    }
    /// <summary>
    /// 计算出各宠物总资质成长率
    /// </summary>
    /// <returns></returns>
    public float CaclePetGrow(SprotoType.PetInfo petInfo)
    {
        // Sums only the attack, defense and agile rates; the hp rate from CaclePetHpGrow is not
        // part of this total.
        float fGrow = CaclePetPhysicalAttackGrow(petInfo) + CaclePetPhysicalDefenseGrow(petInfo) + CaclePetAgileGrow(petInfo);
        if (fGrow < 0)
        {
            fGrow = 0;
        }
        return fGrow;
    }

    /// <summary>
    /// 获得宠物四维资质值 返回值：0:气血 1:物攻 2:物防 3:速度 4:总点数 5-8:四项初始值
    /// </summary>
    public List<int> GetPetFourGrowInfoByTrans(long petId,int petStar,out float vitMaxGrow, out float physicalAttackMaxGrow, out float physicalDefenseMaxGrow, out float agileMaxGrow,bool isGetLow = false)
    {
        //先从宠物形象中获得宠物的各项资质分配值
        vitMaxGrow = 0.0f;               //气血上限
        // All four outputs are set to zero first, so they hold defined values even when the config
        // lookup fails and null is returned.
        physicalAttackMaxGrow = 0.0f;    //物攻上限
        physicalDefenseMaxGrow = 0.0f;   //物防上限
        agileMaxGrow = 0.0f;             //速度上限
        // Returns null when the petId has no monster config, so callers must check before indexing
        // the list.
        Data.MonsterDefine define = Common.m_Configs.GetMonsterByID(petId);
        if (define == null)
        {
            return null;
        }
        else
        {
            int vitArg = define.growArg.vitArg;     //气血加点分配
            int atkArg = define.growArg.atkArg;     //物攻加点分配
            int defArg = define.growArg.defArg;     //物防加点分配
            int dexArg = define.growArg.dexArg;     //速度加点分配            
            int rank = 1;                            //评价
            // Uses entry 1 of the petMaxLevel config (9999 when that entry is missing), while
            // GetPetFourGrowInfo uses entry 0.
            long fullEvoLevel = getPetMaxLevel(1);       //转生后的满级
            // For stars 2 to 5 the up-star row, looked up by the config's imageId, replaces all
            // four base args. Any other star keeps the base args.
            if (petStar > 1)
            {
                var upStar = Common.m_Configs.GetUpStarByID(define.imageId);
                if (petStar == 2)
                {
                    vitArg = upStar.upStarArg2.vitArg;     //气血加点分配
                    atkArg = upStar.upStarArg2.atkArg;     //物攻加点分配
                    defArg = upStar.upStarArg2.defArg;     //物防加点分配
                    dexArg = upStar.upStarArg2.dexArg;     //速度加点分配    
                }
                else if (petStar == 3)
                {
                    vitArg = upStar.upStarArg3.vitArg;     //气血加点分配
                    atkArg = upStar.upStarArg3.atkArg;     //物攻加点分配
                    defArg = upStar.upStarArg3.defArg;     //物防加点分配
                    dexArg = upStar.upStarArg3.dexArg;     //速度加点分配    
                }
                else if (petStar == 4)
                {
                    vitArg = upStar.upStarArg4.vitArg;     //气血加点分配
                    atkArg = upStar.upStarArg4.atkArg;     //物攻加点分配
                    defArg = upStar.upStarArg4.defArg;     //物防加点分配
                    dexArg = upStar.upStarArg4.dexArg;     //速度加点分配    
                }
                else if (petStar == 5)
                {
                    vitArg = upStar.upStarArg5.vitArg;     //气血加点分配
                    atkArg = upStar.upStarArg5.atkArg;     //物攻加点分配
                    defArg = upStar.upStarArg5.defArg;     //物防加点分配
                    dexArg = upStar.upStarArg5.dexArg;     //速度加点分配    
                }
            }

            // Every arg is shifted by overAdd before use, +2 for the upper bound and -2 for the
            // lower bound, and overAdd is added back onto each final share.
            int overAdd = 2;  //默认提升2点

            if (isGetLow)
            {
                overAdd = -2;   //下限降低2点
            }

            //加点总分配值
            int nPointTotal = (vitArg + overAdd) + (atkArg + overAdd) + (defArg + overAdd) + (dexArg + overAdd);
            // 这里是评价
            List<int> valList = new List<int>() { 100, 95, 90, 85, 80, 0 };
            // Picks the first threshold the total reaches and adds one: a total of 88 first
            // reaches 85 at index 3, giving rank 4. A negative total reaches none and rank stays
            // at 1.
            for (int i = 0; i < valList.Count; i++)
            {
                if (nPointTotal >= valList[i])
                {
                    rank = i + 1;
                    break;
                }   
            }
            // The 150 cap is applied after the rank is chosen, so the rank still sees the uncapped
            // total. pointsToShare and shareDivisor see the capped one.
            nPointTotal = nPointTotal > 150 ? 150 : nPointTotal;    //把值限制在150以内
            // baseBonus is a fixed constant, 1.5^5 * 1.3 ≈ 9.87, and does not depend on the pet.
            float baseBonus = 150;
            baseBonus /= 100;
            baseBonus = baseBonus * baseBonus * baseBonus * baseBonus * baseBonus;
            baseBonus = baseBonus * 1.3f;
            // rankDivisor = 10 - 1.2 * rank, which runs from 8.8 at rank 1 down to 2.8 at rank 6. A
            // worse rank therefore gives a larger 30 / rankDivisor term.
            float rankDivisor = 5 - rank * 1.2f + 5;
            // Only 30 is divided by rankDivisor. For example, with a total of 88 at rank 4: 9.87 +
            // 88 + 30 / 5.2 ≈ 103.64.
            float pointsToShare = baseBonus + nPointTotal + 30 / rankDivisor;
            // For example, a total of 88 gives shareDivisor = 150 + 88 * 4 = 502.
            float shareDivisor = 150 + nPointTotal * 4;
            // The 150 cap on pointsToShare comes after shareDivisor is computed, so capping it
            // does not change the divisor.
            pointsToShare = pointsToShare > 150 ? 150 : pointsToShare;             //最高是150
            // Each stat's share is pointsToShare * (50 + 4 * adjusted arg) / shareDivisor, floored,
            // plus overAdd. For example, with args of 20 and overAdd 2: floor(103.64 * 138 / 502) +
            // 2 = 28 + 2 = 30.
            int point4Atk = (int)Mathf.Floor(pointsToShare * (50 + (atkArg + overAdd) * 4) / shareDivisor) + overAdd;
            int point4Vit = (int)Mathf.Floor(pointsToShare * (50 + (vitArg + overAdd) * 4) / shareDivisor) + overAdd;
            int point4Def = (int)Mathf.Floor(pointsToShare * (50 + (defArg + overAdd) * 4) / shareDivisor) + overAdd;
            int point4Dex = (int)Mathf.Floor(pointsToShare * (50 + (dexArg + overAdd) * 4) / shareDivisor) + overAdd;

            // Sums the four adjusted shares: four shares of 30 give 120, which selects the top
            // band below.
            int nPointAdd = point4Atk + point4Vit + point4Def + point4Dex; //修正后的总点数

            float levelUpPoints = 1.0f;
            // Unlike CaclePetMaxGrow, the band here is chosen from the adjusted share total, not
            // the raw arg sum. Reaching 100 gives 0.0475 per level; under 80 gives 0.0575.
            if (nPointAdd >= 100)
            {
                levelUpPoints = (this.m_PetLevelUpTable[0, 1] + this.m_PetLevelUpTable[0, 0]) / 2.0f / 10000.0f;
            }
            else if (nPointAdd >= 95)
            {
                levelUpPoints = (this.m_PetLevelUpTable[1, 1] + this.m_PetLevelUpTable[1, 0]) / 2.0f / 10000.0f;
            }
            else if (nPointAdd >= 90)
            {
                levelUpPoints = (this.m_PetLevelUpTable[2, 1] + this.m_PetLevelUpTable[2, 0]) / 2.0f / 10000.0f;
            }
            else if (nPointAdd >= 85)
            {
                levelUpPoints = (this.m_PetLevelUpTable[3, 1] + this.m_PetLevelUpTable[3, 0]) / 2.0f / 10000.0f;
            }
            else if (nPointAdd >= 80)
            {
                levelUpPoints = (this.m_PetLevelUpTable[4, 1] + this.m_PetLevelUpTable[4, 0]) / 2.0f / 10000.0f;
            }
            else if (nPointAdd < 80)
            {
                levelUpPoints = (this.m_PetLevelUpTable[5, 1] + this.m_PetLevelUpTable[5, 0]) / 2.0f / 10000.0f;
            }

            // The per-level growth of each stat. A dex share of 30 at 0.0475 gives (30+2.5)*0.0475
            // ≈ 1.544. Hp weights its own share four times and adds the other three shares.
            agileMaxGrow = (point4Dex + 2.5f) * levelUpPoints;
            vitMaxGrow = (point4Vit * 4 + point4Atk + point4Def + point4Dex + 17.5f) * levelUpPoints;
            physicalAttackMaxGrow = (point4Atk + point4Vit / 10f + point4Dex / 20f + point4Def / 10f + 3.125f) * levelUpPoints;
            physicalDefenseMaxGrow = (point4Def + point4Vit / 10f + point4Dex / 20f + point4Atk / 10f + 3.125f) * levelUpPoints;

            //宠物初始化数据
            List<long> initValueInfo = GetPetInitLowMaxValueListByArg(petId, petStar, point4Vit, point4Atk, point4Def, point4Dex, isGetLow);
            // The initial value plus growth over every level after the first, truncated to an
            // integer. With a max level of 100 and agile growth 1.544, 99*1.544 ≈ 152.9, so 152 is
            // added.
            float vit = initValueInfo[0] + (int)((fullEvoLevel - 1) * vitMaxGrow);
            float atk = initValueInfo[1] + (int)((fullEvoLevel - 1) * physicalAttackMaxGrow);
            float def = initValueInfo[2] + (int)((fullEvoLevel - 1) * physicalDefenseMaxGrow);
            float dex = initValueInfo[3] + (int)((fullEvoLevel - 1) * agileMaxGrow);
            // The total counts hp at a quarter of its value, so an hp of 400 adds 100 to the
            // total.
            int total = (int)Mathf.Floor(vit / 4f + atk + def + dex);

            // Nine entries in the order given in the summary. The last four are the initial values
            // before growth was added.
            List<int> growInfo = new List<int>();
            growInfo.Add((int)vit);
            growInfo.Add((int)atk);
            growInfo.Add((int)def);
            growInfo.Add((int)dex);
            growInfo.Add(total);
            growInfo.Add((int)initValueInfo[0]);
            growInfo.Add((int)initValueInfo[1]);
            growInfo.Add((int)initValueInfo[2]);
            growInfo.Add((int)initValueInfo[3]);
            return growInfo;
        }
    }

    //参数1:宠物ID 参数2:宠物星级 参数3:是否获取下限
    public List<int> GetPetFourGrowInfo(long petId,int petStar,bool isGetLow)
    {
        // Returns null when the petId has no monster config; the helpers called below are not
        // reached in that case.
        Data.MonsterDefine define = Common.m_Configs.GetMonsterByID(petId);
        if (define == null)
        {
            return null;
        }
        // Uses entry 0 of the petMaxLevel config, so its values differ from
        // GetPetFourGrowInfoByTrans whenever entries 0 and 1 differ.
        long expLevel = getPetMaxLevel(0);//满级
        float vitMaxGrow = 0;      //气血上限
        float physicalAttackMaxGrow = 0;    //物攻上限
        float physicalDefenseMaxGrow = 0;   //物防上限
        float agileMaxGrow = 0;             //速度上限
        if (isGetLow)
        {
            // The lower bound pairs the low initial values with CaclePetMinGrow. For stars 2 to 5
            // that growth equals the upper bound of the star below.
            List<long> maxValueInfo = GetPetInitLowMaxValueList(petId,petStar,true);//得到满级点加和
            CaclePetMinGrow((int)petId, out vitMaxGrow, out physicalAttackMaxGrow, out physicalDefenseMaxGrow, out agileMaxGrow, null, petStar);
            long vit = maxValueInfo[0] + (int)((expLevel - 1) * vitMaxGrow);
            long atk = maxValueInfo[1] + (int)((expLevel - 1) * physicalAttackMaxGrow);
            long def = maxValueInfo[2] + (int)((expLevel - 1) * physicalDefenseMaxGrow);
            long dex = maxValueInfo[3] + (int)((expLevel - 1) * agileMaxGrow);
            // Same weighting as the other totals: hp counts at a quarter.
            int total = (int)Mathf.Floor(vit / 4.0f + atk + def + dex);
            List<int> minGrowInfo = new List<int>();
            minGrowInfo.Add((int)vit);
            minGrowInfo.Add((int)atk);
            minGrowInfo.Add((int)def);
            minGrowInfo.Add((int)dex);
            // Returns five entries only; unlike GetPetFourGrowInfoByTrans, no initial values are
            // appended.
            minGrowInfo.Add(total);
            return minGrowInfo;
        }
        else
        {
            // The upper bound pairs the high initial values with CaclePetMaxGrow at the same star.
            List<long> maxValueInfo = GetPetInitLowMaxValueList(petId, petStar, false);//得到满级点加和
            CaclePetMaxGrow((int)petId, out vitMaxGrow, out physicalAttackMaxGrow, out physicalDefenseMaxGrow, out agileMaxGrow, null, petStar);
            float vit = maxValueInfo[0] + (int)((expLevel - 1) * vitMaxGrow);
            float atk = maxValueInfo[1] + (int)((expLevel - 1) * physicalAttackMaxGrow);
            float def = maxValueInfo[2] + (int)((expLevel - 1) * physicalDefenseMaxGrow);
            float dex = maxValueInfo[3] + (int)((expLevel - 1) * agileMaxGrow);
            int total = (int)Mathf.Floor(vit / 4.0f + atk + def + dex);
            List<int> maxGrowInfo = new List<int>();
            maxGrowInfo.Add((int)vit);
            maxGrowInfo.Add((int)atk);
            maxGrowInfo.Add((int)def);
            maxGrowInfo.Add((int)dex);
            maxGrowInfo.Add(total);
            return maxGrowInfo;
        }
    }

    /// <summary>
    /// 计算各项资质的最大成长值
    /// </summary>
    /// <param name="star">默认使用一阶的计算比例，用于生成当前最低比例</param>
    public void CaclePetMaxGrow(int petId, out float vitMaxGrow, out float physicalAttackMaxGrow, out float physicalDefenseMaxGrow, out float agileMaxGrow,PetInfo petInfo = null,int star = 1)
    {
        //先从宠物形象中获得宠物的各项资质分配值
        Data.MonsterDefine define = Common.m_Configs.GetMonsterByID(petId);
        // advanceArg stays 0, so the band total below is the plain sum of the four args.
        int advanceArg = 0;
        float levelUpPoints = 1.0f;
        vitMaxGrow = 0.0f;               //气血上限
        physicalAttackMaxGrow = 0.0f;    //物攻上限
        physicalDefenseMaxGrow = 0.0f;   //物防上限
        agileMaxGrow = 0.0f;             //速度上限
        int vitArg = define.growArg.vitArg;     //气血加点分配
        int atkArg = define.growArg.atkArg;     //物攻加点分配
        int defArg = define.growArg.defArg;     //物防加点分配
        int dexArg = define.growArg.dexArg;     //速度加点分配            
        // A passed petInfo with star above 1 takes precedence and looks up the up-star row by the
        // pet's imageId. Otherwise the star parameter is used with the config's imageId, and only
        // that path checks the row for null.
        if (petInfo != null && petInfo.petStar > 1)
        {
            var upStar = Common.m_Configs.GetUpStarByID(petInfo.imageId);
            if (petInfo.petStar == 2)
            {
                vitArg = upStar.upStarArg2.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg2.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg2.defArg;     //物防加点分配
                dexArg = upStar.upStarArg2.dexArg;     //速度加点分配    
            }
            else if (petInfo.petStar == 3)
            {
                vitArg = upStar.upStarArg3.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg3.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg3.defArg;     //物防加点分配
                dexArg = upStar.upStarArg3.dexArg;     //速度加点分配    
            }
            else if (petInfo.petStar == 4)
            {
                vitArg = upStar.upStarArg4.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg4.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg4.defArg;     //物防加点分配
                dexArg = upStar.upStarArg4.dexArg;     //速度加点分配    
            }
            else if (petInfo.petStar == 5)
            {
                vitArg = upStar.upStarArg5.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg5.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg5.defArg;     //物防加点分配
                dexArg = upStar.upStarArg5.dexArg;     //速度加点分配    
            }
        }
        else if (star > 1)
        {
            var upStar = Common.m_Configs.GetUpStarByID(define.imageId);
            if (upStar != null) {
                if (star == 2)
                {
                    vitArg = upStar.upStarArg2.vitArg;     //气血加点分配
                    atkArg = upStar.upStarArg2.atkArg;     //物攻加点分配
                    defArg = upStar.upStarArg2.defArg;     //物防加点分配
                    dexArg = upStar.upStarArg2.dexArg;     //速度加点分配    
                }
                else if (star == 3)
                {
                    vitArg = upStar.upStarArg3.vitArg;     //气血加点分配
                    atkArg = upStar.upStarArg3.atkArg;     //物攻加点分配
                    defArg = upStar.upStarArg3.defArg;     //物防加点分配
                    dexArg = upStar.upStarArg3.dexArg;     //速度加点分配    
                }
                else if (star == 4)
                {
                    vitArg = upStar.upStarArg4.vitArg;     //气血加点分配
                    atkArg = upStar.upStarArg4.atkArg;     //物攻加点分配
                    defArg = upStar.upStarArg4.defArg;     //物防加点分配
                    dexArg = upStar.upStarArg4.dexArg;     //速度加点分配    
                }
                else if (star == 5)
                {
                    vitArg = upStar.upStarArg5.vitArg;     //气血加点分配
                    atkArg = upStar.upStarArg5.atkArg;     //物攻加点分配
                    defArg = upStar.upStarArg5.defArg;     //物防加点分配
                    dexArg = upStar.upStarArg5.dexArg;     //速度加点分配 
                }
            }
        }

        //加点总分配值
        int nPointTotal = vitArg + advanceArg + (atkArg + advanceArg) + (defArg + advanceArg) + (dexArg + advanceArg);
        // The band is picked from the raw args before the +2. Args of 20 each sum to 80, giving
        // row 4: (580+530)/2/10000 = 0.0555.
        if (nPointTotal >= 100)
        {
            levelUpPoints = (this.m_PetLevelUpTable[0, 1] + this.m_PetLevelUpTable[0, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal >= 95)
        {
            levelUpPoints = (this.m_PetLevelUpTable[1, 1] + this.m_PetLevelUpTable[1, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal >= 90)
        {
            levelUpPoints = (this.m_PetLevelUpTable[2, 1] + this.m_PetLevelUpTable[2, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal >= 85)
        {
            levelUpPoints = (this.m_PetLevelUpTable[3, 1] + this.m_PetLevelUpTable[3, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal >= 80)
        {
            levelUpPoints = (this.m_PetLevelUpTable[4, 1] + this.m_PetLevelUpTable[4, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal < 80)
        {
            levelUpPoints = (this.m_PetLevelUpTable[5, 1] + this.m_PetLevelUpTable[5, 0]) / 2.0f / 10000.0f;
        }

        //速度分配点数
        //气血分配点数
        //攻击分配点数
        //防御分配点数
        agileMaxGrow = (dexArg + 2 + 2.5f) * levelUpPoints;
        // With all args at 20 and 0.0555: (22*4 + 22*3 + 17.5)*0.0555 = 171.5*0.0555 ≈ 9.52 hp per
        // level.
        vitMaxGrow = ((vitArg + 2) * 4 + atkArg + 2 + defArg + 2 + dexArg + 2 + 17.5f) * levelUpPoints;
        // With all args at 20: (22 + 2.2 + 1.1 + 2.2 + 3.125)*0.0555 = 30.625*0.0555 ≈ 1.70 attack
        // per level; defense has the same shape with atk and def swapped.
        physicalAttackMaxGrow = (atkArg + 2 + (vitArg + 2) / 10.0f + (dexArg + 2) / 20.0f + (defArg + 2) / 10.0f + 3.125f) * levelUpPoints;
        physicalDefenseMaxGrow = (defArg + 2 + (vitArg + 2) / 10.0f + (dexArg + 2) / 20.0f + (atkArg + 2) / 10.0f + 3.125f) * levelUpPoints;
    }

    /// <summary>
    /// 计算各项资质的最小成长值
    /// </summary>
    public void CaclePetMinGrow(int petId, out float vitMinGrow, out float physicalAttackMinGrow, out float physicalDefenseMinGrow,out float agileMinGrow, PetInfo petInfo = null, int star = 1)
    {
        // For stars 2 to 5 the minimum is the maximum of the star below it, computed without
        // petInfo, so the minimum at a star equals the maximum one star lower.
        if (star > 1 && star < 6)
        {
            //如果是改破后求上一级最低值
            CaclePetMaxGrow(petId, out vitMinGrow, out physicalAttackMinGrow, out physicalDefenseMinGrow, out agileMinGrow,null,star - 1);
            return;
        }
        //先从宠物形象中获得宠物的各项资质分配值
        Data.MonsterDefine define = Common.m_Configs.GetMonsterByID(petId);
        // Reached only for star 1 or 6 and above. The config is dereferenced before any null
        // check.
        int vitArg = define.growArg.vitArg;     //气血加点分配
        int atkArg = define.growArg.atkArg;     //物攻加点分配
        int defArg = define.growArg.defArg;     //物防加点分配
        int dexArg = define.growArg.dexArg;     //速度加点分配            

        int advanceArg = 0;
        vitMinGrow = 0.0f;               //气血下限
        physicalAttackMinGrow = 0.0f;    //物攻下限
        physicalDefenseMinGrow = 0.0f;   //物防下限
        agileMinGrow = 0.0f;             //速度下限
        float levelUpPoints = 1.0f;

        // As in CaclePetMaxGrow, a petInfo above star 1 overrides the star parameter and uses the
        // pet's own imageId.
        if (petInfo != null && petInfo.petStar > 1)
        {
            var upStar = Common.m_Configs.GetUpStarByID(petInfo.imageId);
            if (petInfo.petStar == 2)
            {
                vitArg = upStar.upStarArg2.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg2.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg2.defArg;     //物防加点分配
                dexArg = upStar.upStarArg2.dexArg;     //速度加点分配    
            }
            else if (petInfo.petStar == 3)
            {
                vitArg = upStar.upStarArg3.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg3.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg3.defArg;     //物防加点分配
                dexArg = upStar.upStarArg3.dexArg;     //速度加点分配    
            }
            else if (petInfo.petStar == 4)
            {
                vitArg = upStar.upStarArg4.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg4.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg4.defArg;     //物防加点分配
                dexArg = upStar.upStarArg4.dexArg;     //速度加点分配    
            }
            else if (petInfo.petStar == 5)
            {
                vitArg = upStar.upStarArg5.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg5.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg5.defArg;     //物防加点分配
                dexArg = upStar.upStarArg5.dexArg;     //速度加点分配    
            }
        }
        else if (star > 1)
        {
            var upStar = Common.m_Configs.GetUpStarByID(define.imageId);
            if (star == 2)
            {
                vitArg = upStar.upStarArg2.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg2.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg2.defArg;     //物防加点分配
                dexArg = upStar.upStarArg2.dexArg;     //速度加点分配    
            }
            else if (star == 3)
            {
                vitArg = upStar.upStarArg3.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg3.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg3.defArg;     //物防加点分配
                dexArg = upStar.upStarArg3.dexArg;     //速度加点分配    
            }
            else if (star == 4)
            {
                vitArg = upStar.upStarArg4.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg4.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg4.defArg;     //物防加点分配
                dexArg = upStar.upStarArg4.dexArg;     //速度加点分配    
            }
            else if (star == 5)
            {
                vitArg = upStar.upStarArg5.vitArg;     //气血加点分配
                atkArg = upStar.upStarArg5.atkArg;     //物攻加点分配
                defArg = upStar.upStarArg5.defArg;     //物防加点分配
                dexArg = upStar.upStarArg5.dexArg;     //速度加点分配 
            }
        }

        //加点总分配值
        int nPointTotal = vitArg + advanceArg + (atkArg + advanceArg) + (defArg + advanceArg) + (dexArg + advanceArg);
        // The band is chosen from the raw arg sum, exactly as in CaclePetMaxGrow, so both bounds
        // share a multiplier when the args match.
        if (nPointTotal >= 100)
        {
            levelUpPoints = (this.m_PetLevelUpTable[0, 1] + this.m_PetLevelUpTable[0, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal >= 95)
        {
            levelUpPoints = (this.m_PetLevelUpTable[1, 1] + this.m_PetLevelUpTable[1, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal >= 90)
        {
            levelUpPoints = (this.m_PetLevelUpTable[2, 1] + this.m_PetLevelUpTable[2, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal >= 85)
        {
            levelUpPoints = (this.m_PetLevelUpTable[3, 1] + this.m_PetLevelUpTable[3, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal >= 80)
        {
            levelUpPoints = (this.m_PetLevelUpTable[4, 1] + this.m_PetLevelUpTable[4, 0]) / 2.0f / 10000.0f;
        }
        else if (nPointTotal < 80)
        {
            levelUpPoints = (this.m_PetLevelUpTable[5, 1] + this.m_PetLevelUpTable[5, 0]) / 2.0f / 10000.0f;
        }
        //根据资质点（减2正好是和低资质保持一致）分配情况获得当前属性的成长值
        //速度分配点数
        //气血分配点数
        //攻击分配点数
        //防御分配点数
        agileMinGrow = (dexArg - 2 + 2.5f) * levelUpPoints;
        // With all args at 20 and 0.0555: (18*4 + 18*3 + 17.5)*0.0555 = 143.5*0.0555 ≈ 7.96,
        // against about 9.52 for the maximum.
        vitMinGrow = ((vitArg - 2) * 4 + atkArg - 2 + defArg - 2 + dexArg - 2 + 17.5f) * levelUpPoints;
        physicalAttackMinGrow = (atkArg - 2 + (vitArg - 2) / 10.0f + (dexArg - 2) / 20.0f + (defArg - 2) / 10.0f + 3.125f) * levelUpPoints;
        physicalDefenseMinGrow = (defArg - 2 + (vitArg - 2) / 10.0f + (dexArg - 2) / 20.0f + (atkArg - 2) / 10.0f + 3.125f) * levelUpPoints;

    }

    /// <summary>
    /// 获得宠物升星信息（）
    /// </summary>
    /// <param name="isUp">为true表示可以升级</param>
    /// <returns>返回升星花费的积分</returns>
    public int GetPetUpStarPoint(PetInfo petInfo, out bool isUp)
    {
        // With no up-star row for the pet's image, upgrading is reported as impossible at a cost
        // of 0.
        var upStar = Common.m_Configs.GetUpStarByID(petInfo.imageId);
        if (upStar == null)
        {
            isUp = false;
            return 0;
        }
        int needPoint = 0;
        // The cost is read from the next star's row: star 1 reads row 2, and so on up to star 4
        // reading row 5.
        if (petInfo.petStar == 1)
        {
            //从表里获得默认培养提升的星级消耗点数
            needPoint = upStar.upStarArg2.point;
        }
        else if (petInfo.petStar == 2)
        {
            needPoint = upStar.upStarArg3.point;
        }
        else if (petInfo.petStar == 3)
        {
            needPoint = upStar.upStarArg4.point;
        }
        else if (petInfo.petStar == 4)
        {
            needPoint = upStar.upStarArg5.point;
        }

        // For a star outside 1 to 4 the cost stays 0, so this check passes for any non-negative
        // score.
        if (petInfo.score >= needPoint)
        {
            isUp = true;
        }
        else
        {
            isUp = false;
        }
        return needPoint;
    }

    /// <summary>
    /// 获得宠物品质颜色
    /// </summary>
    /// <param name="PetId">宠物编号</param>
    /// <returns></returns>
    public string GetPetQuality(long PetId)
    {
        // A petId with no monster config gets the GRAY tag rather than failing.
        MonsterDefine mData = Common.m_Configs.GetMonsterByID(PetId);

        if (mData == null)
        {
            return m_PetQualityName[ItemQuality.GRAY];
        }

        // The config's integer quality is cast to ItemQuality and used as a key. A value outside
        // the seven mapped keys throws.
        return m_PetQualityName[(ItemQuality)mData.quality];
    }

    /// <summary>
    /// 获得宠物品质颜色底图
    /// </summary>
    /// <param name="PetId">宠物编号</param>
    /// <returns></returns>
    public string GetPetQualityIcon(long PetId)
    {
        // Same fallback as GetPetQuality, applied to the icon map.
        MonsterDefine mData = Common.m_Configs.GetMonsterByID(PetId);

        if (mData == null)
        {
            return m_PetQualityIcon[ItemQuality.GRAY];
        }

        return m_PetQualityIcon[(ItemQuality)mData.quality];
    }

    /// <summary>
    /// 用品质获得宠物品质颜色底图
    /// </summary>
    /// <param name="quality">品质</param>
    /// <returns></returns>
    public Sprite GetPetQualityIconSprite(int quality)
    {
        // Unlike the two lookups above, this one checks the key first and returns null for an
        // unmapped quality instead of throwing.
        if (m_PetQualityIcon.ContainsKey((ItemQuality)quality))
        {
            return m_AssetBundleMgr.GetUISprite(m_PetQualityIcon[(ItemQuality)quality]);
        }
        
        return null;
    }

    /// <summary>
    /// 获得宠物的升星的最高属性的配置参数
    /// </summary>
    /// <param name="petImg"></param>
    /// <returns></returns>
    public Data.stargrowArg GetPetUpStarGrowArg(long petImg, long star)
    {
        // Returns the args for the next star: star 1 gives row 2, up to star 4 giving row 5. Other
        // stars, or an image with no up-star row, return null.
        Data.UpStarDefine upStarD = Common.m_Configs.GetUpStarByID(petImg);
        if (upStarD != null)
        {
            if (star == 1)
            {
                return upStarD.upStarArg2;
            }
            else if (star == 2)
            {
                return upStarD.upStarArg3;
            }
            else if (star == 3)
            {
                return upStarD.upStarArg4;
            }
            else if (star == 4)
            {
                return upStarD.upStarArg5;
            }
        }
        return null;
    }
    public string GetPetStarText(long petStar,long petId)
    {
        string starStr = string.Empty;
        string[] starText = new string[7] { "<color=#ffffff>D</color>",
                                            "<color=#00d8ff>C</color>",
                                            "<color=#a5007c>B</color>",
                                            "<color=#36ff00>A</color>",
                                            "<color=#ff5a00>S</color>",
                                            "<color=#fff8af>SS</color>",
                                            "<color=#fff8af>SSR</color>"};

        Data.MonsterDefine define = Common.m_Configs.GetMonsterByID(petId);
        // Config quality 1 or 2 overrides the star with the two top labels, whatever petStar
        // holds.
        if (define != null)
        {
            if (define.quality == 1)
            {
                starStr = starText[5];
            }
            else if (define.quality == 2)
            {
                starStr = starText[6];
            }
        }

        if (starStr == string.Empty)
        {
            // Otherwise the label is indexed by petStar - 1, so star 1 gives the first label. A
            // star outside 1 to 7 is out of range and throws.
            starStr = starText[petStar - 1];
        }

        return starStr;
    }

    /// <summary>
    /// 获得宠物升星与非升星的起始显示值
    /// </summary>
    public int GetPetStarStar(PetInfo petInfo)
    {
        // Starts from the pet's own star. When the up-star feature is on, quality 1 or 2 raises it
        // to 6 or 7, the positions that GetPetStarText reserves for those qualities.
        int show = (int)petInfo.petStar;
        var define = Common.m_Configs.GetMonsterByID(petInfo.petId);
        if (Common.m_Configs.GetConfig().isOpenPetUpStar && define != null)
        {
            if (define.quality == 1)
            {
                show = 6;
            }
            else if (define.quality == 2)
            {
                show = 7;
            }
        }
        return show;
    }
    public bool checkPetIsOverTime(PetInfo petInfo)
    {
        // Expired only when the pet has a time, it is positive, and it is at or before the current
        // unified time in seconds. A time of 0 or an absent field never expires.
        if (petInfo.HasPetTime &&  petInfo.petTime > 0 && petInfo.petTime <= SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds)
        {
            return true;
        }
        return false;
    }

    public int getPetMaxLevel(int trans)
    {
        // The trans value indexes the petMaxLevel config list. If the list is too short, 9999 is
        // returned.
        int value = 9999;
        List<int> pertMaxlevel = Common.m_Configs.GetConfig().petMaxLevel;
        if (pertMaxlevel.Count > trans)
        {
            value = pertMaxlevel[trans];
        }
        return value;
    }

    /// <summary>
    /// 获取低资质
    /// </summary>
    /// <param name="petId">Pet identifier.</param>
    /// <param name="petStar">Pet star.</param>
    /// <param name="vitArg">Vit arg.</param>
    /// <param name="atkArg">Atk arg.</param>
    /// <param name="defArg">Def arg.</param>
    /// <param name="dexArg">Dex arg.</param>
    /// <param name="getLow">If set to <c>true</c> get low.</param>
    public List<long> GetPetInitLowMaxValueListByArg(long petId, int petStar, long vitArg, long atkArg, long defArg, long dexArg, bool getLow)
    {
        // Returns null when the petId has no monster config, so callers that index the result must
        // check first.
        long initData;

        Data.MonsterDefine define = Common.m_Configs.GetMonsterByID(petId);
        if (define != null)
        {
            initData = define.growArg.initArg;
            // A star 2 to 5 takes initArg from the up-star row when one exists; otherwise the base
            // initArg stays.
            Data.UpStarDefine star = Common.m_Configs.GetUpStarByID(define.imageId);
            if (star != null)
            {
                if (petStar == 2)
                {
                    initData = star.upStarArg2.initArg;
                }
                else if (petStar == 3)
                {
                    initData = star.upStarArg3.initArg;
                }
                else if (petStar == 4)
                {
                    initData = star.upStarArg4.initArg;
                }
                else if (petStar == 5)
                {
                    initData = star.upStarArg5.initArg;
                }
            }

            // In the high path each stat's formula uses its own arg raised by 10. For example,
            // initData 10 and args of 22 give hp (4*320 + 3*220)*0.01 = 19.4, truncated to 19,
            // minus 4 = 15.
            if (!getLow)
            {//高资质
                //气血
                vitArg = vitArg + 10;

                var vit = (initData * vitArg);
                var atk = (initData * atkArg);
                var def = (initData * defArg);
                var dex = (initData * dexArg);
                //25 13 13 13 白色 +1 (0.0125 0.0065 0.0065 0.0065)
                var point4Vit = (((float)(vit * 4 + atk + def + dex)) * 0.01f);

                //物攻
                //25 13 13 13
                vitArg -= 10;
                // vitArg is lowered first so only atk carries the +10. With the same numbers: (320
                // + 22 + 22 + 11)*0.01 = 3.75, truncated to 3, minus 1 = 2.
                atkArg += 10;

                vit = (initData * vitArg);
                atk = (initData * atkArg);
                def = (initData * defArg);
                dex = (initData * dexArg);

                var point4Atk = (((float)(atk + def * 0.1f + vit * 0.1f + dex * 0.05f)) * 0.01f);

                //物防
                atkArg -= 10;
                // atkArg is restored before defArg is raised, so each formula sees only its own
                // +10.
                defArg += 10;

                vit = (initData * vitArg);
                atk = (initData * atkArg);
                def = (initData * defArg);
                dex = (initData * dexArg);
                var point4Def = (((float)(def + atk * 0.1f + vit * 0.1f + dex * 0.05f)) * 0.01f);

                //速度
                dexArg += 10;                

                // Only the dex product is recomputed here; defArg keeps its +10, but dex alone
                // feeds point4Dex.
                dex = (initData * dexArg);
                var point4Dex = (((float)(dex)) * 0.01f);

                var growInfo = new List<long>();
                // The float results are truncated toward zero before the fixed offsets are
                // subtracted, 4 for hp and 1 for the rest.
                growInfo.Add((long)point4Vit - 4);
                growInfo.Add((long)point4Atk - 1);
                growInfo.Add((long)point4Def - 1);
                growInfo.Add((long)point4Dex - 1);
                return growInfo;

            }
            else
            {//低资质
                //气血
                var vit = (initData * vitArg);
                var atk = (initData * atkArg);
                var def = (initData * defArg);
                var dex = (initData * dexArg);
                //25 13 13 13 白色 +1 (0.0125 0.0065 0.0065 0.0065)
                var point4Vit = ((vit * 4 + atk + def + dex)) / 100;

                //物攻
                //25 13 13 13
                var point4Atk = (long)((atk + def * 0.1f + vit * 0.1f + dex * 0.05f) / 100);

                //物防
                var point4Def = (long)((def + atk * 0.1 + vit * 0.1 + dex * 0.05) / 100);

                //速度
                var point4Dex = (dex) / 100;

                var growInfo = new List<long>();
                growInfo.Add(point4Vit);
                growInfo.Add(point4Atk);
                growInfo.Add(point4Def);
                growInfo.Add((long)point4Dex);
                return growInfo;
            }
        }

        return null;

    }

    /// <summary>
    /// 按宠物配置获取初始资质的上下限
    /// </summary>
    /// <param name="petId">Pet identifier.</param>
    /// <param name="petStar">Pet star.</param>
    /// <param name="getLow">If set to <c>true</c> get low.</param>
    public List<long> GetPetInitLowMaxValueList(long petId, int petStar, bool getLow)
    {
        // Unlike GetPetInitLowMaxValueListByArg, a missing config yields four zeros rather than
        // null, so GetPetFourGrowInfo can index the result safely.
        Data.MonsterDefine define = Common.m_Configs.GetMonsterByID(petId);
        if (define == null)
        {
            return new List<long>() { 0, 0, 0, 0 };
        }

        // The offset is the same ±2 that GetPetFourGrowInfoByTrans uses, applied to the raw config
        // args. ByTrans instead passes its computed shares as the args.
        int offset = getLow ? -2 : 2;
        long vitArg = define.growArg.vitArg + offset;     //气血加点分配
        long atkArg = define.growArg.atkArg + offset;     //物攻加点分配
        long defArg = define.growArg.defArg + offset;     //物防加点分配
        long dexArg = define.growArg.dexArg + offset;     //速度加点分配

        Data.UpStarDefine star = Common.m_Configs.GetUpStarByID(define.imageId);
        // When the pet has an up-star row, star 2 to 5 args replace the base ones, and the offset
        // is then applied to those replacement args.
        if (star != null)
        {
            if (petStar == 2)
            {
                vitArg = star.upStarArg2.vitArg;
                atkArg = star.upStarArg2.atkArg;
                defArg = star.upStarArg2.defArg;
                dexArg = star.upStarArg2.dexArg;
            }
            else if (petStar == 3)
            {
                vitArg = star.upStarArg3.vitArg;
                atkArg = star.upStarArg3.atkArg;
                defArg = star.upStarArg3.defArg;
                dexArg = star.upStarArg3.dexArg;
            }
            else if (petStar == 4)
            {
                vitArg = star.upStarArg4.vitArg;
                atkArg = star.upStarArg4.atkArg;
                defArg = star.upStarArg4.defArg;
                dexArg = star.upStarArg4.dexArg;
            }
            else if (petStar == 5)
            {
                vitArg = star.upStarArg5.vitArg;
                atkArg = star.upStarArg5.atkArg;
                defArg = star.upStarArg5.defArg;
                dexArg = star.upStarArg5.dexArg;
            }
            if (petStar >= 2 && petStar <= 5)
            {
                vitArg += offset;
                atkArg += offset;
                defArg += offset;
                dexArg += offset;
            }
        }

        // The adjusted args and the original star are passed on; the called method looks up
        // initArg for the same star itself.
        return GetPetInitLowMaxValueListByArg(petId, petStar, vitArg, atkArg, defArg, dexArg, getLow);
    }

    public bool checkPetHasEquip(PetInfo petInfo)
    {
        // True only when the zfSave list exists and has at least one entry; unlike
        // CheckPetHasNewZf, the Has flag is not checked.
        if (petInfo.zfSave != null && petInfo.zfSave.Count > 0)
        {
            return true;
        }

        return false;
    }
    //宠物的地水火风属性
    public string getPetSx(PetInfo PetInfo)
    {
        // All four elements at zero give a grey localised message looked up by id. Values that are
        // non-zero but not positive add nothing, so the result can then be empty.
        string retSx = "";
        if ((PetInfo.earth == 0) && (PetInfo.water == 0) && (PetInfo.fire == 0) && (PetInfo.wind == 0))
        {
            retSx = "#[gray]" + Common.GetLanguageMsgByIDEx(31791);
        }
        else
        {
            if (PetInfo.earth > 0)
            {
                // Each positive element appends its sprite tag, its value divided by 10 and a
                // trailing space, in the order earth, water, fire, wind.
                retSx += "<sprite n=ee_Icon_22_0 w=26 h=24>" + (PetInfo.earth / 10).ToString() + " ";
            }
            if (PetInfo.water > 0)
            {
                retSx += "<sprite n=ee_Icon_22_3 w=26 h=24>" + (PetInfo.water / 10).ToString() + " ";
            }
            if (PetInfo.fire > 0)
            {
                retSx += "<sprite n=ee_Icon_22_1 w=26 h=24>" + (PetInfo.fire / 10).ToString() + " ";
            }
            if (PetInfo.wind > 0)
            {
                retSx += "<sprite n=ee_Icon_22_2 w=26 h=24>" + (PetInfo.wind / 10).ToString() + " ";
            }
        }
        
        return retSx;
    }

    public static bool checkSkillIsLimit(long skillId,int skillLevel,List<SprotoType.SkillLimitInfoEx> SkillLimitInfo,int maxNum)
    {
        // Only the first entry matching both skillId and skillLevel decides. Fewer than maxNum
        // uses breaks out and returns false, otherwise true; no match returns false.
        for (int skill_index = 0; skill_index < SkillLimitInfo.Count; skill_index++)
        {
            if( (SkillLimitInfo[skill_index].skillId == skillId)&&(SkillLimitInfo[skill_index].skillLevel == skillLevel) )
            {
                if(SkillLimitInfo[skill_index].times < maxNum)
                {
                    break;
                }
                else
                {
                    return true;
                }
            }
        }

         return false;
    }
    /// <summary>
    /// 检测宠物能不能保存到公共仓库
    /// </summary>
    /// <param name="petInfo">Pet info.</param>
    public bool CheckPetCanSavePublicDepot(SprotoType.PetInfo petInfo)
    {
        bool canSave = true;

        // Saving is blocked if either the monster config bans the public depot or the pet carries
        // its own ban flag. The config lookup is dereferenced without a null check.
        if (Common.m_Configs.GetMonsterByID(petInfo.petId).banPubDepot || 
            (petInfo.HasPetBanPubDepot && petInfo.petBanPubDepot))
        {
            canSave = false;
        }

        return canSave;
    }

    // 获取出战宠物信息
    public SprotoType.PetInfo GetFightPetInfo(long rid)
    {
        // The role is resolved by rid and checked for null. The first pet with BATTLE status is
        // returned, or null when there is none.
        Role role = MultiDataMgr<Role>.GetEx(rid);

        if (role != null)
        {
            foreach (var item in role.petInfos)
            {
                if (item.Value.status == (long)PetStatus.BATTLE)
                {
                    return item.Value;
                }
            }
        }

        return null;
    }

    public bool isMM(int petId)
    {
        // True when the config's eatSpriteStonePet list contains this petId.
        return Common.m_Configs.GetConfig().eatSpriteStonePet.Contains(petId);
    }

    /// <summary>
    /// 获得宠物剩余可习得的技能数
    /// </summary>
    /// <param name="petInfo"></param>
    /// <returns></returns>
    public int GetPetLeftStudySkillNum(SprotoType.PetInfo petInfo)
    {
        int curValue = 0;
        // The cap is petSkillMax plus the number of entries in extraCanLearnSkillNum, minus the
        // skills of type 1. With 8, 2 entries and 3 learned, 7 remain; the result can go negative.
        int maxValue = Common.m_Configs.GetConfig().petSkillMax + Common.m_Configs.GetConfig().extraCanLearnSkillNum.Count;
        foreach (var item in petInfo.skills)
        {
            if (item.skillType == 1)
            {
                curValue++;
            }
        }

        return maxValue - curValue;
    }

    public int GetPetMaxSkillNum(SprotoType.PetInfo petInfo)
    {
        // Adds extraSkillNum only when it is present and positive, so a missing or negative value
        // leaves petSkillMax alone.
        int Default = Common.m_Configs.GetConfig().petSkillMax;
        int otherNum = 0;
        if (petInfo.HasExtraSkillNum && petInfo.extraSkillNum > 0)
        {
            otherNum = (int)petInfo.extraSkillNum;
        }
        return Default + otherNum;
    }

    public int GetPetLockSkill(SprotoType.PetInfo petInfo)
    {
        // The count of extraCanLearnSkillNum entries minus the unlocked extras: with 4 entries and
        // extraSkillNum 1, 3 remain locked.
        int Default =  Common.m_Configs.GetConfig().extraCanLearnSkillNum.Count;
        int otherNum = 0;
        if (petInfo.HasExtraSkillNum && petInfo.extraSkillNum > 0)
        {
            otherNum = (int)petInfo.extraSkillNum;
        }
        return Default-otherNum;
    }

    /// <summary>
    /// 判断宠物是否有新的装备附灵信息
    /// </summary>
    /// <param name="petInfo"></param>
    /// <returns></returns>
    public bool CheckPetHasNewZf(SprotoType.PetInfo petInfo)
    {
        // Null-safe and short-circuits, so petNewZfSave is read only when the pet exists and the
        // field is present.
        return petInfo != null && petInfo.HasPetNewZfSave && petInfo.petNewZfSave.Count > 0 ; 
    }
    /// <summary>
    /// 获取宠物洗点花费（修改）
    /// </summary>
    /// <param name="_imageId"></param>
    /// <param name="_petStar"></param>
    /// <returns></returns>
    public int getPetReheatCostByExcel(int _imageId,int _petStar)
    {                                                        
        //使用excel表配置
        Data.HuiluDefine villageD = Common.m_Configs.GetHuiluByID(_imageId);   //maybe null
        // The per-image Huilu row takes priority, and its first cost entry with a positive itemId
        // gives the count. Without a row, the global reHeatingItem list is indexed by star minus
        // one. If neither applies, the cost is 0.
        int cost = 0;
        if (villageD != null)
        {
            foreach (var item in villageD.cost)
            {
                //只返回道具消耗
                if (item.itemId > 0)
                {
                    cost = item.itemNum;
                    break;
                }
            }
        }
        else
        {
            List<Data.itemInfo> costList = Common.m_Configs.GetConfig().reHeatingItem;
            if (costList != null && costList.Count >0 && costList.Count >= _petStar)
            {
                cost = costList[_petStar - 1].itemNum;      //问题，如果配多了，可能超记录
            }
        }

        return cost;
    }
    /// <summary>
    /// 计算宠物洗点回收价值
    /// </summary>
    /// <param name="_reheatTimes"></param>
    /// <param name="_snum"></param>
    /// <returns></returns>
    public int calePetReheatRecyleNum(int _reheatTimes, int _imageId, int _petStar, float _snum)
    {
        // A non-positive snum falls back to the configured recycle factor, so callers can pass 0
        // to get the default.
        double comCoe = 0;                              //修正系数
        int reheatTimes = _reheatTimes;                 //洗点次数
        float snum = _snum;
        if (snum <= 0)
        {
            snum = Common.m_Configs.GetConfig().recycleReheatPetSnum;
        }
        int costValue = getPetReheatCostByExcel(_imageId, _petStar);    //消耗道具数量   

       
        // Each band counts reheats at a lower weight: full up to 100, then 0.9, 0.8, 0.7, 0.6 and
        // 0.5. The bands accumulate to 410 at 500 reheats and 710 at 1000.
        if (reheatTimes <= 100)
        {
            comCoe = reheatTimes;
        }
        else if (reheatTimes > 100 && reheatTimes <= 200)
        {
            comCoe = 100 + (reheatTimes - 100) * 0.9;
        }
        else if (reheatTimes > 200 && reheatTimes <= 300)
        {
            comCoe = 100 + 90 + (reheatTimes - 200) * 0.8;
        }
        else if (reheatTimes > 300 && reheatTimes <= 500)
        {
            comCoe = 100 + 90 + 80 + (reheatTimes - 300) * 0.7;
        }
        else if (reheatTimes > 500 && reheatTimes <= 1000)
        {
            comCoe = 410 + (reheatTimes - 500) * 0.6;
        }
        else if (reheatTimes > 1000)
        {
            comCoe = 710 + (reheatTimes - 1000) * 0.5;
        }

        // The result is 0.85 * snum * cost * comCoe, floored. For 250 reheats comCoe is 190 +
        // 50*0.8 = 230; with snum 1 and cost 10 that gives 0.85*10*230 = 1955.
        return Mathf.FloorToInt((float)(0.85f * snum * costValue * comCoe));
    }
    #endregion

    /// <summary>
    /// A private holder for three strings, all set only through its constructor.
    /// </summary>
    private class PetAttrInfo
    {
        public string name;
        public string color;
        public string type;
        public PetAttrInfo(string _type, string _name, string _color)
        {
            this.type = _type;
            this.name = _name;
            this.color = _color;
        }
    };
}
