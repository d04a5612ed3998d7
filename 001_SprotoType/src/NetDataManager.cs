using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using UnityEngine.Networking;
using System.IO;
using SprotoType;

public class NetDataManager : SingletonTemplate<NetDataManager>
{
    public string aliyunIp;
    public string accountServerIp = "127.0.0.27";
    public List<ChatMsgInfo> m_ChatList = new List<ChatMsgInfo>();//保存当前页的聊天
    public Dictionary<ChannelType,List<ChatMsgInfo>> m_ChatListData = new Dictionary<ChannelType,List<ChatMsgInfo>>();//保存所有的公共聊天记录
    
    public void recyleAllChatData()
    {
        m_ChatList.Clear();
        foreach (var item in m_ChatListData)
        {
            item.Value.Clear();
        }
    }
    public void initChatListData()
    {
        for (int i = 1; i < 11; i++)
        {
            ChannelType type = (ChannelType)i;
            if (!m_ChatListData.ContainsKey(type))
            {
                m_ChatListData[type] = new List<ChatMsgInfo>();
            }
        }
    }

    //暂时不用好友聊天功能,别的地方有调用同名接口，为了减少工作量只改了这块
    public List<ChatMsgInfo> GetFriendMsgList(long targetRid)
    {
        if (!Singleton<Role>.Instance.m_FriendMsg.ContainsKey(targetRid))
        {
            Singleton<Role>.Instance.m_FriendMsg[targetRid] = new List<ChatMsgInfo>();
        }
        return Singleton<Role>.Instance.m_FriendMsg[targetRid];
    }
    
    //获取视频下载地址
    public string GetDownLoadVideosUrl()
    {
        Data.ConfigDefine cnf = Common.m_Configs.GetConfig();
        return cnf.videosUrl;
    }
    
    //连接ip
    public string GetConnectIp(bool isLoginReal = false)
    {
        if (!isLoginReal)
        {
            string szIp = Common.m_Configs.GetConfig().aliyunDunDomain;
            if (string.IsNullOrEmpty(szIp) || SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode)
            {
                Data.netRoadInfo info = GetGameIpInfo();
                if (info != null)
                {
                    return info.ip;
                }
                else
                {
                    return "127.0.0.1";
                }
            }
            return szIp;
        }
        else
        {
            if (!string.IsNullOrEmpty(aliyunIp) && !SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode)
            {
                return aliyunIp;
            }
            Data.netRoadInfo info = GetGameIpInfo();
            if (info != null)
            {
                return info.ip;
            }
            else
            {
                return "127.0.0.1";
            }
        }


    }

    public int GetGamePort()
    {
        Data.netRoadInfo info = GetGameIpInfo();
        if (info != null)
        {
            return info.gamePort;
        }
        else
        {
            return 11000;
        }
    }
    
    //获取网络端口
    public int GetNetPort()
    {
        Data.netRoadInfo info = GetGameIpInfo();
        if (info != null)
        {
            return info.netPort;
        }
        else
        {
            return 80;
        }
    }

    //获取资源端口
    public int GetDownPort()
    {
        Data.netRoadInfo info = GetGameIpInfo();
        if (info != null)
        {
            return info.downPort;
        }
        else
        {
            return  20000;
        }
    }

    public int accountServerPort
    {
        get
        {
            return 9999;
        }
    }

    
    //根据线路ID获取RoadDefine表中定义的数据
    public Data.netRoadInfo GetGameIpInfo()
    {
        int roadID =LocalStore.GetIntValue(LocalName.NetRoadID);
        Data.NetRoadDefine info = Common.m_Configs.GetNetRoadByID(roadID);
        if (info != null && info.ipInfo != null)
        {
            return info.ipInfo;
        }
        else
        {
            return null;
        }
    }
    
    //开启UI账户密码登录界面
    public bool isNomalLogin()
    {
        return true;
    }
    
    public void OnLogin()
    {
        if (SingletonTemplate<NetDataManager>.Instance.isNomalLogin())
        {
            Debug.Log("OnLogin");
            if (SingletonMono<GameUIManager>.Instance.GetUI<NewLoginScreen>()==null)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<NewLoginScreen>(new UIAccountLoginInfoParameter(EAccountLoginMode.Login));
            }
        }
        else
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<NewAccountLoginInfoScreen>();
        }
    }
    //根据道具id获取自己背包中的所有这种道具
    public List<ItemInfo> GetBagItemsByItemId(long itemId,long rid)
    {
        Role role = MultiDataMgr<Role>.GetEx(rid);
        List<ItemInfo> itemInfos = new List<ItemInfo>();
        foreach (var item in role.itemInfos)
        {
            if (item.Value.itemId == itemId &&item.Value.itemStorge == (int)ItemStorge.BAG )
            {
                itemInfos.Add(item.Value);
            }
        }
        return itemInfos;
    }
    
    //根据宠物id获取自己背包（类型为背包）中的所有这种宠物(分解等功能使用)
    public List<PetInfo> GetBagPetsById(long petId,long rid)
    {
        Role role = MultiDataMgr<Role>.GetEx(rid);
        List<PetInfo> petInfos = new List<PetInfo>();
        foreach (var item in role.petInfos)
        {
            if (item.Value.petId == petId)
            {
                petInfos.Add(item.Value);
            }
        }
        return petInfos;
    }

    //根据imageId获取自己背包（类型为背包）中的所有这种宠物
    public List<PetInfo> GetBagPetsByImageId(long imageId)
    {
        List<PetInfo> petInfos = new List<PetInfo>();
        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            if (item.Value.imageId == imageId)
            {
                petInfos.Add(item.Value);
            }
        }
        return petInfos;
    }

    //根据宠物DNA获取自己背包（类型为背包）中的所有这种宠物
    public List<PetInfo> GetBagPetsByPetDna(int petDna,long rid)
    {
        Role role = MultiDataMgr<Role>.GetEx(rid);
        List<PetInfo> petInfos = new List<PetInfo>();
        var dnaDefine = Common.m_Configs.GetMonsterDNAByID(petDna);
        foreach (var petId in dnaDefine.petID)
        {
            foreach (var kvp in role.petInfos.Values)
            {
                if(kvp.petId == petId)
                {
                    petInfos.Add(kvp);
                }
            }
        }
        return petInfos;
    }
    
    //根据道具id获取index(左下使用道具，分解道具使用)
    public long GetItemIndex(long itemId)
    {
        foreach (var item in Singleton<Role>.Instance.itemInfos)
        {
            if (item.Value.itemId == itemId)
            {
                return item.Key;
            }
        }

        return -1;
    }

    //根据宠物信息获取id(出战使用)
    public long GetPetIndex(PetInfo petInfo)
    {
        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            if (item.Value == petInfo)
            {
                return item.Key;
            }
        }
        return -1;
    }

    //根据宠物状态获取出战宠物
    public PetInfo GetBattlePetByStatus(PetStatus status)
    {
        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            if (item.Value.status == (int)status)
            {
                return item.Value;
            }
        }
        return null;
    }

    //分解道具
    public long GetItemIndex(ItemInfo info)
    {
        foreach (var item in Singleton<Role>.Instance.itemInfos)
        {
            if (info == item.Value)
            {
                return item.Key;
            }
        }
        return -1;
    }
    
    //根据道具id获取道具表中定义的宝石加成
    public long GetItemTableAttr(long itemId,GemAddType addType)
    {
        Data.ItemDefine itemData = Common.m_Configs.GetItemByID(itemId);
        switch (addType)
        {
            case GemAddType.HP:
                return itemData.hpMax;
            case GemAddType.MP:
                return itemData.mpMax;
            case GemAddType.SP:
                return itemData.spMax;
            case GemAddType.ATTACK:
                return itemData.physicalAttackMax;
            case GemAddType.DEFENSE:
                return itemData.physicalDefenseMax;
            case GemAddType.AGILE:
                return itemData.agileMax;
            case GemAddType.DODGE:
                return itemData.physicalDodgeMax;
            case GemAddType.HIT:
                return itemData.physicalHitFix;
            case GemAddType.CRIT:
                return itemData.physicalCritMax;
            case GemAddType.BLOCK:
                return itemData.blockFix;
            case GemAddType.POSION:
                return itemData.poisonResistMax;
            case GemAddType.CHAOS:
                return itemData.chaosResistMax;
            case GemAddType.PARALYSIS:
                return itemData.paralysisResistMax;
            case GemAddType.SLEEP:
                return itemData.sleepResistMax;
            case GemAddType.STONE:
                return itemData.stoneResistMax;
            case GemAddType.DRUNK:
                return itemData.drunkResistMax;
            case GemAddType.DIZZINESS:
                return  itemData.dizzinessResistMax;
            case GemAddType.BARRIER:
                return itemData.barrierResistMax;
            case GemAddType.LUCK:
                return itemData.luckMax;
            case GemAddType.CHARM:
                return itemData.charmMax;
            case GemAddType.ATTACKCOUNT:
                return itemData.attackCountMax;
        }
        return 0;
    }

    public long GetItemAttr(long itemId,GemAddType addType)
    {
        long index = GetItemIndex(itemId);
        if (index >= 0)
        {
            return Singleton<ItemLogic>.Instance.GetGemAddAttr((int)index, addType) + GetItemTableAttr(itemId,addType);
        }
        return GetItemTableAttr(itemId,addType);
    }

    public enum EItemForm
    {
        Bag=0,//包裹
        PublicWarehouse=1,//公共仓库
        PrivateWarehouse=2,//个人仓库
    }
    public List<ItemInfo> GetItemInfo(long itemId,EItemForm itemForm=EItemForm.Bag)
    {
        List<ItemInfo> itemInfos =new List<ItemInfo>();
        if (itemForm == EItemForm.Bag)
        {
            foreach (var item in Singleton<Role>.Instance.itemInfos)
            {
                if (item.Value.itemId == itemId)
                {
                    itemInfos.Add(item.Value);
                }
            }

            return itemInfos;
        }
        else
        {
            return itemInfos;
        }
    }
    
    public ItemInfo GetItemInfo(long itemId,long index,EItemForm itemForm=EItemForm.Bag,long rid = 0)
    {
        var role = MultiDataMgr<Role>.GetEx(rid);
        if (itemForm == EItemForm.Bag)
        {
            foreach (var item in role.itemInfos)
            {
                if (item.Value.itemId == itemId &&item.Value.itemIndex==index)
                {
                    return item.Value;
                }
            }

            return null;
        }
        else
        {
            return null;
        }
    }

    public List<ItemInfo> GetItemInfosByType(int type)
    {
        List<ItemInfo> itemInfos = new List<ItemInfo>();
        foreach (var item in Singleton<Role>.Instance.itemInfos)
        {
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(item.Value.itemId);
            if(itemDefine !=null && itemDefine.type == type)
            {
                itemInfos.Add(item.Value);
            }
        }
        return itemInfos;
    }

    public List<ItemInfo> GetCouponInfos(int price)
    {
        var couponInfos = GetItemInfosByType(500);
        List<ItemInfo> itemInfos = new List<ItemInfo>();
        foreach (var iteminfo in couponInfos)
        {
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(iteminfo.itemId);
            if(itemDefine.arg.Count>=2 && Convert.ToInt32(itemDefine.arg[1]) <= price)
            {
                itemInfos.Add(iteminfo);
            }
        }
        return itemInfos;
    }

    public long GetRolePetHighestLevel()
    {
        var tempLevel = 0L;
        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            if (item.Value.level > tempLevel)
            {
                tempLevel = item.Value.level;
            }
        }
        return tempLevel;
    }

    /// <summary>
    /// 是否已拥有该皮肤
    /// </summary>
    /// <param name="selectId"></param>
    /// <returns></returns>
    public bool IsHasSkin(long selectId,long rid)
    {
        Role role = MultiDataMgr<Role>.GetEx(rid);
        List<RoleAttr.SkinInfo> skinInfos = role.roleAttr.skinList;
        for (int i = 0; i < skinInfos.Count; i++)
        {
            if (skinInfos[i].skinId == selectId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检测是否拥有指定宠物
    /// </summary>
    /// <param name="petId">宠物Id</param>
    /// <returns></returns>
    public bool IsHasPet(long petId,int score = 0)
    {
        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            if (item.Value.petId == petId && item.Value.score >= score)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检测是否拥有指定宠物
    /// </summary>
    /// <param name="imageId">宠物Id</param>
    /// <returns></returns>
    public bool IsHasPetByImageId(long imageId)
    {
        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            if (item.Value.imageId == imageId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检测是否拥有指定宠物
    /// </summary>
    /// <param name="petDna">DNAID</param>
    /// <returns></returns>
    public bool IsHasPetByPetDna(int petDna,int score = 0)
    {
        var dnaDefine = Common.m_Configs.GetMonsterDNAByID(petDna);
        foreach (var petId in dnaDefine.petID)
        {
            foreach (var item in Singleton<Role>.Instance.petInfos.Values)
            {
                if (item.petId == petId && item.score >= score)
                {
                    return true;
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// 检测是否拥有指定道具
    /// </summary>
    /// <param name="itemId">道具Id</param>
    /// <returns></returns>
    public bool IsHasItem(long itemId)
    {
        foreach (var item in Singleton<Role>.Instance.itemInfos)
        {
            if (item.Value.itemId == itemId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检测是否拥有指定道具
    /// </summary>
    /// <param name="itemId">道具Id</param>
    /// <returns></returns>
    public bool IsHasItem(long itemId,int itemLevel)
    {
        foreach (var item in Singleton<Role>.Instance.itemInfos)
        {
            if (item.Value.itemId == itemId && item.Value.itemUpLevel == itemLevel)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 通过petId获取背包中的PetInfo
    /// </summary>
    /// <param name="petId"></param>
    /// <returns></returns>
    public PetInfo GetBagPet(long petId)
    {
        foreach (var kvp in Singleton<Role>.Instance.petInfos)
        {
            if(kvp.Value.petId == petId)
            {
                return kvp.Value;
            }
        }
        return null;
    }

    public PetInfo GetBagPet(long petId,long index,long rid)
    {
        Role role = 
        MultiDataMgr<Role>.GetEx(rid);
        foreach (var kvp in role.petInfos)
        {
            if(kvp.Value.petId == petId&&kvp.Value.petIndex==index)
            {
                return kvp.Value;
            }
        }
        return null;
    }
    
    /// <summary>
    /// 是否已拥有该形象
    /// </summary>
    /// <param name="selectId"></param>
    /// <returns></returns>
    public bool IsHasArua(long selectId,long rid)
    {
        var role = MultiDataMgr<Role>.GetEx(rid);
        List<RoleAttr.aruaInfo> arualInfos = role.roleAttr.aruaIds;
        for (int i = 0; i < arualInfos.Count; i++)
        {
            if (arualInfos[i].aruaId == selectId)
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// 是否已拥有该特效
    /// </summary>
    /// <param name="selectId"></param>
    /// <returns></returns>
    public bool IsHasTrail(long selectId,long rid)
    {
        var role = MultiDataMgr<Role>.GetEx(rid);
        List<RoleAttr.trailInfo> trailIds = role.roleAttr.trailIds;
        for (int i = 0; i < trailIds.Count; i++)
        {
            if (trailIds[i].id == selectId)
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// 是否已拥有该特效
    /// </summary>
    /// <param name="selectId"></param>
    /// <returns></returns>
    public bool IsHasTile(long selectId,long rid)
    {
        var role = MultiDataMgr<Role>.GetEx(rid);
        List<RoleAttr.tileInfo> tileIds = role.roleAttr.tileIds;
        for (int i = 0; i < tileIds.Count; i++)
        {
            if (tileIds[i].tileId == selectId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检测货币是否足够
    /// </summary>
    /// <param name="type">货币类型 1灵力 2金币 3灵石 8代币</param>
    /// <param name="num">需要的货币数量</param>
    /// <returns></returns>
    public bool IsEnoughCurrency(int type,int num)
    {
        if (type == 3)//灵石
        {
            return Singleton<Role>.Instance.roleAttr.stone >= num;
        }
        else if (type == 2)//金币
        {
            return Singleton<Role>.Instance.roleAttr.gold >= num;
        }
        else if (type == 1)//灵力
        {
            return Singleton<Role>.Instance.roleAttr.denar >= num;
        }
        else if (type == 8)//代币
        {
            return Singleton<Role>.Instance.roleAttr.lockDenar >= num;
        }

        return true;
    }

    /// <summary>
    /// 判断当前技能是否可以释放
    /// </summary>
    /// <param name="skillId">技能Id</param>
    /// <param name="skillLev">技能等级</param>
    /// <param name="_rid">_rid</param>
    /// <param name="battleNo">战斗号</param>
    /// <param name="roleType">roleType</param>
    /// <returns></returns>
    public bool IsSkillCanLaunch(long skillId,long skillLev,long _rid = 0,long battleNo = 0 ,RoleType roleType = RoleType.NONE)
    {
        if (skillId == 9000)
        {
            return true;
        }
        if (skillId == 8000)
        {
            return true;
        }
        if (!SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(battleNo))
        {
            return false;
        }

        if (!SingletonTemplate<BattleScene>.Instance.m_roleInfos.ContainsKey(battleNo))
        {
            return false;
        }

        if(SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[battleNo].GetComponent<RoleBattleEvent>().CheckHasStatus(2003))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(80027), true);
            return false;
        }
        Data.SkillDefine skillData = Common.m_Configs.GetSkillByID(skillId);
        Data.SkillBattleDefine battleSkillData = Common.m_Configs.GetSkillBattleByID(skillId * 1000 + skillLev);

        if (battleSkillData ==null || skillData == null)
        {
            return false;
        }
        Role role = SingletonTemplate<BattleScene>.Instance.m_roleInfos[battleNo];
        //验证技能血量要求
        if (battleSkillData.costRule == 101 )
        {
            if (role.roleAttr.hp < battleSkillData.costNum.max)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70630), true);
                return false;
            }
        }
        //验证技能血量百分比要求
        else if (battleSkillData.costRule == 102)
        {
            if (role.roleAttr.hp < role.roleAttr.hpMax * (battleSkillData.costNum.max / 1000f))
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70630), true);
                return false;
            }
        }
        //验证技能灵力要求
        else if (battleSkillData.costRule == 201)
        {
            if (roleType == RoleType.ROLE)
            {
                if (role.roleAttr.mp < battleSkillData.costNum.max)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70631), true);
                    return false;
                }
            }
        }
        //验证技能气力百分比要求
        else if (battleSkillData.costRule == 202 )
        {
            if (roleType == RoleType.ROLE)
            {
                if (role.roleAttr.mp < role.roleAttr.mpMax * (battleSkillData.costNum.max / 1000f))
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70631), true);
                    return false;
                }
            }
        }

        if (battleSkillData.banType == 1)
        {
            if (SingletonTemplate<BattleScene>.Instance.battleType == (int)BattleType.WATCH_VIDEO_TYPE)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31554), true);
                return false;
            }
        }
        else if (battleSkillData.banType == 2)
        {
            if (SingletonTemplate<BattleScene>.Instance.battleType != (int)BattleType.WATCH_VIDEO_TYPE)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31555), true);
                return false;
            }
        }
        else if (battleSkillData.banType == 3)
        {
            return false;
        }
        else if(battleSkillData.useLimitTimes != null)
        {
            //获取技能次数限制
            long skillUseLimitCount = 0;
            //优先获取与当前地图Id配置的次数限制
            foreach (var boss in battleSkillData.useLimitTimes)
            {
                if (boss.para1 > 0 && SingletonTemplate<BattleScene>.Instance.m_battleMap == boss.para1)
                {
                    skillUseLimitCount = boss.para2;
                    break;
                }
            }
            //如果获取当前地图的可使用次数为0则获取配置中para1 为0的这个次数限制
            if (skillUseLimitCount <= 0)
            {
                foreach (var boss in battleSkillData.useLimitTimes)
                {
                    if (boss.para1 <= 0 && boss.para2 > 0)
                    {
                        skillUseLimitCount = boss.para2;
                        break;
                    }
                }
            }

            if (skillUseLimitCount > 0)
            {
                //当前时间点可使用次数减去 已使用次数
                List < SkillUseTimesInfoEx > roleskillUseCountInfos = SingletonTemplate<BattleScene>.Instance.m_roleInfos[battleNo].skillRoleUseTimesInfo;
                if(roleskillUseCountInfos != null)
                {
                    for (int i = 0; i < roleskillUseCountInfos.Count; i++)
                    {
                        if (roleskillUseCountInfos[i].skillBattleId == battleSkillData.ID)
                        {
                            skillUseLimitCount = skillUseLimitCount - roleskillUseCountInfos[i].times;
                            break;
                        }
                    }
                }

                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(40000000160), skillUseLimitCount), true);
                if (skillUseLimitCount<=0)
                {
                    return false;
                }
            }

        }

        //验证技能在远程武器时是否允许使用
        if (roleType == RoleType.ROLE)
        {
            if (SingletonTemplate<BattleScene>.Instance.m_roleInfos[battleNo].roleAttr.isRemoteWeapon && skillData.skillTypeEx == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33108), true);
                return false;
            }
            else if (!SingletonTemplate<BattleScene>.Instance.m_roleInfos[battleNo].roleAttr.isRemoteWeapon && skillData.skillTypeEx == 2)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33108), true);
                return false;
            }
        }
        return true;
    }

    //V_2_7_5   兑换活动（兑换宠物和道具）      0-货币不足  1-可以兑换  2-次数不足

    public int CheckCondition(long npcId,int index)
    {
        Data.NpcDefine npcDefine =  Common.m_Configs.GetNpcByID(npcId);
        if (npcDefine == null || index >= npcDefine.composeArg.Count)
        {
            return 0;
        }
        Data.ExchangeItemDefine exchangeItemDefine = Common.m_Configs.GetExchangeItemByID(npcDefine.composeArg[index]);
        if (exchangeItemDefine == null)
        {
            return 0;
        }

        List<Data.requireInfo> requireInfos = exchangeItemDefine.requireInfos;
        bool isvip = false;
        if (exchangeItemDefine.requireInfosVip.Count > 0)
        {
            for (int i = 0; i < exchangeItemDefine.requireInfosVip.Count; i++)
            {
                if (Singleton<Role>.Instance.roleAttr.vip.level == exchangeItemDefine.requireInfosVip[i].vip)
                {
                    bool isFind = false;
                    var vipLimitInfos = Singleton<Role>.Instance.roleAttr.exchangeVipLimit;
                    for (int j = 0; j < vipLimitInfos.Count; j++)
                    {
                        if (vipLimitInfos[j].HasId && 
                            vipLimitInfos[j].id == npcDefine.composeArg[index] && 
                            vipLimitInfos[j].count >= exchangeItemDefine.requireInfosVip[i].limitCount)
                        {
                            isFind = true;
                            break;
                        }
                    }
                    if (isFind)
                    {
                        break;
                    }
                    else
                    {
                        isvip = true;
                    }
                }
            }
        }

        if (isvip)
        {
            requireInfos = exchangeItemDefine.requireInfosVip;
            for (int i = 0; i < requireInfos.Count; i++)
            {
                if (requireInfos[i].vip == Singleton<Role>.Instance.roleAttr.vip.level)
                {
                    if (requireInfos[i].petImage > 0 && requireInfos[i].petId > 0)
                    {
                        return 0;
                    }
                    else if (requireInfos[i].petId > 0 && requireInfos[i].petImage <= 0)
                    {
                        if (!Singleton<PetLogic>.Instance.CheckPetCount(requireInfos[i].petId, requireInfos[i].petNum, requireInfos[i].petLevel, requireInfos[i].petTrans,requireInfos[i].petPoint,requireInfos[i].banTrans))
                        {
                            return 0;
                        }
                        //超出宠物上限
                        if(Singleton<PetLogic>.Instance.CheckSamePetNum(requireInfos[i].petId, requireInfos[i].petLevel, requireInfos[i].petTrans, requireInfos[i].petPoint, requireInfos[i].banTrans) > requireInfos[i].petNum)
                        {
                            return 2;
                        }
                        string content = string.Format(LanguageUtil.GetLanguageMsgByID(30017), Singleton<PetLogic>.Instance.GetPetNameById(requireInfos[i].petId, false), requireInfos[i].petNum);
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                    }
                    else if (requireInfos[i].petId <= 0 && requireInfos[i].petImage > 0)
                    {
                        if (Singleton<PetLogic>.Instance.GetPetCountByImageId(0, requireInfos[i].petImage, requireInfos[i].petLevel, requireInfos[i].petTrans, requireInfos[i].petPoint, requireInfos[i].banTrans) >= requireInfos[i].petNum)
                        {
                            //超出宠物上限
                            if (Singleton<PetLogic>.Instance.GetPetCountByImageId(0, requireInfos[i].petImage, requireInfos[i].petLevel, requireInfos[i].petTrans, requireInfos[i].petPoint, requireInfos[i].banTrans) > requireInfos[i].petNum)
                            {
                                return 2;
                            }
                            string content = string.Format(LanguageUtil.GetLanguageMsgByID(30017), Singleton<PetLogic>.Instance.GetMyPetNameByImage(requireInfos[i].petImage), requireInfos[i].petNum);
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else if (requireInfos[i].itemId > 0)
                    {
                        if (!Singleton<ItemLogic>.Instance.CheckItemNum(requireInfos[i].itemId, requireInfos[i].itemNum))
                        {
                            return 0;
                        }
                        string content = string.Format(LanguageUtil.GetLanguageMsgByID(30016), Singleton<ItemLogic>.Instance.GetItemName(requireInfos[i].itemId), requireInfos[i].itemNum);
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                    }
                    //new modify 金币 灵气 灵石 2024/5/29
                    else if (requireInfos[i].currencyType > 0)
                    {
                        if (!Singleton<RoleLogic>.Instance.CheckCurrencyEnough((RewardType)requireInfos[i].currencyType, requireInfos[i].currencyValue))
                        {
                            return 0;
                        }
                        if (requireInfos[i].currencyType == Data.currencyEnum.stone)//灵石
                        {
                            string content = string.Format(LanguageUtil.GetLanguageMsgByID(30018), requireInfos[i].currencyValue);
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                        }
                        else if (requireInfos[i].currencyType == Data.currencyEnum.gold)//金币
                        {
                            string content = string.Format(LanguageUtil.GetLanguageMsgByID(30019), requireInfos[i].currencyValue);
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                        }
                        else if (requireInfos[i].currencyType == Data.currencyEnum.denar)//灵力
                        {
                            string content = string.Format(LanguageUtil.GetLanguageMsgByID(30020), requireInfos[i].currencyValue);
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                        }
                        else if (requireInfos[i].currencyType == Data.currencyEnum.lockdenar)//绑定灵力
                        {
                            string content = string.Format(LanguageUtil.GetLanguageMsgByID(30021), requireInfos[i].currencyValue);
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                        }
                        else if (requireInfos[i].currencyType == Data.currencyEnum.lockstone)//手续费
                        {
                            string content = string.Format(LanguageUtil.GetLanguageMsgByID(30022), requireInfos[i].currencyValue);
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                        }
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < requireInfos.Count; i++)
            {
                if (exchangeItemDefine.requireInfos[i].petImage > 0 && exchangeItemDefine.requireInfos[i].petId > 0)
                {
                    return 0;
                }
                else if (exchangeItemDefine.requireInfos[i].petId > 0 && exchangeItemDefine.requireInfos[i].petImage<=0)
                {
                    if (!Singleton<PetLogic>.Instance.CheckPetCount(requireInfos[i].petId, requireInfos[i].petNum, requireInfos[i].petLevel, requireInfos[i].petTrans, requireInfos[i].petPoint, requireInfos[i].banTrans))
                    {
                        return 0;
                    }
                    //超出宠物上限
                    if (Singleton<PetLogic>.Instance.CheckSamePetNum(requireInfos[i].petId, requireInfos[i].petLevel, requireInfos[i].petTrans, requireInfos[i].petPoint, requireInfos[i].banTrans) > requireInfos[i].petNum)
                    {
                        return 2;
                    }
                    string content = string.Format(LanguageUtil.GetLanguageMsgByID(30017), Singleton<PetLogic>.Instance.GetPetNameById(requireInfos[i].petId, false), requireInfos[i].petNum);
                    ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                }
                else if (exchangeItemDefine.requireInfos[i].petId <= 0 && exchangeItemDefine.requireInfos[i].petImage > 0)
                {
                    if (Singleton<PetLogic>.Instance.GetPetCountByImageId(0, exchangeItemDefine.requireInfos[i].petImage, requireInfos[i].petLevel, requireInfos[i].petTrans, requireInfos[i].petPoint, requireInfos[i].banTrans) >= requireInfos[i].petNum)
                    {
                        //超出宠物上限
                        if (Singleton<PetLogic>.Instance.GetPetCountByImageId(0, exchangeItemDefine.requireInfos[i].petImage, requireInfos[i].petLevel, requireInfos[i].petTrans, requireInfos[i].petPoint, requireInfos[i].banTrans) > requireInfos[i].petNum)
                        {
                            return 2;
                        }
                        string content = string.Format(LanguageUtil.GetLanguageMsgByID(30017), Singleton<PetLogic>.Instance.GetMyPetNameByImage(exchangeItemDefine.requireInfos[i].petImage), requireInfos[i].petNum);
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (requireInfos[i].itemId > 0)
                {
                    if (!Singleton<ItemLogic>.Instance.CheckItemNum(requireInfos[i].itemId, requireInfos[i].itemNum))
                    {
                        return 0;
                    }
                    string content = string.Format(LanguageUtil.GetLanguageMsgByID(30016), Singleton<ItemLogic>.Instance.GetItemName(requireInfos[i].itemId), requireInfos[i].itemNum);
                    ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                }
                //new modify 金币 灵气 灵石 2024/5/29
                else if (requireInfos[i].currencyType > 0)
                {
                    if (!Singleton<RoleLogic>.Instance.CheckCurrencyEnough((RewardType)requireInfos[i].currencyType, requireInfos[i].currencyValue))
                    {
                        return 0;
                    }
                    if (requireInfos[i].currencyType == Data.currencyEnum.stone)//灵石
                    {
                        string content = string.Format(LanguageUtil.GetLanguageMsgByID(30018), requireInfos[i].currencyValue);
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                    }
                    else if (requireInfos[i].currencyType == Data.currencyEnum.gold)//金币
                    {
                        string content = string.Format(LanguageUtil.GetLanguageMsgByID(30019), requireInfos[i].currencyValue);
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                    }
                    else if (requireInfos[i].currencyType == Data.currencyEnum.denar)//灵力
                    {
                        string content = string.Format(LanguageUtil.GetLanguageMsgByID(30020), requireInfos[i].currencyValue);
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                    }
                    else if (requireInfos[i].currencyType == Data.currencyEnum.lockdenar)//绑定灵力
                    {
                        string content = string.Format(LanguageUtil.GetLanguageMsgByID(30021), requireInfos[i].currencyValue);
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                    }
                    else if (requireInfos[i].currencyType == Data.currencyEnum.lockstone)//手续费
                    {
                        string content = string.Format(LanguageUtil.GetLanguageMsgByID(30022), requireInfos[i].currencyValue);
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, content);
                    }
                }
            }
        }
        return 1;
    }
    /// <summary>
    /// 1.获取道具表中配置的道具属性
    /// </summary>
    /// <param name="itemDefine"></param>
    /// <returns></returns>
    public  List<ItemAttribute> GetItemAttributes(Data.ItemDefine itemDefine)
    {
        List<ItemAttribute> attributes=new List<ItemAttribute>();
        if (itemDefine.hpMax !=0|| itemDefine.hpMin != 0)//生命值
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.hpMax;
            attribute.min = itemDefine.hpMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000090) ;
            attribute.type = GemAddType.HP;
            attributes.Add(attribute);
        }
        if (itemDefine.mpMax != 0 || itemDefine.mpMin != 0)//灵力值
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.mpMax;
            attribute.min = itemDefine.mpMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000091) ;
            attribute.type = GemAddType.MP;
            attributes.Add(attribute);
        }
        if (itemDefine.attackCountMin != 0 || itemDefine.attackCountMax != 0)//命中次数
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.attackCountMax;
            attribute.min = itemDefine.attackCountMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000109) ;
            attribute.type = GemAddType.ATTACKCOUNT;
            attributes.Add(attribute);
        }
        if (itemDefine.physicalAttackMax !=0|| itemDefine.physicalAttackMin != 0)//物理攻击
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.physicalAttackMax;
            attribute.min = itemDefine.physicalAttackMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000092) ;
            attribute.type = GemAddType.ATTACK;
            attributes.Add(attribute);
        }
        if (itemDefine.physicalDefenseMax != 0|| itemDefine.physicalDefenseMin != 0)//物理防御
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.physicalDefenseMax;
            attribute.min = itemDefine.physicalDefenseMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000093) ;
            attribute.type = GemAddType.DEFENSE;
            attributes.Add(attribute);
        }
        if (itemDefine.agileMax != 0 || itemDefine.agileMin != 0)//敏捷
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.agileMax;
            attribute.min = itemDefine.agileMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000094) ;
            attribute.type = GemAddType.AGILE;
            attributes.Add(attribute);
        }
        if (itemDefine.spMax != 0|| itemDefine.spMin != 0)//体能
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.spMax;
            attribute.min = itemDefine.spMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000090) ;
            attribute.type = GemAddType.SP;
            attributes.Add(attribute);
        }
        if (itemDefine.luckMax != 0 || itemDefine.luckMin != 0)//幸运
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.luckMax;
            attribute.min = itemDefine.luckMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000107) ;
            attribute.type = GemAddType.LUCK;
            attributes.Add(attribute);
        }
        if (itemDefine.charmMax != 0 || itemDefine.charmMin != 0)//魅力
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.charmMax;
            attribute.min = itemDefine.charmMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000108) ;
            attribute.type = GemAddType.CHARM;
            attributes.Add(attribute);
        }
        if (itemDefine.physicalDodgeMax != 0 || itemDefine.physicalDodgeMin != 0)//物理回避
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max = itemDefine.physicalDodgeMax;
            attribute.min = itemDefine.physicalDodgeMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000095) ;
            attribute.type = GemAddType.DODGE;
            attributes.Add(attribute);
        }
        
        if (itemDefine.physicalCritMax != 0 || itemDefine.physicalCritMin != 0)//物理暴击
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.max =itemDefine.physicalCritMax;
            attribute.min = itemDefine.physicalCritMin;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000097) ;
            attribute.type = GemAddType.CRIT;
            attributes.Add(attribute);
        }

        if (!SingletonTemplate<DataManager>.Instance.isHideRoleKx())
        {
            if (itemDefine.poisonResistMax != 0 || itemDefine.poisonResistMin != 0)//毒性抵抗
            {
                ItemAttribute attribute=new ItemAttribute();
                attribute.max = itemDefine.poisonResistMax;
                attribute.min = itemDefine.poisonResistMin;
                attribute.name =LanguageUtil.GetLanguageMsgByID(10000099) ;
                attribute.type = GemAddType.POSION;
                attributes.Add(attribute);
            }
            if (itemDefine.paralysisResistMax != 0 || itemDefine.paralysisResistMin != 0)//麻醉抵抗
            {
                ItemAttribute attribute=new ItemAttribute();
                attribute.max = itemDefine.paralysisResistMax;
                attribute.min = itemDefine.paralysisResistMin;
                attribute.name =LanguageUtil.GetLanguageMsgByID(10000101) ;
                attribute.type = GemAddType.PARALYSIS;
                attributes.Add(attribute);
            }
            if (itemDefine.sleepResistMax != 0 || itemDefine.sleepResistMin != 0)//昏睡抵抗
            {
                ItemAttribute attribute=new ItemAttribute();
                attribute.max = itemDefine.sleepResistMax;
                attribute.min = itemDefine.sleepResistMin;
                attribute.name =LanguageUtil.GetLanguageMsgByID(10000102) ;
                attribute.type = GemAddType.SLEEP;
                attributes.Add(attribute);
            }
            if (itemDefine.stoneResistMax != 0 || itemDefine.stoneResistMin != 0)//石化抵抗
            {
                ItemAttribute attribute=new ItemAttribute();
                attribute.max = itemDefine.stoneResistMax;
                attribute.min = itemDefine.stoneResistMin;
                attribute.name =LanguageUtil.GetLanguageMsgByID(10000103) ;
                attribute.type = GemAddType.STONE;
                attributes.Add(attribute);
            }
            if (itemDefine.drunkResistMax != 0 || itemDefine.drunkResistMin != 0)//醉酒抵抗
            {
                ItemAttribute attribute=new ItemAttribute();
                attribute.max = itemDefine.drunkResistMax;
                attribute.min = itemDefine.drunkResistMin;
                attribute.name =LanguageUtil.GetLanguageMsgByID(10000104) ;
                attribute.type = GemAddType.DRUNK;
                attributes.Add(attribute);
            }
            if (itemDefine.chaosResistMax != 0 || itemDefine.chaosResistMin != 0)//混乱抵抗
            {
                ItemAttribute attribute=new ItemAttribute();
                attribute.max =itemDefine.chaosResistMax;
                attribute.min = itemDefine.chaosResistMin;
                attribute.name =LanguageUtil.GetLanguageMsgByID(10000100) ;
                attribute.type = GemAddType.CHAOS;
                attributes.Add(attribute);
            }
            if (itemDefine.dizzinessResistMax != 0 || itemDefine.dizzinessResistMin != 0)//眩晕抵抗
            {
                ItemAttribute attribute=new ItemAttribute();
                attribute.max = itemDefine.dizzinessResistMax;
                attribute.min = itemDefine.dizzinessResistMin;
                attribute.name =LanguageUtil.GetLanguageMsgByID(10000105) ;
                attribute.type = GemAddType.DIZZINESS;
                attributes.Add(attribute);
            }
            if (itemDefine.barrierResistMax != 0 || itemDefine.barrierResistMin != 0)//封印抵抗
            {
                ItemAttribute attribute=new ItemAttribute();
                attribute.max = itemDefine.barrierResistMax;
                attribute.min = itemDefine.barrierResistMin;
                attribute.name =LanguageUtil.GetLanguageMsgByID(10000106) ;
                attribute.type = GemAddType.BARRIER;
                attributes.Add(attribute);
            }
        }
        //隐藏口袋妖怪抗性后 开放部分物品类型的抗性显示
        else
        {
            foreach (var type in Common.m_Configs.GetConfig().KxSeeItemTypeList)
            {
                if (itemDefine.type == type)
                {
                    if (itemDefine.poisonResistMax != 0 || itemDefine.poisonResistMin != 0)//毒性抵抗
                    {
                        ItemAttribute attribute = new ItemAttribute();
                        attribute.max = itemDefine.poisonResistMax;
                        attribute.min = itemDefine.poisonResistMin;
                        attribute.name = LanguageUtil.GetLanguageMsgByID(10000099);
                        attribute.type = GemAddType.POSION;
                        attributes.Add(attribute);
                    }
                    if (itemDefine.paralysisResistMax != 0 || itemDefine.paralysisResistMin != 0)//麻醉抵抗
                    {
                        ItemAttribute attribute = new ItemAttribute();
                        attribute.max = itemDefine.paralysisResistMax;
                        attribute.min = itemDefine.paralysisResistMin;
                        attribute.name = LanguageUtil.GetLanguageMsgByID(10000101);
                        attribute.type = GemAddType.PARALYSIS;
                        attributes.Add(attribute);
                    }
                    if (itemDefine.sleepResistMax != 0 || itemDefine.sleepResistMin != 0)//昏睡抵抗
                    {
                        ItemAttribute attribute = new ItemAttribute();
                        attribute.max = itemDefine.sleepResistMax;
                        attribute.min = itemDefine.sleepResistMin;
                        attribute.name = LanguageUtil.GetLanguageMsgByID(10000102);
                        attribute.type = GemAddType.SLEEP;
                        attributes.Add(attribute);
                    }
                    if (itemDefine.stoneResistMax != 0 || itemDefine.stoneResistMin != 0)//石化抵抗
                    {
                        ItemAttribute attribute = new ItemAttribute();
                        attribute.max = itemDefine.stoneResistMax;
                        attribute.min = itemDefine.stoneResistMin;
                        attribute.name = LanguageUtil.GetLanguageMsgByID(10000103);
                        attribute.type = GemAddType.STONE;
                        attributes.Add(attribute);
                    }
                    if (itemDefine.drunkResistMax != 0 || itemDefine.drunkResistMin != 0)//醉酒抵抗
                    {
                        ItemAttribute attribute = new ItemAttribute();
                        attribute.max = itemDefine.drunkResistMax;
                        attribute.min = itemDefine.drunkResistMin;
                        attribute.name = LanguageUtil.GetLanguageMsgByID(10000104);
                        attribute.type = GemAddType.DRUNK;
                        attributes.Add(attribute);
                    }
                    if (itemDefine.chaosResistMax != 0 || itemDefine.chaosResistMin != 0)//混乱抵抗
                    {
                        ItemAttribute attribute = new ItemAttribute();
                        attribute.max = itemDefine.chaosResistMax;
                        attribute.min = itemDefine.chaosResistMin;
                        attribute.name = LanguageUtil.GetLanguageMsgByID(10000100);
                        attribute.type = GemAddType.CHAOS;
                        attributes.Add(attribute);
                    }
                    if (itemDefine.dizzinessResistMax != 0 || itemDefine.dizzinessResistMin != 0)//眩晕抵抗
                    {
                        ItemAttribute attribute = new ItemAttribute();
                        attribute.max = itemDefine.dizzinessResistMax;
                        attribute.min = itemDefine.dizzinessResistMin;
                        attribute.name = LanguageUtil.GetLanguageMsgByID(10000105);
                        attribute.type = GemAddType.DIZZINESS;
                        attributes.Add(attribute);
                    }
                    if (itemDefine.barrierResistMax != 0 || itemDefine.barrierResistMin != 0)//封印抵抗
                    {
                        ItemAttribute attribute = new ItemAttribute();
                        attribute.max = itemDefine.barrierResistMax;
                        attribute.min = itemDefine.barrierResistMin;
                        attribute.name = LanguageUtil.GetLanguageMsgByID(10000106);
                        attribute.type = GemAddType.BARRIER;
                        attributes.Add(attribute);
                    }
                    break;
                }
            }
        }
        return attributes;
    }

    /// <summary>
    /// 2.获取玩家数据结构中，装备以及宝石上的属性
    /// </summary>
    /// <param name="itemInfo"></param>
    /// <returns></returns>
    public List<ItemAttribute> GetItemAttributes(ItemInfo itemInfo,bool allInfo=false)
    {
        List<ItemAttribute> attributes=new List<ItemAttribute>();
        if (itemInfo.hpMaxFix != 0) //生命值
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.hpMaxFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000090) ;
            attribute.type = GemAddType.HP;
            attributes.Add(attribute);
        }
        if (itemInfo.mpMaxFix != 0) //灵力值
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.mpMaxFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000091) ;
            attribute.type = GemAddType.MP;
            attributes.Add(attribute);
        }

        if (itemInfo.attackCountFix != 0)//命中次数
        {
            ItemAttribute attribute=new ItemAttribute();
            Data.ItemDefine itemData = Common.m_Configs.GetItemByID(itemInfo.itemId);
            attribute.fix = itemInfo.attackCountFix;
            attribute.min = itemData.attackCountMin;
            attribute.max = itemData.attackCountMax;
            attribute.name = LanguageUtil.GetLanguageMsgByID(10000109);
            attribute.type = GemAddType.ATTACKCOUNT;
            attributes.Add(attribute);
        }

        if (itemInfo.physicalAttackFix != 0) //物理攻击
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.physicalAttackFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000092) ;
            attribute.type = GemAddType.ATTACK;
            attributes.Add(attribute);
        }
        if (itemInfo.physicalDefenseFix != 0) //物理防御
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.physicalDefenseFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000093) ;
            attribute.type = GemAddType.DEFENSE;
            attributes.Add(attribute);
        }
        if (itemInfo.agileFix != 0) //敏捷
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.agileFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000094) ;
            attribute.type = GemAddType.AGILE;
            attributes.Add(attribute);
        }

        if (itemInfo.spMaxFix != 0) //体能
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.spMaxFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(70535) ;
            attribute.type = GemAddType.SP;
            attributes.Add(attribute);
        }

        if (itemInfo.luckFix != 0) //幸运
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.luckFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000107) ;
            attribute.type = GemAddType.LUCK;
            attributes.Add(attribute);
        }
        if (itemInfo.charmFix != 0) //魅力
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.charmFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000108) ;
            attribute.type = GemAddType.CHARM;
            attributes.Add(attribute);
        }
        if (itemInfo.physicalDodgeFix != 0)  //物理回避
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.physicalDodgeFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000095) ;
            attribute.type = GemAddType.DODGE;
            attributes.Add(attribute);
        }
        if (itemInfo.physicalCritFix != 0)  //物理暴击
        {
            ItemAttribute attribute=new ItemAttribute();
            attribute.fix = itemInfo.physicalCritFix;
            attribute.name =LanguageUtil.GetLanguageMsgByID(10000097) ;
            attribute.type = GemAddType.CRIT;
            attributes.Add(attribute);
        }

        if (!SingletonTemplate<DataManager>.Instance.isHideRoleKx() ||allInfo)
        {
            if (itemInfo.poisonResistFix != 0) //毒性抵抗
            {
                ItemAttribute attribute = new ItemAttribute();
                attribute.fix = itemInfo.poisonResistFix;
                attribute.name = LanguageUtil.GetLanguageMsgByID(10000099);
                attribute.type = GemAddType.POSION;
                attributes.Add(attribute);
            }
            if (itemInfo.paralysisResistFix != 0) //麻醉抵抗
            {
                ItemAttribute attribute = new ItemAttribute();
                attribute.fix = itemInfo.paralysisResistFix;
                attribute.name = LanguageUtil.GetLanguageMsgByID(10000101);
                attribute.type = GemAddType.PARALYSIS;
                attributes.Add(attribute);
            }
            if (itemInfo.sleepResistFix != 0) //昏睡抵抗
            {
                ItemAttribute attribute = new ItemAttribute();
                attribute.fix = itemInfo.sleepResistFix;
                attribute.name = LanguageUtil.GetLanguageMsgByID(10000102);
                attribute.type = GemAddType.SLEEP;
                attributes.Add(attribute);
            }
            if (itemInfo.stoneResistFix != 0) //石化抵抗
            {
                ItemAttribute attribute = new ItemAttribute();
                attribute.fix = itemInfo.stoneResistFix;
                attribute.name = LanguageUtil.GetLanguageMsgByID(10000103);
                attribute.type = GemAddType.STONE;
                attributes.Add(attribute);
            }
            if (itemInfo.drunkResistFix != 0) //醉酒抵抗
            {
                ItemAttribute attribute = new ItemAttribute();
                attribute.fix = itemInfo.drunkResistFix;
                attribute.name = LanguageUtil.GetLanguageMsgByID(10000104);
                attribute.type = GemAddType.DRUNK;
                attributes.Add(attribute);
            }
            if (itemInfo.chaosResistFix != 0) //混乱抵抗
            {
                ItemAttribute attribute = new ItemAttribute();
                attribute.fix = itemInfo.chaosResistFix;
                attribute.name = LanguageUtil.GetLanguageMsgByID(10000100);
                attribute.type = GemAddType.CHAOS;
                attributes.Add(attribute);
            }
            if (itemInfo.barrierResistFix != 0) //封印抵抗
            {
                ItemAttribute attribute = new ItemAttribute();
                attribute.fix = itemInfo.barrierResistFix;
                attribute.name = LanguageUtil.GetLanguageMsgByID(10000106);
                attribute.type = GemAddType.BARRIER;
                attributes.Add(attribute);
            }
            if (itemInfo.dizzinessResistFix != 0) //眩晕抵抗
            {
                ItemAttribute attribute = new ItemAttribute();
                attribute.fix = itemInfo.dizzinessResistFix;
                attribute.name = LanguageUtil.GetLanguageMsgByID(10000105);
                attribute.type = GemAddType.DIZZINESS;
                attributes.Add(attribute);
            }
        }
        //隐藏口袋妖怪抗性后 开放部分物品类型的抗性显示
        else
        {
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
            
            if(itemDefine != null)
            {
                foreach (var type in Common.m_Configs.GetConfig().KxSeeItemTypeList)
                {
                    if (itemDefine.type == type)
                    {
                        if (itemInfo.poisonResistFix != 0) //毒性抵抗
                        {
                            ItemAttribute attribute = new ItemAttribute();
                            attribute.fix = itemInfo.poisonResistFix;
                            attribute.name = LanguageUtil.GetLanguageMsgByID(10000099);
                            attribute.type = GemAddType.POSION;
                            attributes.Add(attribute);
                        }
                        if (itemInfo.paralysisResistFix != 0) //麻醉抵抗
                        {
                            ItemAttribute attribute = new ItemAttribute();
                            attribute.fix = itemInfo.paralysisResistFix;
                            attribute.name = LanguageUtil.GetLanguageMsgByID(10000101);
                            attribute.type = GemAddType.PARALYSIS;
                            attributes.Add(attribute);
                        }
                        if (itemInfo.sleepResistFix != 0) //昏睡抵抗
                        {
                            ItemAttribute attribute = new ItemAttribute();
                            attribute.fix = itemInfo.sleepResistFix;
                            attribute.name = LanguageUtil.GetLanguageMsgByID(10000102);
                            attribute.type = GemAddType.SLEEP;
                            attributes.Add(attribute);
                        }
                        if (itemInfo.stoneResistFix != 0) //石化抵抗
                        {
                            ItemAttribute attribute = new ItemAttribute();
                            attribute.fix = itemInfo.stoneResistFix;
                            attribute.name = LanguageUtil.GetLanguageMsgByID(10000103);
                            attribute.type = GemAddType.STONE;
                            attributes.Add(attribute);
                        }
                        if (itemInfo.drunkResistFix != 0) //醉酒抵抗
                        {
                            ItemAttribute attribute = new ItemAttribute();
                            attribute.fix = itemInfo.drunkResistFix;
                            attribute.name = LanguageUtil.GetLanguageMsgByID(10000104);
                            attribute.type = GemAddType.DRUNK;
                            attributes.Add(attribute);
                        }
                        if (itemInfo.chaosResistFix != 0) //混乱抵抗
                        {
                            ItemAttribute attribute = new ItemAttribute();
                            attribute.fix = itemInfo.chaosResistFix;
                            attribute.name = LanguageUtil.GetLanguageMsgByID(10000100);
                            attribute.type = GemAddType.CHAOS;
                            attributes.Add(attribute);
                        }
                        if (itemInfo.barrierResistFix != 0) //封印抵抗
                        {
                            ItemAttribute attribute = new ItemAttribute();
                            attribute.fix = itemInfo.barrierResistFix;
                            attribute.name = LanguageUtil.GetLanguageMsgByID(10000106);
                            attribute.type = GemAddType.BARRIER;
                            attributes.Add(attribute);
                        }
                        if (itemInfo.dizzinessResistFix != 0) //眩晕抵抗
                        {
                            ItemAttribute attribute = new ItemAttribute();
                            attribute.fix = itemInfo.dizzinessResistFix;
                            attribute.name = LanguageUtil.GetLanguageMsgByID(10000105);
                            attribute.type = GemAddType.DIZZINESS;
                            attributes.Add(attribute);
                        }
                        break;
                    }
                }
            }
        }
        return attributes;
    }

    /// <summary>
    /// 判断人物是否满级
    /// </summary>
    /// <param name="rid"></param>
    /// <returns></returns>
    public bool IsMaxLev(long rid)
    {
        var role = MultiDataMgr<Role>.GetEx(rid);
        return role.roleAttr.trans >= 5 && role.roleAttr.level >= 140;
    }

    /// <summary>
    /// 获取到玩家的体能
    /// </summary>
    /// <param name="roleAttr"></param>
    /// <returns></returns>
    public long GetRoleActiveTime(RoleAttr roleAttr)
    {
        if (roleAttr == null)
        {
            return 0;
        }
        if (!roleAttr.HasActive)
        {
            return 0;
        }
        if (!roleAttr.active.HasTimes)
        {
            return 0;
        }
        return roleAttr.active.times;
    }

    public IEnumerator pingNet(string ip, Action<object> s_callback)
    {
        Ping _ping = new Ping(ip);
        int addTime = 0;
        int requestCount = 20;
        for (; !_ping.isDone;)
        {
            yield return WaitForSecondsCache.GetWaitForSeconds(0.1f);
            if (addTime > requestCount)
            {
                addTime = 0;
                s_callback?.Invoke(100);
                _ping.DestroyPing();
                yield break;
            }
            else
            {
                addTime++;
            }
        }

        if (_ping.isDone)
        {
            if (s_callback != null)
            {
                var time = _ping.time;
                if (time > 999)
                {
                    time = 999;
                }
                s_callback(time);
            }
            _ping.DestroyPing();
            yield return null;
        }
    }

    public IEnumerator httpGet(string getName, Dictionary<string, string> str, Action<string> action, Action<bool> errorcb)//本服后台访问
    {
        string url = string.Format("http://{0}:{1}/{2}", GetConnectIp(), GetNetPort(), getName);
        StringBuilder sb = new StringBuilder();
        sb.Append(url);
        sb.Append("?");
        foreach (var item in str)
        {
            sb.Append(item.Key);
            sb.Append("=");
            sb.Append(item.Value);
            sb.Append("&");
        }
        var req = UnityWebRequest.Get(sb.ToString());//源请求
        if (req != null)
        {
            DownloadHandlerBuffer handler = new DownloadHandlerBuffer();
            req.downloadHandler = handler;
            req.timeout = 3;
            yield return req.SendWebRequest();
#if UNITY_2020_3
            if (!req.isNetworkError)
#else
            if (req.result == UnityWebRequest.Result.Success)
#endif
            {
                string text = req.downloadHandler.text;
                if (action != null)
                {
                    action.Invoke(text);
                }

                req.Dispose();

                yield break;
            }
            else
            {
                UnityEngine.Debug.Log("http get error");
                errorcb(true);
                req.Dispose();
            }
        }
    }
    public IEnumerator getPcIpv4()
    {
        string url = "http://ip-api.com/json/";
        var req = UnityWebRequest.Get(url);
        if (req != null)
        {
            DownloadHandlerBuffer handler = new DownloadHandlerBuffer();
            req.downloadHandler = handler;
            req.timeout = 2;
            yield return req.SendWebRequest();
#if UNITY_2020_3
            if (!req.isNetworkError)
#else
            if (req.result == UnityWebRequest.Result.Success)
#endif
            {
                string text = req.downloadHandler.text;
                IPV4Info iPV4Info = LitJson.JsonMapper.ToObject<IPV4Info>(text);
                if (iPV4Info != null)
                {
                    Role.pcIp = iPV4Info.query;
                    UnityEngine.Debug.LogError("pcIp:" + Role.pcIp);
                }
                req.Dispose();
                yield break;
            }
            else
            {
                Role.pcIp = null;
                req.Dispose();
            }
        }
    }
    public IEnumerator loginAccounthttpGet(string getName, Dictionary<string, string> str, Action<string, Action<bool, System_LoginAcccount.response>> action,Action<bool, System_LoginAcccount.response> callBack, Action<bool> errorcb)//本服后台访问  弃用  标记
    {
        string url = "http://ip-api.com/json/";
        var req = UnityWebRequest.Get(url);
        if (req != null)
        {
            DownloadHandlerBuffer handler = new DownloadHandlerBuffer();
            req.downloadHandler = handler;
            req.timeout = 2;
            yield return req.SendWebRequest();
#if UNITY_2020_3
            if (!req.isNetworkError)
#else
            if (req.result == UnityWebRequest.Result.Success)
#endif
            {
                string text = req.downloadHandler.text;
                IPV4Info iPV4Info = LitJson.JsonMapper.ToObject<IPV4Info>(text);
                if (iPV4Info != null)
                {
                    Role.pcIp = iPV4Info.query;
                    UnityEngine.Debug.LogError("pcIp:" + Role.pcIp);
                }
                req.Dispose();
            }
            else
            {
                req.Dispose();
                errorcb(true);
                yield break;
            }
        }
        if(Role.pcIp != null && Role.pcIp != "")
        {
            str.Add("pcIp", Role.pcIp);
        }
        url = string.Format("http://{0}:{1}/{2}", GetConnectIp(false), GetNetPort(), getName);
        UnityEngine.Debug.Log("loginAccounthttpGet:" + url);
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(url);
        sb.Append("?");
        foreach (var item in str)
        {
            sb.Append(item.Key);
            sb.Append("=");
            sb.Append(item.Value);
            sb.Append("&");
        }
        req = UnityWebRequest.Get(sb.ToString());
        if (req != null)
        {
            DownloadHandlerBuffer handler = new DownloadHandlerBuffer();
            req.downloadHandler = handler;
            req.timeout = 3;
            yield return req.SendWebRequest();
#if UNITY_2020_3
            if (!req.isNetworkError)
#else
            if (req.result == UnityWebRequest.Result.Success)
#endif
            {
                string text = req.downloadHandler.text;
                if (action != null)
                {
                    action.Invoke(text,callBack);
                }

                req.Dispose();

                yield break;
            }
            else
            {
                UnityEngine.Debug.Log("http get error:" + url);
                errorcb(true);
                req.Dispose();
            }
        }
    }
    public IEnumerator regAccounthttpGet(string getName, Dictionary<string, string> str, Action<string, Action<bool, System_RegAccount.response>> action, Action<bool, System_RegAccount.response> callBack, Action<bool> errorcb)//本服后台访问
    {
        string url = string.Format("http://{0}:{1}/{2}", GetConnectIp(false), GetNetPort(), getName);
        UnityEngine.Debug.Log(url);
        StringBuilder sb = new StringBuilder();
        sb.Append(url);
        sb.Append("?");
        foreach (var item in str)
        {
            sb.Append(item.Key);
            sb.Append("=");
            sb.Append(item.Value);
            sb.Append("&");
        }
        var req = UnityWebRequest.Get(sb.ToString());//源请求
        if (req != null)
        {
            DownloadHandlerBuffer handler = new DownloadHandlerBuffer();
            req.downloadHandler = handler;
            req.timeout = 3;
            yield return req.SendWebRequest();
#if UNITY_2020_3
            if (!req.isNetworkError)
#else
            if (req.result == UnityWebRequest.Result.Success)
#endif
            {
                string text = req.downloadHandler.text;
                if (action != null)
                {
                    action.Invoke(text,callBack);
                }

                req.Dispose();

                yield break;
            }
            else
            {
                UnityEngine.Debug.Log("http get error");
                errorcb(true);
                req.Dispose();
            }
        }
    }

    public IEnumerator changeAccounthttpGet(string getName, Dictionary<string, string> str, Action<string, Action<bool, System_ChangePassword.response>> action, Action<bool, System_ChangePassword.response> callBack, Action<bool> errorcb)//本服后台访问
    {
        string url = string.Format("http://{0}:{1}/{2}", GetConnectIp(false), GetNetPort(), getName);
        StringBuilder sb = new StringBuilder();
        sb.Append(url);
        sb.Append("?");
        foreach (var item in str)
        {
            sb.Append(item.Key);
            sb.Append("=");
            sb.Append(item.Value);
            sb.Append("&");
        }
        var req = UnityWebRequest.Get(sb.ToString());//源请求
        if (req != null)
        {
            DownloadHandlerBuffer handler = new DownloadHandlerBuffer();
            req.downloadHandler = handler;
            req.timeout = 3;
            yield return req.SendWebRequest();
#if UNITY_2020_3
            if (!req.isNetworkError)
#else
            if (req.result == UnityWebRequest.Result.Success)
#endif
            {
                string text = req.downloadHandler.text;
                if (action != null)
                {
                    action.Invoke(text, callBack);
                }

                req.Dispose();

                yield break;
            }
            else
            {
                UnityEngine.Debug.Log("http get error");
                errorcb(true);
                req.Dispose();
            }
        }
    }

    /// <summary>
    /// 使用 Best HTTP 模块下载文件
    /// </summary>
    /// <param name="url">资源地址</param>
    /// <param name="name">保存文件名</param>
    /// <param name="progressCb">进度回调</param>
    /// <param name="successCb">成功回调 (true表示成功, false表示失败)</param>
    /// <returns></returns>
    public IEnumerator httpBestDownload(string url, string name, BestHTTP.OnProgressDelegate progressCb, Action<bool> successCb)
    {
        string mTmpPath = Common.GetAssetBundleUpdatePath(name);
        
        Debug.Log("[httpBestDownload] Start download: " + url);

        BestHTTP.HTTPRequest request;
        try
        {
            request = new BestHTTP.HTTPRequest(new Uri(url), BestHTTP.HTTPMethods.Get);
        }
        catch (Exception ex)
        {
            Debug.LogError("[httpBestDownload] Create request failed: " + ex.Message);
            successCb?.Invoke(false);
            yield break;
        }
        
        // 设置超时时间和连接设置
        request.Timeout = TimeSpan.FromSeconds(60); // 整体超时时间设为60秒
        request.ConnectTimeout = TimeSpan.FromSeconds(30); // 连接超时30秒
        request.IsKeepAlive = false;
        request.DisableCache = true;
        
        if (progressCb != null)
        {
            request.OnDownloadProgress = progressCb;
        }

        try
        {
            request.Send();
        }
        catch (Exception ex)
        {
            Debug.LogError("[httpBestDownload] Send request failed: " + ex.Message);
            successCb?.Invoke(false);
            yield break;
        }

        // 等待请求完成
        while (request.State < BestHTTP.HTTPRequestStates.Finished)
        {
            yield return WaitForSecondsCache.GetWaitForSeconds(0.1f);
        }

        Debug.Log($"[httpBestDownload] Request State: {request.State}");

        // 处理结果
        switch (request.State)
        {
            case BestHTTP.HTTPRequestStates.Finished:
                if (request.Response != null && request.Response.IsSuccess)
                {
                    try 
                    {
                        // 确保目标目录存在
                        string directory = System.IO.Path.GetDirectoryName(mTmpPath);
                        if (!string.IsNullOrEmpty(directory) && !System.IO.Directory.Exists(directory))
                        {
                            System.IO.Directory.CreateDirectory(directory);
                        }

                        byte[] data = request.Response.Data;
                        if (data == null || data.Length == 0)
                        {
                            Debug.LogError("[httpBestDownload] Response data is null or empty");
                            successCb?.Invoke(false);
                            yield break;
                        }

                        // 写文件
                        System.IO.File.WriteAllBytes(mTmpPath, data);
                        Debug.Log($"[httpBestDownload] Download success, file size: {data.Length}, path: {mTmpPath}");
                        
                        // 释放缓存
                        try 
                        {
                             BestHTTP.PlatformSupport.Memory.BufferPool.Release(request.Response.Data);
                        }
                        catch (Exception ex)
                        {
                             Debug.LogWarning("[httpBestDownload] Release buffer failed: " + ex.Message);
                        }

                        successCb?.Invoke(true);
                    }
                    catch(Exception ex)
                    {
                        Debug.LogError("[httpBestDownload] Write file failed: " + ex.Message);
                        successCb?.Invoke(false);
                    }
                }
                else
                {
                    string errorMsg = request.Response != null 
                        ? $"StatusCode: {request.Response.StatusCode}, Message: {request.Response.Message}" 
                        : "Response is null";
                    Debug.LogError("[httpBestDownload] Server error: " + errorMsg);
                    successCb?.Invoke(false);
                }
                break;
            case BestHTTP.HTTPRequestStates.Error:
                Debug.LogError("[httpBestDownload] Request Error: " + (request.Exception != null ? request.Exception.Message : "No Exception"));
                successCb?.Invoke(false);
                break;
            case BestHTTP.HTTPRequestStates.Aborted:
                Debug.LogWarning("[httpBestDownload] Request Aborted");
                successCb?.Invoke(false);
                break;
            case BestHTTP.HTTPRequestStates.ConnectionTimedOut:
                Debug.LogError("[httpBestDownload] Connection Timed Out");
                successCb?.Invoke(false);
                break;
            case BestHTTP.HTTPRequestStates.TimedOut:
                Debug.LogError("[httpBestDownload] Request Timed Out");
                successCb?.Invoke(false);
                break;
            default:
                Debug.LogError($"[httpBestDownload] Unknown state: {request.State}");
                successCb?.Invoke(false);
                break;
        }
    }

    private void OnUp(BestHTTP.HTTPRequest request, long up, long length)
    {
        // 上传进度
        float progress = (float)up / (float)length;
    }
}
