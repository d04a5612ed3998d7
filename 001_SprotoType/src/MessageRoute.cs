/*
 * Dispatches MessageRouteArg objects to callbacks registered per Type. Reg, UnReg and Route share
 * static dictionaries: regDic holds the live callbacks, and m_RoutingType marks types whose
 * callbacks are currently running. Because regDic[type] is enumerated during Route, registrations
 * and removals made from inside a callback for that same type are queued in m_RoutingAddCb and
 * m_RoutingDeleteCb. These queued changes are applied once the outermost Route for the type
 * returns.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public delegate void MessageRouteCallback(MessageRouteArg args);

/// <summary>
/// One bag of fields shared by all message handlers. Each handler sets only the fields it uses, so
/// the rest keep their default values; for example, EmailLogic sets newEmail, emailIndex and
/// emailIndexs.
/// </summary>
public class MessageRouteArg
{
    public long responseRid;

    public bool isMainRole;
    public long rid;
    public long sendRid;

    #region Battle
    public bool battleInit;
    public bool battleEnd;
    public List<long> battleNewPos;
    #endregion
    
    #region Role
    public List<long> updateMode;
    public List<long> addItems;
    public List<long> deleteItems;
    public List<long> updateDepotItems;
    public long petIndex;

    // 组队目标
    public long teamTargetId;
    #endregion

    #region Chat
    public ChatMsgInfo chatMsgInfo;
    public long sliceChatId;
    #endregion

    #region Emial
    public bool newEmail;
    public long emailIndex;
    public List<long> emailIndexs;
    #endregion

    #region ShopBooth
    public ShopBoothOperate operate;
    public ShopBoothFouceType fouceType;
    public ShopBoothRecordType recordType;
    #endregion

    #region RankList

    public Dictionary<long, SprotoType.RankInfo> rankInfo;

    public Int64 rankType;

    #endregion

    public long ActivityFuBenType;
    public long ActivityFuBenRoleNum;
    public bool ActivityOpenFlg;
    public List<SprotoType.Activity_RandFb.response.Team> ActivityTeamInfoList;

    public string activityExtra;

    #region ActRankList

    public Dictionary<long, SprotoType.ActvityRankInfo> actvityRankInfo;

    #endregion

    #region 排行榜画稿

    public List<long> rankPetImageList;

    public List<long> rankPetIdList;

    public bool rankPetSubSub;

    #endregion

    public bool itemBookSuccess;
    public long itemBookItemId;

    #region 幻兽冰

    public List<SprotoType.RoleSwitchInfo> RoleSwitchInfo;

    #endregion

   #region 饲料盒子获得的东西
    public long luckDrawItemId;
    public int luckDrawItemNum;
    public int luckDrawId;
    public SprotoType.ItemInfo itemInfo;
    #endregion

   #region 宠物
    public SprotoType.PetInfo petInfo;
    public SprotoType.RoleAttr roleInfo;
    public long goodsIndex;
   #endregion

    public bool result;
    public String name;
    public String taskBeginVideo;
    public String taskEndVideo;
    public List<long> partnerIds;
    public long itemIndex;
    public long gemItemId;
    public bool isInslay;

    /// <summary>
    /// Filled by DungeoLogic.OnRequestRewardResponse with the server response unchanged.
    /// </summary>
    public SprotoType.Dungeo_RequestReward.response dungeoReward;

    public List<SprotoType.Guild_GetFamilyBattleList.response.FamilyBattleList> familyBattleLists;
    public List<SprotoType.Guild_GetFamilyBattleInfo.response.FamilyBattleInfo> familyBattleInfos;

    public long loginType;
    public string nickName;
    public string openId;
    public string gameNode;

    public long errorNo;

    public List<SprotoType.Guild_ManorFightDetail.request.ManorFightDetail> manorFightDetails;

    public bool noShowChat;

    public SprotoType.RoleTransDetail leftTransInfo;
    public SprotoType.RoleTransDetail rightTransInfo;

	public SprotoType.CommonNotifyArg notifyArg;

    public long notifyType;
	public long notifyOperate;

    public List<SprotoType.RoleAttr> teamInfos;

    public long reHeatingTimes;
    public long petCodeSys;
    public int questionResult;
    public int questionNo;
    public bool questionRight;
    public List<SprotoType.EmailInfo> newEmailList;
    public int newEmailPage, newEmailAllPage;

    public int videosMaxPage;

    public List<SprotoType.Activity_VideosMgr.response.videosInfo> videosInfo;

    public int hideMode;

    public List<SprotoType.Other_Bank.response.bankData> bankDatas;

    public int maxPage,page;
    public List<SprotoType.petBoxInfo> petBoxInfo;
	public List<SprotoType.mmBoxInfo> mmBoxInfo;
	public bool petBoxInfoIsMM;

    public bool isUploadOk;
    public List<SprotoType.newshopGoodList> newshopGoodList;
    public List<SprotoType.newshopTypeListInfo> newshopGoodInfoList;
    public List<Int64> newShopTypeList;
    public int newShopType;
    public int currency;

    public int price;
    public bool buyOk;

    public List<SprotoType.newshopRecordInfo> newshopRecordInfoList;

    public List<SprotoType.FamilyBattleType> FamilyBattleType;

    public bool getPetFlg;
    public bool getRewardFlg;
    public bool sendPetFlg;
    public long action;
    public bool canSendRole;
    public bool canSendPet;
}

public class MessageRoute
{
    /// <summary>
    /// Types with a Route call in progress; only a key's presence matters, since the stored value
    /// is always true.
    /// </summary>
    private static Dictionary<Type, bool> m_RoutingType = new Dictionary<Type, bool>();
    private static Dictionary<Type, List<MessageRouteCallback>> m_RoutingDeleteCb = new Dictionary<Type, List<MessageRouteCallback>>();
    private static Dictionary<Type, List<MessageRouteCallback>> m_RoutingAddCb = new Dictionary<Type, List<MessageRouteCallback>>();
    /// <summary>
    /// Callbacks are stored as dictionary keys used as a set, so registering the same delegate
    /// twice keeps one entry. Invocation follows dictionary enumeration order.
    /// </summary>
    private static Dictionary<Type, Dictionary<MessageRouteCallback, bool>> regDic = new Dictionary<Type, Dictionary<MessageRouteCallback, bool>>();

    /// <summary>
    /// Outside routing the callback is added at once. During routing of this type it is queued
    /// instead, since adding to the dictionary being enumerated would make the foreach throw.
    /// </summary>
    public static void Reg(Type type, MessageRouteCallback cb)
    {
        if (!m_RoutingType.ContainsKey(type))
        {
            if (!regDic.ContainsKey(type))
            {
                regDic.Add(type, new Dictionary<MessageRouteCallback, bool>());
            }
            regDic[type][cb] = true;
        }
        else
        {
            if (!m_RoutingAddCb.ContainsKey(type))
            {
                m_RoutingAddCb[type] = new List<MessageRouteCallback>();
            }
            m_RoutingAddCb[type].Add(cb);
        }
    }

    /// <summary>
    /// Unknown types or callbacks are ignored; during routing, the removal is deferred for the same
    /// reason that Reg defers additions.
    /// </summary>
    public static void UnReg(Type type, MessageRouteCallback cb)
    {
        if (!regDic.ContainsKey(type))
        {
            return;
        }
        if (!regDic[type].ContainsKey(cb))
        {
            return;
        }

        if (!m_RoutingType.ContainsKey(type))
        {
            regDic[type].Remove(cb);
        }
        else
        {
            if (!m_RoutingDeleteCb.ContainsKey(type))
            {
                m_RoutingDeleteCb[type] = new List<MessageRouteCallback>();
            }
            m_RoutingDeleteCb[type].Add(cb);
        }
    }

    /// <summary>
    /// Drops every registration and queued change for all types; m_RoutingType is not cleared.
    /// </summary>
    public static void Clean()
    {
        regDic.Clear();
        m_RoutingAddCb.Clear();
        m_RoutingDeleteCb.Clear();
    }

    /// <summary>
    /// Logs how many callbacks each registered type has.
    /// </summary>
    public static void ToString1()
    {
        foreach (var kv in regDic)
        {
            Debug.Log(string.Format("{0} count : {1}", kv, kv.Value.Count));
        }
    }

    public static void Route(Type type, MessageRouteArg arg)
    {
        if (!regDic.ContainsKey(type))
        {
            return;
        }
        // A callback may route the same type again. Only the outermost call clears the flag and
        // applies queued changes, while nested calls just run the callbacks.
        bool outermost = !m_RoutingType.ContainsKey(type);
        m_RoutingType[type] = true;
        // Callbacks run synchronously within this call, each receiving the same arg object, so a
        // change one of them makes to it is visible to the next.
        foreach (var kv in regDic[type])
        {
            kv.Key(arg);
        }
        if (!outermost)
        {
            return;
        }
        m_RoutingType.Remove(type);

        // Deletions are applied before additions, so a callback that is removed and then re-added
        // while routing ends up registered.
        if (m_RoutingDeleteCb.ContainsKey(type))
        {
            for (int i = 0; i < m_RoutingDeleteCb[type].Count; i++)
            {
                regDic[type].Remove(m_RoutingDeleteCb[type][i]);
            }
            m_RoutingDeleteCb.Remove(type);
        }

        if (m_RoutingAddCb.ContainsKey(type))
        {
            for (int i = 0; i < m_RoutingAddCb[type].Count; i++)
            {
                if (!regDic.ContainsKey(type))
                {
                    regDic.Add(type, new Dictionary<MessageRouteCallback, bool>());
                }
                regDic[type][m_RoutingAddCb[type][i]] = true;
            }
            m_RoutingAddCb.Remove(type);
        }
    }
}
