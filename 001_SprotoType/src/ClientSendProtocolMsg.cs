/*
 * Builds client-to-server sproto request messages and sends them over the game socket, one static
 * method per server request. Each Send method creates the generated request object, copies its
 * arguments or shared client state (Role statics, GameFrame, the Role and GuildInfo singletons)
 * into fields, and hands it to SendProtocolMsg<T> with the matching Protocol marker type as T.
 * SendProtocolMsg chooses a SocketDriver by rid when none is given, serializes with the session
 * flag, and sends the bytes as SPROTOMSG. When session is true it then registers T's simple type
 * name with NetHepler. A few methods go through Common.SendProtocolMsg instead, and some check
 * local team or payment state first and return without sending.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SprotoType;
using Sproto;

/// <summary>
/// Has no fields of its own. Every member is static and reads shared client state at the moment of
/// the call, so a value such as the current role's rid or the app version is taken fresh on each
/// send and never cached here.
/// </summary>
public class ClientSendProtocolMsg
{
    /// <summary>
    /// Central send path for every request built in this class. T is never instantiated. It serves
    /// only as the type argument for the serializer and as the source of the name registered when
    /// session is true. Example: SendProtocolMsg&lt;Protocol.Item_ItemLock&gt;(req, true)
    /// serializes req against Item_ItemLock and then registers "Item_ItemLock". The send flag is
    /// passed through untouched. Only the server-list, login-auth and delete-role requests in this
    /// class set it to true.
    /// </summary>
    public static void SendProtocolMsg<T>(SprotoTypeBase req, bool session = false, SocketDriver socketDriver = null,
        bool send = false, long rid = 0)
    {
        // A caller-supplied driver always wins. Otherwise the driver is looked up by rid, which is
        // passed on unchanged, including the default 0 that most gameplay methods leave in place.
        // If the lookup returns null, the next line throws a NullReferenceException.
        if (socketDriver == null) socketDriver = Singleton<ThreadPoolMgr>.Instance.GetGameSocketDriver(rid);
        // The session flag reaches the serializer as well as the registration below, so one flag
        // controls both how the payload is built and whether a name is registered. Serializing and
        // sending happen in a single expression, so nothing is sent if serialization throws.
        socketDriver.SendMessage(socketDriver.Serializerobject<T>(req, session), ProtocolTypeEnum.SPROTOMSG, send);

        // Registration runs only after SendMessage has returned, and only for session sends. Calls
        // with session false (battle commands, trade stop, team actions and others) leave
        // NetHepler untouched.
        if (session)
        {
            Type type = typeof(T);
            // Type.Name is the simple name without namespace or declaring type, so
            // Protocol.Role_RoleLogin registers as "Role_RoleLogin".
            SingletonTemplate<NetHepler>.Instance.RegisterSproto(type.Name);
        }
    }


    /// <summary>
    /// Builds the login request for one role and sends it on the socket that belongs to that role.
    /// </summary>
    public static void SendRoleLogin(long rid = 0)
    {
        Role_RoleLogin.request req = new Role_RoleLogin.request();
        // A rid of 0 means "the role currently held by the Role singleton". After this line the
        // same value fills loginRid and selects the socket below, so the request and its
        // connection always refer to the same role.
        if (rid == 0)
            rid = Singleton<Role>.Instance.roleAttr.rid;
        req.loginRid = rid;
        req.pcId = Role.pcId;
        req.clientVer = SingletonMono<GameFrame>.Instance.AppVersion;
        // noLimit is assigned only when the static flag is on. When it is off, the field is left
        // unassigned rather than set to false. The LogError call writes a marker in the log every
        // time such a login is sent.
        if (GameFrame.noLimitLogin)
        {
            req.noLimit = GameFrame.noLimitLogin;
            UnityEngine.Debug.LogError("GameFrame.noLimitLogin");
        }

        // An empty or null pcIp does not stop the login. The problem is only logged and the field
        // stays unassigned, so the server receives the request without an IP.
        if (string.IsNullOrEmpty(Role.pcIp))
        {
            UnityEngine.Debug.LogError("Role.pcIp == null");
        }
        else
        {
            req.pcIp = Role.pcIp;
        }

        // The login is a session send on the driver chosen by rid, with the send flag left false,
        // unlike the server-list requests that come before login.
        SendProtocolMsg<Protocol.Role_RoleLogin>(req, true, null, false, rid);
    }

    /// <summary>
    /// Answers a guild invitation. data must be a boxed int. Unboxing a boxed long or any other
    /// type throws InvalidCastException, and null throws NullReferenceException, before any request
    /// is sent. It is sent without session registration on the default driver.
    /// </summary>
    public static void SendGuildInviteGuild(bool result, object data)
    {
        Guild_InviteGuildResponse.request req = new Guild_InviteGuildResponse.request
        {
            result = result,
            inviteRid = (int)data,
        };
        SendProtocolMsg<Protocol.Guild_InviteGuildResponse>(req);
    }

    /// <summary>
    /// Server-list request with the credentials supplied by the caller instead of read from Role.
    /// tRid and cdKey are optional and are written only when non-empty, so "" and null both leave
    /// the fields unassigned.
    /// </summary>
    public static void SendSystemServerList(long language, string token, string pcId, string phone, string passWord,
        string tRid = null, string cdKey = null)
    {
        System_ServerList.request req = new System_ServerList.request();
        req.language = language;
        req.token = token;
        req.pcId = pcId;
        req.phone = phone;
        req.passWord = passWord;
        req.clientVer = SingletonMono<GameFrame>.Instance.AppVersion;
        if (!string.IsNullOrEmpty(tRid)) req.tRid = tRid;
        if (!string.IsNullOrEmpty(cdKey)) req.cdKey = cdKey;
        // Overwrites the AppVersion written a few lines above, so this overload sends
        // Role.clientVer as the version. The second overload keeps AppVersion.
        req.clientVer = Role.clientVer;
        // Session send with the send flag true on the default driver. rid is not passed, so the
        // lookup gets 0.
        SendProtocolMsg<Protocol.System_ServerList>(req, true, null, true);
    }

    /// <summary>
    /// Same request as the overload above, but the token, pcId, phone and password come from Role
    /// statics at call time. clientVer stays GameFrame's AppVersion because nothing overwrites it
    /// here.
    /// </summary>
    public static void SendSystemServerList(long language, string tRid = null, string cdKey = null)
    {
        System_ServerList.request req = new System_ServerList.request();
        req.language = language;
        req.token = Role.account;
        req.pcId = Role.pcId;
        req.phone = Role.phone;
        req.passWord = Role.password;
        req.clientVer = SingletonMono<GameFrame>.Instance.AppVersion;
        if (!string.IsNullOrEmpty(tRid)) req.tRid = tRid;
        if (!string.IsNullOrEmpty(cdKey)) req.cdKey = cdKey;
        SendProtocolMsg<Protocol.System_ServerList>(req, true, null, true);
    }

    /// <summary>
    /// Server-list request for phone-code login. It fills the same credential fields from Role as
    /// the overload above, plus the qnum field, and sends Role.clientVer as the version.
    /// </summary>
    public static void SendSystemServerListByPhoneCode(long language, string tRid = null, string cdKey = null)
    {
        System_ServerList.request req = new System_ServerList.request();
        req.language = language;
        req.token = Role.account;
        req.pcId = Role.pcId;
        req.phone = Role.phone;
        req.passWord = Role.password;
        req.clientVer = SingletonMono<GameFrame>.Instance.AppVersion;
        if (!string.IsNullOrEmpty(tRid)) req.tRid = tRid;
        if (!string.IsNullOrEmpty(cdKey)) req.cdKey = cdKey;
        // qnum is held as a string and converted only when non-empty. For example "42" becomes 42.
        // A non-numeric value throws FormatException and a value outside the int range throws
        // OverflowException, and in both cases nothing is sent.
        if (!string.IsNullOrEmpty(Role.qnum))
            req.qnum = Convert.ToInt32(Role.qnum);
        // Replaces the AppVersion assigned earlier in this method, so Role.clientVer is the value
        // that goes out.
        req.clientVer = Role.clientVer;
        SendProtocolMsg<Protocol.System_ServerList>(req, true, null, true);
    }

    /// <summary>
    /// Sends the login-auth state string unchanged, as a session send with the send flag true.
    /// </summary>
    public static void SendSystemLoginAuth(string state)
    {
        System_LoginAuth.request req = new System_LoginAuth.request();
        req.state = state;
        SendProtocolMsg<Protocol.System_LoginAuth>(req, true, null, true);
    }

    /// <summary>
    /// The rid argument is written into the request as the role to delete. It is not used to pick
    /// the socket, because SendProtocolMsg receives no rid and looks up the driver for 0. Account
    /// and game node come from Role statics.
    /// </summary>
    public static void SendSystemDeleteRole(long rid)
    {
        System_DeleteRole.request req = new System_DeleteRole.request();
        req.rid = rid;
        req.account = Role.account;
        req.gameNode = Role.gameServerNode;
        SendProtocolMsg<Protocol.System_DeleteRole>(req, true, null, true);
    }

    /// <summary>
    /// Heartbeat for one role's connection. rid selects the socket only and is not part of the
    /// request.
    /// </summary>
    public static void SendSystemHeart(long rid)
    {
        System_Heart.request req = new System_Heart.request();
        // Milliseconds since the app started, truncated toward zero. For example 12.3456 s becomes
        // 12345.
        req.clientTime = (long)(Time.realtimeSinceStartup * 1000);
        SendProtocolMsg<Protocol.System_Heart>(req, true, null, false, rid);
    }


    /// <summary>
    /// Sends a free-form command whose arguments are copied into a new list. Calling with no
    /// arguments sends an empty list. Passing a null array explicitly makes the List constructor
    /// throw ArgumentNullException. It is sent without session registration.
    /// </summary>
    public static void SendPMCmd(params string[] args)
    {
        PM_Cmd.request req = new PM_Cmd.request();
        req.cmdArgs = new List<string>(args);
        SendProtocolMsg<Protocol.PM_Cmd>(req);
    }

    /// <summary>
    /// Command kinds for SendGMCmd. The explicit numbers 1 to 10 are what goes on the wire, so
    /// reordering members is harmless but changing a value changes the request.
    /// </summary>
    public enum EGMType
    {
        GetItem = 1,
        GetPet = 2,
        Transfer = 3,
        SetRole = 4,
        SetCurrency = 5,
        FinishTask = 6,
        PetTurn = 7,
        RoleTurn = 8,
        Family = 9,
        ClanWars = 10
    }

    /// <summary>
    /// Only args1 is required. The other three parameters default to empty strings, so every para
    /// field is always assigned, never null unless the caller passes null.
    /// </summary>
    public static void SendGMCmd(EGMType type, string args1, string args2 = "", string args3 = "", string args4 = "")
    {
        Other_GmCommand.request req = new Other_GmCommand.request();
        // The enum is widened to long. For example EGMType.Transfer is sent as 3.
        req.type = (long)type;
        req.password = "GM_PASSWORD_PLACEHOLDER";
        req.para1 = args1;
        req.para2 = args2;
        req.para3 = args3;
        req.para4 = args4;
        SendProtocolMsg<Protocol.Other_GmCommand>(req, true);
    }

    // 地图传送
    public static void SendMapTransferTo(long point)
    {
        // Map-transfer request carrying only the transfer point, as a session send on the default
        // driver.
        Transfer_TransferTo.request req = new Transfer_TransferTo.request();
        req.point = point;
        SendProtocolMsg<Protocol.Transfer_TransferTo>(req, true);
    }

    public static void SendOtherTransfer(long point)
    {
        // Same shape as SendMapTransferTo but with a different message type, so the server can
        // tell the two transfers apart by type alone.
        Transfer_OtherTransfer.request req = new Transfer_OtherTransfer.request();
        req.point = point;
        SendProtocolMsg<Protocol.Transfer_OtherTransfer>(req, true);
    }

    public static void SendNewGuildWarp(int manorId)
    {
        // Guild warp to a manor. It is sent without session registration, unlike the two transfer
        // requests above it.
        NewGuild_NewGuildWarp.request req = new NewGuild_NewGuildWarp.request();
        req.manorId = manorId;
        SendProtocolMsg<Protocol.NewGuild_NewGuildWarp>(req);
    }

    public static void SendRoleWarp(int map, int x, int y)
    {
        // Warp to explicit map coordinates. The ints are written into the request unchanged.
        Role_RoleWarp.request req = new Role_RoleWarp.request();
        req.map = map;
        req.x = x;
        req.y = y;
        SendProtocolMsg<Protocol.Role_RoleWarp>(req, true);
    }

    #region item

    public static void SendItemUse(long itemIndex, long itemNum, long itemScriptId, long _rid = 0,
        List<string> data = null, bool useMuch = false)
    {
        // Item use for a role. data is assigned as is and may be null. _rid picks the socket and
        // is not written into the request.
        Item_ItemUse.request req = new Item_ItemUse.request();
        req.itemIndex = itemIndex;
        req.itemNum = itemNum;
        req.itemScriptId = itemScriptId;
        req.data = data;
        req.useMuch = useMuch;
        SendProtocolMsg<Protocol.Item_ItemUse>(req, true, null, false, _rid);
    }

    public static void SendItemBook(long id, long extra, long rid = 0)
    {
        // Item-book request with an id and an extra value. rid selects the socket only.
        Item_ItemBook.request req = new Item_ItemBook.request();
        req.ID = id;
        req.extra = extra;
        SendProtocolMsg<Protocol.Item_ItemBook>(req, true, null, false, rid);
    }

    public static void SendItemUnlockBag(long rid)
    {
        // Sends an empty request. The only thing that varies between calls is which role's socket
        // carries it.
        Item_UnlockBag.request req = new Item_UnlockBag.request();
        SendProtocolMsg<Protocol.Item_UnlockBag>(req, true, null, false, rid);
    }

    public static void SendGetItemDepotByPage(long page = 0, long rid = 0)
    {
        // Old item-depot page query. Page defaults to 0 when omitted.
        Item_GetItemDepotByPage.request req = new Item_GetItemDepotByPage.request();
        req.page = page;
        SendProtocolMsg<Protocol.Item_GetItemDepotByPage>(req, true, null, false, rid);
    }

    public static void SendNewGetItemDepotByPage(long page = 0, bool isPublic = false, long rid = 0)
    {
        // New-depot page query. isPublic chooses between the two depots the server keeps and
        // defaults to false.
        ItemHandle_GetNewItemDepotInfo.request req = new ItemHandle_GetNewItemDepotInfo.request();
        req.page = page;
        req.isPublic = isPublic;
        SendProtocolMsg<Protocol.ItemHandle_GetNewItemDepotInfo>(req, true, null, false, rid);
    }

    public static void SendNewGetItemToNewDepot(long page, bool isPublic, long uniqueIndex, long rid = 0)
    {
        // Takes one item, identified by its uniqueIndex, out of the given page of the new depot.
        ItemHandle_GetItemToNewDepot.request req = new ItemHandle_GetItemToNewDepot.request();
        req.page = page;
        req.isPublic = isPublic;
        req.uniqueIndex = uniqueIndex;
        SendProtocolMsg<Protocol.ItemHandle_GetItemToNewDepot>(req, true, null, false, rid);
    }

    public static void SendNewSaveItemToNewDepot(long page, bool isPublic, long itemIndex, long rid = 0)
    {
        // Stores a bag item, identified by its itemIndex, into the given page of the new depot. It
        // mirrors the get call above, which uses uniqueIndex instead.
        ItemHandle_SaveItemToNewDepot.request req = new ItemHandle_SaveItemToNewDepot.request();
        req.page = page;
        req.isPublic = isPublic;
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.ItemHandle_SaveItemToNewDepot>(req, true, null, false, rid);
    }

    public static void SendSortItemToNewDepot(long page, bool isPublic, long beginPos, long toPos, bool isMerge, long rid = 0)
    {
        // Moves a depot slot from beginPos to toPos within one page. isMerge is passed as given.
        ItemHandle_SortItemToNewDepot.request req = new ItemHandle_SortItemToNewDepot.request();
        req.page = page;
        req.isPublic = isPublic;
        req.beginPos = beginPos;
        req.toPos = toPos;
        req.isMerge = isMerge;
        SendProtocolMsg<Protocol.ItemHandle_SortItemToNewDepot>(req, true, null, false, rid);
    }

    public static void SendItemUnLockDepot(long clean = 0, long rid = 0)
    {
        // Depot unlock. clean defaults to 0 and is always written.
        Item_UnLockDepot.request req = new Item_UnLockDepot.request();
        req.clean = clean;
        SendProtocolMsg<Protocol.Item_UnLockDepot>(req, true, null, false, rid);
    }

    public static void SendGetItemPublicDepotByPage(long page = 0, long rid = 0)
    {
        // Public-depot page query on the old protocol. It is separate from the isPublic flag used
        // by the new-depot calls.
        Item_GetItemPublicDepotByPage.request req = new Item_GetItemPublicDepotByPage.request();
        req.page = page;
        SendProtocolMsg<Protocol.Item_GetItemPublicDepotByPage>(req, true, null, false, rid);
    }

    public static void SendItemInslayGem(long itemIndex, long gemItemIndex, long _rid = 0)
    {
        // Inlays a gem. Both the equipment and the gem are identified by their bag item index.
        Item_InslayGem.request req = new Item_InslayGem.request();
        req.itemIndex = itemIndex;
        req.gemItemIndex = gemItemIndex;
        SendProtocolMsg<Protocol.Item_InslayGem>(req, true, null, false, _rid);
    }

    public static void SendItemRemoveGem(long itemIndex, long gemPos, long _rid = 0)
    {
        // Removes the gem at gemPos from the given item.
        Item_RemoveGem.request req = new Item_RemoveGem.request();
        req.itemIndex = itemIndex;
        req.gemPos = gemPos;
        SendProtocolMsg<Protocol.Item_RemoveGem>(req, true, null, false, _rid);
    }

    public static void SendItemLuckDraw(long id, long extra)
    {
        // Lucky-draw request. It takes no rid, so it always uses the driver looked up for 0.
        Item_LuckDraw.request req = new Item_LuckDraw.request();
        req.ID = id;
        req.extra = extra;
        SendProtocolMsg<Protocol.Item_LuckDraw>(req, true);
    }

    public static void SendItemCompose(long id, long rid = 0)
    {
        // Compose request. The item is identified by a configuration id, not a bag index.
        Item_Compose.request req = new Item_Compose.request();
        req.ID = id;
        SendProtocolMsg<Protocol.Item_Compose>(req, true, null, false, rid);
    }

    public static void SendItemLock(long itemIndex, long rid = 0)
    {
        // Lock request for one bag item on the chosen role's socket.
        Item_ItemLock.request req = new Item_ItemLock.request();
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.Item_ItemLock>(req, true, null, false, rid);
    }

    public static void SendGetRoleItemInfo(long rid, long itemIndex)
    {
        // Asks about another player's item. rid here is the target player and goes into targetRid.
        // The socket is the default one.
        NewRole_GetRoleItem.request v = new NewRole_GetRoleItem.request();
        v.targetRid = rid;
        v.index = itemIndex;
        SendProtocolMsg<Protocol.NewRole_GetRoleItem>(v, true);
    }

    #region 物品升级打造

    public static void sendItemUpAndRand(int action, long itemIndex, string extra)
    {
        // The action selects what is done to the item. The int is widened to fit the request
        // field, and extra is sent as a raw string.
        Item_itemUpAndRand.request req = new Item_itemUpAndRand.request();
        req.action = action;
        req.itemIndex = itemIndex;
        req.extra = extra;
        SendProtocolMsg<Protocol.Item_itemUpAndRand>(req, true);
    }

    #endregion

    #region newDepot       新的湘子仓库

    public static void SendNewItemDepotUnlock(bool isPublic, long rid)
    {
        // Unlock for the new depot. rid has no default here, so callers must name the role whose
        // socket is used.
        Item_NewItemDepotUnlock.request req = new Item_NewItemDepotUnlock.request();
        req.isPublic = isPublic;
        SendProtocolMsg<Protocol.Item_NewItemDepotUnlock>(req, true, null, false, rid);
    }

    public static void SendNewItemDepotSave(bool isPublic, long itemIndex, long rid)
    {
        // Saves a bag item into the new depot selected by isPublic.
        Item_NewItemDepotSave.request req = new Item_NewItemDepotSave.request();
        req.isPublic = isPublic;
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.Item_NewItemDepotSave>(req, true, null, false, rid);
    }

    public static void SendNewItemDepotGet(bool isPublic, long itemIndex, long rid)
    {
        Item_NewItemDepotGet.request req = new Item_NewItemDepotGet.request();
        req.isPublic = isPublic;
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.Item_NewItemDepotGet>(req, true, null, false, rid);
    }

    #endregion

    #region 一键打开卡牌加

    public static void SendOneKeyOpenPic(long itemIndex, int itemNum, long rid)
    {
        // One-key open for several copies of an item. The int count is written into itemNum.
        ItemHandle_oneKeyOpenPic.request req = new ItemHandle_oneKeyOpenPic.request();
        req.itemNum = itemNum;
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.ItemHandle_oneKeyOpenPic>(req, true, null, false, rid);
    }

    #endregion

    #region 湘子仓库

//EPublicDepotSafeFlgType
    public enum EPublicDepotSafeFlgType
    {
        /// <summary>
        /// 物品保护
        /// </summary>
        Item = 1,

        /// <summary>
        /// 宠物保护
        /// </summary>
        Pet = 2
    };

    public static void SendPublicDepotSafeFlg(EPublicDepotSafeFlgType type, long rid = 0)
    {
        // The enum value (1 or 2) is cast to int for the request.
        Item_PublicDepotSafeFlg.request req = new Item_PublicDepotSafeFlg.request();
        req.type = (int)type;

        SendProtocolMsg<Protocol.Item_PublicDepotSafeFlg>(req, true, null, false, rid);
    }

    #endregion

    // 物品换位置
    public static void SendItemChangePos(long itemIndex, long targetPos, bool isMerge, long rid)
    {
        // Moves a bag item to targetPos. isMerge is passed unchanged.
        Item_ItemChangePos.request req = new Item_ItemChangePos.request();
        req.itemIndex = itemIndex;
        req.targetPos = targetPos;
        req.isMerge = isMerge;
        SendProtocolMsg<Protocol.Item_ItemChangePos>(req, true, null, false, rid);
    }

    #region 批量删除物品

    public static void SendBatchDelItem(List<long> itemIndexs, long rid)
    {
        // The caller's list is handed to the request as is and serialized during this call, so
        // changing it afterwards does not affect what was sent.
        Item_batchDelItem.request req = new Item_batchDelItem.request();
        req.itemIndexList = itemIndexs;
        SendProtocolMsg<Protocol.Item_batchDelItem>(req, true, null, false, rid);
    }

    #endregion

    #region 装备装上卸下

    public static void SendItemEquipOn(long itemIndex, long rid)
    {
        // Equips a bag item on the role whose socket is chosen by rid.
        ItemHandle_itemEquipOn.request req = new ItemHandle_itemEquipOn.request();
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.ItemHandle_itemEquipOn>(req, true, null, false, rid);
    }

    public static void SendItemEquipOff(long itemIndex, long rid)
    {
        // Counterpart of SendItemEquipOn with the same single field.
        ItemHandle_itemEquipOff.request req = new ItemHandle_itemEquipOff.request();
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.ItemHandle_itemEquipOff>(req, true, null, false, rid);
    }

    public static void SendNewExchangeItem(long id, List<itemIndexListInfo> itemInfos, List<petIndexListInfo> petInfos,List<Item_NewExchangeItem.request.UseAddRateInfo> useAddRateInfo = null)
    {
        // Exchange request that can carry item and pet lists. useAddRateInfo is optional and is
        // assigned even when null.
        Item_NewExchangeItem.request req = new Item_NewExchangeItem.request();
        req.ID = id;
        req.itemIndexList = itemInfos;
        req.petIndexList = petInfos;
        req.useAddRateInfo = useAddRateInfo;
        SendProtocolMsg<Protocol.Item_NewExchangeItem>(req, true);
    }

    #endregion

    #region 传神结晶制作

    public static void SendNewItemMake(long targetId, long itemIndexA, long itemIndexB, long stoneNum)
    {
        // Make request with two source items and a stone count. It is sent on the default socket.
        Other_NewItemMake.request req = new Other_NewItemMake.request();
        req.targetId = targetId;
        req.itemIndexA = itemIndexA;
        req.itemIndexB = itemIndexB;
        req.stoneNum = stoneNum;
        SendProtocolMsg<Protocol.Other_NewItemMake>(req, true);
    }

    #endregion

    #region 物品分解

    public static void SendItemBreak(long itemIndex, int num, long rid)
    {
        // Break request. The int count is written to breakNum.
        Other_ItemBreak.request req = new Other_ItemBreak.request();
        req.itemIndex = itemIndex;
        req.breakNum = num;
        SendProtocolMsg<Protocol.Other_ItemBreak>(req, true, null, false, rid);
    }

    #endregion

    #region 宠物分解

    public static void SendKillPet(long targetId, List<killPetIndexList> petIndexList)
    {
        // Sends a pet list with a target id. Both are passed through unchanged.
        Other_KillPet.request req = new Other_KillPet.request();
        req.targetId = targetId;
        req.petIndexList = petIndexList;
        SendProtocolMsg<Protocol.Other_KillPet>(req, true);
    }

    #endregion

    #region 物品分解

    public static void SendKillItem(long targetId, List<killIndexList> itemIndexList)
    {
        // Item counterpart of SendKillPet, using the killIndexList entries.
        Other_KillItem.request req = new Other_KillItem.request();
        req.targetId = targetId;
        req.itemIndexList = itemIndexList;
        SendProtocolMsg<Protocol.Other_KillItem>(req, true);
    }

    #endregion

    #region 选择升级附魔

    public static void SendSelectItemUpEquip(long itemIndex, long selectIndex)
    {
        // Picks one of the offered choices for an equipment upgrade. selectIndex is passed through
        // unchanged.
        Other_SelectItemUpEquip.request req = new Other_SelectItemUpEquip.request();
        req.itemIndex = itemIndex;
        req.selectIndex = selectIndex;
        SendProtocolMsg<Protocol.Other_SelectItemUpEquip>(req, true);
    }

    #endregion

    #endregion

    #region Battle

    /// <summary>
    /// Tells the server a battle animation has finished. Like the other battle-flow messages it is
    /// sent without session registration.
    /// </summary>
    public static void SendBattleBattlePlayOver(long _rid = 0)
    {
        Battle_BattlePlayOver.request req = new Battle_BattlePlayOver.request();
        SendProtocolMsg<Protocol.Battle_BattlePlayOver>(req, false, null, false, _rid);
    }

    /// <summary>
    /// End-of-watch notice. It is not a session send.
    /// </summary>
    public static void SendBattleBattleWatchEnd(long _rid = 0)
    {
        Battle_BattleWatchEnd.request req = new Battle_BattleWatchEnd.request();
        SendProtocolMsg<Protocol.Battle_BattleWatchEnd>(req, false, null, false, _rid);
    }

    /// <summary>
    /// Escape-finished notice. Only the rid-chosen socket varies.
    /// </summary>
    public static void SendBattleBattleEscapeOver(long _rid = 0)
    {
        Battle_BattleEscapeOver.request req = new Battle_BattleEscapeOver.request();
        SendProtocolMsg<Protocol.Battle_BattleEscapeOver>(req, false, null, false, _rid);
    }

    /// <summary>
    /// Sends one battle command for a role or pet. _changeCmd doubles as a mode switch: "S" marks
    /// the command as auto, and "A" from a role also carries the pet's command in the same request.
    /// _rid is written into realRid, while protoclRid selects the socket, so a command can be sent
    /// for one role over another role's connection. An explicit socketDriver bypasses protoclRid
    /// entirely.
    /// </summary>
    public static void SendBattleBattleRoleCmd(RoleType _roleType, BattleCmd _battleCmd, int _cmdTarget = 0, string _cmdArg = "",
        string _cmdArgEx = "", SocketDriver socketDriver = null, string _changeCmd = "",
        BattleCmd _petBattleCmd = BattleCmd.ATTACK,
        string _petCmdArg = "",
        string _petCmdArgEx = "",
        long _rid = 0,
        int _petcmdTarget = 99999,
        long protoclRid = 0)
    {
        // isAuto is 1 only for the exact string "S". Any other value, including "NC" and "", gives
        // 0.
        long autoBool = 0;
        if (_changeCmd == "S")
        {
            autoBool = 1;
        }

        Battle_BattleRoleCmd.request req = new Battle_BattleRoleCmd.request();
        req.cmdType = (int)_battleCmd;
        req.cmdTarget = _cmdTarget;
        req.cmdArg = _cmdArg;
        req.cmdArgEx = _cmdArgEx;
        req.roleType = (int)_roleType;
        req.changeCmd = _changeCmd;
        req.isAuto = autoBool;
        // _rid defaults to 0, so callers that do not name a role send realRid 0.
        req.realRid = _rid;

        // The pet command fields are filled only for a role command with mode "A". Every other
        // combination leaves them unassigned, and the pet arguments, including the 99999 default
        // target, are ignored.
        if (_roleType == RoleType.ROLE && _changeCmd == "A")
        {
            req.petcmdType = (int)_petBattleCmd;
            req.petcmdArg = _petCmdArg;
            req.petcmdArgEx = _petCmdArgEx;
            req.petcmdTarget = _petcmdTarget;
        }

        // Battle commands are never session sends. The caller's driver or the one chosen by
        // protoclRid carries them.
        SendProtocolMsg<Protocol.Battle_BattleRoleCmd>(req, false, socketDriver, false, protoclRid);
        // The completion event fires after the send for every non-auto command. Auto toggles ("S")
        // stay silent, so listeners only see commands the player actually chose.
        if (autoBool != 1)
        {
            EventManager.OnSendBattleCmdComplate.BroadcastMessage(_battleCmd, _roleType);
        }
    }

    /// <summary>
    /// 自动战斗
    /// </summary>
    public static void SendAutoBattle()
    {
        // Turns auto battle on by sending a role ESCAPE command with mode "S". isAuto becomes 1
        // and the completion event is not broadcast.
        SendBattleBattleRoleCmd(RoleType.ROLE, BattleCmd.ESCAPE, 0, "", "", null, "S");
    }

    /// <summary>
    /// 取消自动战斗
    /// </summary>
    public static void SendUnAutoBattle()
    {
        // Turns auto battle off with mode "NC". isAuto is 0, so the completion event does fire
        // with ESCAPE and ROLE.
        SendBattleBattleRoleCmd(RoleType.ROLE, BattleCmd.ESCAPE, 0, "", "", null, "NC");
    }

    public static void SendBattlePvPResponse(long targetRid)
    {
        // Response to a PvP challenge. It carries only the challenger's rid.
        Battle_BattlePvPResponse.request req = new Battle_BattlePvPResponse.request();
        req.targetRid = targetRid;
        SendProtocolMsg<Protocol.Battle_BattlePvPResponse>(req, true);
    }

    public static void SendBattleAllInfo(long rid)
    {
        // Battle-info query. The rid is written into the request as Rid, not used for the socket,
        // and the send is not registered.
        Battle_BattleAllInfo.request req = new Battle_BattleAllInfo.request();
        req.Rid = rid;
        SendProtocolMsg<Protocol.Battle_BattleAllInfo>(req);
    }

    #endregion

    #region Partner

    public static void SendChangePartnerStatus(long id, bool isBattle)
    {
        // Switches a partner in or out of battle. The boolean goes straight into isBattle.
        Partner_ChangePartnerStatus.request req = new Partner_ChangePartnerStatus.request();
        req.partnerId = id;
        req.isBattle = isBattle;
        SendProtocolMsg<Protocol.Partner_ChangePartnerStatus>(req, true);
    }

    #endregion

    #region battle

    public static void SendBattleCreatePvP(long rid)
    {
        // Starts a PvP battle against the given role. It is sent without session registration.
        Battle_BattleCreatePvP.request req = new Battle_BattleCreatePvP.request();
        req.targetRid = rid;
        SendProtocolMsg<Protocol.Battle_BattleCreatePvP>(req);
    }

    #endregion

    #region Rank

    public static void SendGetActivityRank(long type, long petId = 0)
    {
        // Rank query. petId defaults to 0 when no pet is involved.
        Rank_GetActivityRank.request req = new Rank_GetActivityRank.request();
        req.rankType = type;
        req.petId = petId;
        SendProtocolMsg<Protocol.Rank_GetActivityRank>(req, true);
    }

    #endregion

    #region Activity

    public static void SendActivityRandFb(long type, string extra = null)
    {
        // extra is written only when non-empty, so null and "" both leave it unassigned.
        Activity_RandFb.request req = new Activity_RandFb.request();
        req.type = type;
        if (!string.IsNullOrEmpty(extra)) req.extra = extra;
        SendProtocolMsg<Protocol.Activity_RandFb>(req, true);
    }

    public static void SendCatchPetByBook(long petId, long rid)
    {
        // Catch by book. rid picks the socket, and petId is the only field.
        NewPet_CatchPetByBook.request v = new NewPet_CatchPetByBook.request();
        v.petId = petId;
        SendProtocolMsg<Protocol.NewPet_CatchPetByBook>(v, true, null, false, rid);
    }

    #endregion

    #region 公会战

    public static void SendActivityPK()
    {
        // Goes through Common.SendProtocolMsg, not this class's helper, so changes to
        // SendProtocolMsg here do not affect it. The same message type serves listing, watching
        // and posting, distinguished by status, here 3.
        Common.SendProtocolMsg<Protocol.Guild_PkGameList>(new Guild_PkGameList.request()
        {
            status = 3
        }, true);
    }

    public static void SendWatchPK(long Rid, int status)
    {
        // Reuses the PK-list message for watching. type carries the caller's own rid and num
        // carries the target rid, while status comes from the caller.
        Common.SendProtocolMsg<Protocol.Guild_PkGameList>(new Guild_PkGameList.request()
        {
            status = status,
            type = Singleton<Role>.Instance.roleAttr.rid,
            num = Rid
        }, true);
    }

    public static void SendPutOutPK(long m_PkGame_PkType, long m_PkGame_HbType, long m_PkGame_HbNum)
    {
        // Posts a PK entry with status 1. rid is the local role, and the three caller values fill
        // pkType, type and num.
        Common.SendProtocolMsg<Protocol.Guild_PkGameList>(new Guild_PkGameList.request()
        {
            rid = Singleton<Role>.Instance.roleAttr.rid,
            pkType = m_PkGame_PkType,
            status = 1,
            type = m_PkGame_HbType,
            num = m_PkGame_HbNum
        }, true);
    }

    #endregion

    #region Other

    public static void SendNewGetActivityRank(long action, long petIndex = -1)
    {
        // petIndex defaults to -1 and is always written, so the server receives -1 when no pet is
        // given.
        Other_GetActivityRank.request req = new Other_GetActivityRank.request();
        req.action = action;
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.Other_GetActivityRank>(req, true);
    }

    public static void SendGetVipReward()
    {
        // extra is fixed at 1. No other field is set.
        Role_Vip.request req = new Role_Vip.request();
        req.extra = 1;
        SendProtocolMsg<Protocol.Role_Vip>(req, true);
    }

    public static void SendfinishWTRoleTaskToMarket()
    {
        // Despite its name, this overload sends the every-day-reward info query. The overload with
        // arguments further down sends a market task message.
        Activity_EveryDayRewardGetInfo.request req = new Activity_EveryDayRewardGetInfo.request();
        SendProtocolMsg<Protocol.Activity_EveryDayRewardGetInfo>(req, true);
    }

    public static void SendEveryDayRewardGet(long day)
    {
        Activity_EveryDayRewardGet.request req = new Activity_EveryDayRewardGet.request();
        // Claims the reward for a given day.
        req.day = day;
        SendProtocolMsg<Protocol.Activity_EveryDayRewardGet>(req, true);
    }

    public static void SendEveryDayRewardGetExtra(long extra)
    {
        Activity_EveryDayRewardGetExtra.request req = new Activity_EveryDayRewardGetExtra.request();
        // Extra-reward claim. The value is passed unchanged.
        req.extra = extra;
        SendProtocolMsg<Protocol.Activity_EveryDayRewardGetExtra>(req, true);
    }

    public static void SendBattleWatch(long rid)
    {
        // Watch request for another role's battle. It is not a session send.
        Battle_BattleWatch.request v = new Battle_BattleWatch.request();
        v.targetRid = rid;
        SendProtocolMsg<Protocol.Battle_BattleWatch>(v);
    }


    public static void SendActivityVideosMgr(long type, long page)
    {
        // Video list on the activity message. SendGetVideos below asks for the same type and page
        // through a different message type.
        Activity_VideosMgr.request req = new Activity_VideosMgr.request();
        req.type = type;
        req.page = page;
        SendProtocolMsg<Protocol.Activity_VideosMgr>(req, true);
    }

    public static void SendGetVideos(long type, long page)
    {
        // Same two fields as SendActivityVideosMgr, sent as Other_GetVideos.
        Other_GetVideos.request v = new Other_GetVideos.request();
        v.type = type;
        v.page = page;
        SendProtocolMsg<Protocol.Other_GetVideos>(v, true);
    }

    #endregion

    #region 玩家交易

    public static void SendRoleCancleTrans()
    {
        // Cancels a trade with an empty request. It is not a session send.
        SendProtocolMsg<Protocol.Role_CancleTrans>(new Role_CancleTrans.request());
    }

    public static void SendRoleTransRequest(long rid)
    {
        // Goes through Common.SendProtocolMsg. SendTransRequest further down sends the same
        // message through this class's helper instead.
        Common.SendProtocolMsg<Protocol.Role_TransRequest>(new Role_TransRequest.request()
        {
            targetRid = rid
        });
    }

    public static void SendRoleMakeCheck(long checkType, long checkValue)
    {
        // The request fields are named checktType and checktValue, and the arguments map onto them
        // in order.
        Common.SendProtocolMsg<Protocol.NewRole_MakeCheck>(new NewRole_MakeCheck.request()
        {
            checktType = checkType,
            checktValue = checkValue
        });
    }

    #endregion

    #region 码头物品交易

    public static void SendMyItemShopGoods(long action, long itemIndex = 0)
    {
        // action is given by the caller, and itemIndex defaults to 0 when no item is involved.
        Other_MyItemShopGoods.request v = new Other_MyItemShopGoods.request();
        v.action = action;
        v.itemIndex = itemIndex;
        Common.SendProtocolMsg<Protocol.Other_MyItemShopGoods>(v, true);
    }

    public static void SendNewUploadPetDepotToAh(long depotIndex, bool isPublic, long currency, long price,
        bool canCallPrice)
    {
        // Lists a depot pet for sale. Every pricing argument is written unchanged.
        Other_NewUploadPetDepotToAh.request v = new Other_NewUploadPetDepotToAh.request();
        v.depotIndex = depotIndex;
        v.isPublic = isPublic;
        v.currency = currency;
        v.price = price;
        v.canCallPrice = canCallPrice;
        Common.SendProtocolMsg<Protocol.Other_NewUploadPetDepotToAh>(v, true);
    }

    public static void SendMyItemShopGoods(long itemIndex, long sellNum, long Curreny, long price, bool canCallPrice)
    {
        // This overload always sends action 2 together with the sale details. The other overload
        // lets the caller choose action and sends no price fields.
        Other_MyItemShopGoods.request v = new Other_MyItemShopGoods.request();
        v.action = 2;
        v.itemIndex = itemIndex;
        v.itemNum = sellNum;
        v.currency = Curreny;
        v.price = price;
        v.canCallPrice = canCallPrice;
        Common.SendProtocolMsg<Protocol.Other_MyItemShopGoods>(v, true);
    }

    #endregion

    #region 新拍卖行

    public static void SendGetNewShopBoothGoodType(long shopBoothNameId, long m_typePage, long groupIndex,
        long petImage, long priceType)
    {
        // m_typePage is written into the request's page field. The other filters are passed
        // through unchanged.
        Other_GetNewShopBoothGoodType.request req = new Other_GetNewShopBoothGoodType.request();
        req.shopBoothNameId = shopBoothNameId;
        req.page = m_typePage;
        req.groupIndex = groupIndex;
        req.petImage = petImage;
        req.priceType = priceType;
        SendProtocolMsg<Protocol.Other_GetNewShopBoothGoodType>(req, true);
    }

    public static void SendGetNewShopBoothGoodInfo(long type, long goodId, long page, long extra)
    {
        Other_GetNewShopBoothGoodInfo.request v = new Other_GetNewShopBoothGoodInfo.request();
        v.type = type;
        v.goodId = goodId;
        v.page = page;
        // The request field is a string, so the number is formatted with ToString. For example 5
        // becomes "5" and -1 becomes "-1".
        v.extra = extra.ToString();
        Common.SendProtocolMsg<Protocol.Other_GetNewShopBoothGoodInfo>(v, true);
    }

    public static void SendGetNewShopGoodByIndex(long type, long uniqueIndex, long sellerRid)
    {
        // Looks up one listed good by its unique index and seller.
        Other_GetNewShopGoodByIndex.request req = new Other_GetNewShopGoodByIndex.request();
        req.type = type;
        req.uniqueIndex = uniqueIndex;
        req.sellerRid = sellerRid;
        Common.SendProtocolMsg<Protocol.Other_GetNewShopGoodByIndex>(req, true);
    }

    public static void SendNewShopBuyGood(long type, long uniqueIndex, long sellerRid)
    {
        // Buy request with the same three identifying fields as the lookup above.
        Other_NewShopBuyGood.request req = new Other_NewShopBuyGood.request();
        req.type = type;
        req.uniqueIndex = uniqueIndex;
        req.sellerRid = sellerRid;
        Common.SendProtocolMsg<Protocol.Other_NewShopBuyGood>(req, true);
    }

    public static void SendMyPetShopGoods(long action, long petIndex = 0)
    {
        // Pet-shop counterpart of SendMyItemShopGoods. petIndex defaults to 0.
        Other_MyPetShopGoods.request req = new Other_MyPetShopGoods.request();
        req.action = action;
        req.petIndex = petIndex;
        Common.SendProtocolMsg<Protocol.Other_MyPetShopGoods>(req, true);
    }

    public static void SendNewShopGetRecordDate(long reqType)
    {
        // Asks for the dates that have trade records of the given type.
        Other_NewShopGetRecordDate.request req = new Other_NewShopGetRecordDate.request();
        req.type = reqType;
        Common.SendProtocolMsg<Protocol.Other_NewShopGetRecordDate>(req, true);
    }

    public static void SendNewShopGetRecord(long type, string dateStr)
    {
        // Fetches records for one date string, which must match one returned by the date query.
        Other_NewShopGetRecord.request req = new Other_NewShopGetRecord.request();
        req.type = type;
        req.dateStr = dateStr;
        Common.SendProtocolMsg<Protocol.Other_NewShopGetRecord>(req, true);
    }

    public static void SendNewShopGetItemPriceRecord(long itemId, long currecy)
    {
        // Price history for an item in a given currency. The field name is currecy, as the request
        // defines it.
        Other_NewShopGetItemPriceRecord.request req = new Other_NewShopGetItemPriceRecord.request();
        req.itemId = itemId;
        req.currecy = currecy;
        Common.SendProtocolMsg<Protocol.Other_NewShopGetItemPriceRecord>(req, true);
    }

    public static void SendNewShopGetPetPriceRecord(long petId, long currecy)
    {
        // Pet price history. It has the same shape as the item version.
        Other_NewShopGetPetPriceRecord.request req = new Other_NewShopGetPetPriceRecord.request();
        req.petId = petId;
        req.currecy = currecy;
        Common.SendProtocolMsg<Protocol.Other_NewShopGetPetPriceRecord>(req, true);
    }

    public static void SendNewShopGetRedTip()
    {
        // Sends an empty request as a session send.
        Other_NewShopGetRedTip.request req = new Other_NewShopGetRedTip.request();
        Common.SendProtocolMsg<Protocol.Other_NewShopGetRedTip>(req, true);
    }

    public static void SendMyPetShopGoods(long petIndex, long Curreny, long sell, bool canCallPrice)
    {
        // Pet sale with action fixed at 2. sell goes into the price field.
        Other_MyPetShopGoods.request req = new Other_MyPetShopGoods.request();
        req.action = 2;
        req.petIndex = petIndex;
        req.currency = Curreny;
        req.price = sell;
        req.canCallPrice = canCallPrice;
        Common.SendProtocolMsg<Protocol.Other_MyPetShopGoods>(req, true);
    }

    #endregion

    public static void SendRolePostTransItemPet(long count, long selectUpItemIndex, long selectUpPetIndex)
    {
        // Item and pet indexes are written only when positive, so 0 or a negative value means
        // "none". For example count 3, item 0, pet 7 sends itemCount 3 and petIndex 7 with
        // itemIndex unassigned.
        Role_PostTransItemPet.request v = new Role_PostTransItemPet.request();
        v.itemCount = count;
        if (selectUpItemIndex > 0)
            v.itemIndex = selectUpItemIndex;
        if (selectUpPetIndex > 0)
            v.petIndex = selectUpPetIndex;

        SendProtocolMsg<Protocol.Role_PostTransItemPet>(v, true);
    }

    public static void SendRolePullTransItemPet(long m_selectDownItemIndex, long m_selectDownPetIndex)
    {
        // Same positive-only rule as the upload. Passing 0 for both sends an empty request.
        Role_PullTransItemPet.request v = new Role_PullTransItemPet.request();

        if (m_selectDownItemIndex > 0)
            v.itemIndex = m_selectDownItemIndex;

        if (m_selectDownPetIndex > 0)
            v.petIndex = m_selectDownPetIndex;

        Common.SendProtocolMsg<Protocol.Role_PullTransItemPet>(v, true);
    }

    public static void SendRoleGetPetBoxInfo(int action, string extra = null, bool isReturn = true)
    {
        // isReturn is used as the session flag and defaults to true. extra is written only when
        // non-empty.
        Role_PetBoxInfoHandle.request v = new Role_PetBoxInfoHandle.request();
        v.action = action;
        if (!string.IsNullOrEmpty(extra)) v.extra = extra;
        Common.SendProtocolMsg<Protocol.Role_PetBoxInfoHandle>(v, isReturn);
    }

    public static void SendRoleUnSureTrans()
    {
        // Withdraws trade confirmation with an empty request.
        SendProtocolMsg<Protocol.Role_UnSureTrans>(new Role_UnSureTrans.request());
    }

    public static void SendRoleSureTrans()
    {
        // Confirms the trade. It is paired with SendRoleUnSureTrans.
        SendProtocolMsg<Protocol.Role_SureTrans>(new Role_SureTrans.request());
    }

    #region 每日一题
//EveryDayQuestion
    public static void SendRoleEveryDayQuestion(long id, long answer)
    {
        // Answers a daily question as a session send. The overload further down without an answer
        // sends the same message type without session.
        Role_EveryDayQuestion.request req = new Role_EveryDayQuestion.request();
        req.ID = id;
        req.answer = answer;
        SendProtocolMsg<Protocol.Role_EveryDayQuestion>(req, true);
    }

    #endregion

    #region Role

    public static void SendRoleLoopBattle(long rid = 0)
    {
        // Starts loop battling. It is not a session send, and rid picks the socket.
        Role_LoopBattle.request req = new Role_LoopBattle.request();
        SendProtocolMsg<Protocol.Role_LoopBattle>(req, false, null, false, rid);
    }

    public static void SendRoleUnLoopBattle(long _rid)
    {
        Role_UnLoopBattle.request req = new Role_UnLoopBattle.request();
        // Stops loop battling. Unlike the start call, the role must be named.
        SendProtocolMsg<Protocol.Role_UnLoopBattle>(req, false, null, false, _rid);
    }

    public static void SendRoleBackRecord()
    {
        // Sends an empty request as a session send.
        Role_BackRecord.request req = new Role_BackRecord.request();
        SendProtocolMsg<Protocol.Role_BackRecord>(req, true);
    }

    public static void SendRoleNomalHandle(long type, long extra = 0, string str = null, bool isTrue = false,
        long _rid = 0)
    {
        // General-purpose request keyed by type. Several methods in this class reuse it with fixed
        // type values. str is written only when non-empty.
        Role_NomalHandle.request req = new Role_NomalHandle.request();
        req.type = type;
        req.extra = extra;
        if (!string.IsNullOrEmpty(str)) req.str = str;
        // isTrue is the session flag and defaults to false, so most callers send without
        // registration.
        SendProtocolMsg<Protocol.Role_NomalHandle>(req, isTrue, null, false, _rid);
    }

    public static void SendRoleDirChange(long dir)
    {
        // Direction change. It is not a session send.
        Role_RoleDirChange.request req = new Role_RoleDirChange.request();
        req.dir = dir;
        SendProtocolMsg<Protocol.Role_RoleDirChange>(req);
    }

    public static void SendRoleRandTask(long type, long extra = 0, long rid = 0)
    {
        // extra defaults to 0 and rid to 0, so the default socket is used.
        Role_RandTask.request req = new Role_RandTask.request();
        req.type = type;
        req.extra = extra;
        SendProtocolMsg<Protocol.Role_RandTask>(req, true, null, false, rid);
    }

    public static void SendRoleEveryDayQuestion(long id)
    {
        // Sends only the question id, without session. The other overload adds an answer.
        Role_EveryDayQuestion.request req = new Role_EveryDayQuestion.request();
        req.ID = id;
        SendProtocolMsg<Protocol.Role_EveryDayQuestion>(req);
    }

    public static void SendRoleEveryDayReward(long day, long extra = 0)
    {
        // extra defaults to 0 and is always written.
        Role_EveryDayReward.request req = new Role_EveryDayReward.request();
        req.day = day;
        req.extra = extra;
        SendProtocolMsg<Protocol.Role_EveryDayReward>(req);
    }

    public static void SendRoleActive(long type)
    {
        // Sends the given type as a session send.
        Role_Active.request req = new Role_Active.request();
        req.type = type;
        SendProtocolMsg<Protocol.Role_Active>(req, true);
    }

    public static void SendCreateRole(RoleEditData roleEditData)
    {
        // Copies every field of the edit data into the create request. A null roleEditData throws
        // before anything is sent.
        Role_RoleCreate.request req = new Role_RoleCreate.request();
        req.name = roleEditData.name;
        req.imageId = roleEditData.imageId;
        req.headId = roleEditData.headId;
        req.earth = roleEditData.earth;
        req.water = roleEditData.water;
        req.fire = roleEditData.fire;
        req.wind = roleEditData.wind;
        req.vitality = roleEditData.vitality;
        req.strength = roleEditData.strength;
        req.stamina = roleEditData.stamina;
        req.speed = roleEditData.speed;
        SendProtocolMsg<Protocol.Role_RoleCreate>(req, true);
    }

    /// <summary>
    /// Selects which flag field SendRoleModifyFlag writes. The members have the implicit values 0
    /// to 9, and those numbers are never sent themselves.
    /// </summary>
    public enum RoleModifyType
    {
        TeamJoinFlag, //组队限制
        TeamInviteFlag, //组队邀请
        SystemPushFlag, //系統推送
        PvpInviteFlag, //切磋邀请
        GuildInviteFlag, //公会邀请
        EatMeatFlag, //允许吃肉
        AutoEncountFlag, //飞行碰怪
        TaskwaitThing, //任务等待
        TaskwaitType, //任务等待类型
        TradeInviteFlag, //交易限制
    }

    public static void SendRoleTeamJoin(bool flag)
    {
        // Shortcut that writes only teamJoinFlag.
        Role_RoleModifyFlag.request req = new Role_RoleModifyFlag.request();
        req.teamJoinFlag = flag;
        SendProtocolMsg<Protocol.Role_RoleModifyFlag>(req);
    }

    public static void SendRoleModifyFlag(RoleModifyType type, bool flag)
    {
        Role_RoleModifyFlag.request req = new Role_RoleModifyFlag.request();
        // Exactly one flag field is set per call. TaskwaitThing and TaskwaitType have no case, so
        // passing them sends a request with no field assigned. The long overload below sets those
        // two.
        switch (type)
        {
            case RoleModifyType.TeamJoinFlag:
                req.teamJoinFlag = flag;
                break;
            case RoleModifyType.TeamInviteFlag:
                req.teamInviteFlag = flag;
                break;
            case RoleModifyType.SystemPushFlag:
                req.systemPushFlag = flag;
                break;
            case RoleModifyType.PvpInviteFlag:
                req.pvpInviteFlag = flag;
                break;
            case RoleModifyType.GuildInviteFlag:
                req.guildInviteFlag = flag;
                break;
            case RoleModifyType.EatMeatFlag:
                req.eatMeatFlag = flag;
                break;
            case RoleModifyType.AutoEncountFlag:
                req.autoEncountFlag = flag;
                break;
            case RoleModifyType.TradeInviteFlag:
                req.tradeInviteFlag = flag;
                break;
        }

        SendProtocolMsg<Protocol.Role_RoleModifyFlag>(req);
    }

    public static void SendRoleModifyFlag(long taskwaitThing, long type)
    {
        // Sets both task-wait fields together. It is a separate overload because they are numbers,
        // not booleans.
        Role_RoleModifyFlag.request req = new Role_RoleModifyFlag.request();
        req.taskwaitThing = taskwaitThing;
        req.taskwaitType = type;
        SendProtocolMsg<Protocol.Role_RoleModifyFlag>(req);
    }

    public static void SendRoleChangeSkin(long skinId, int action, long rid = 0)
    {
        // The action is passed as a raw int. SendRoleSwitchSkin below offers the same message with
        // an enum.
        Role_SwitchSkin.request req = new Role_SwitchSkin.request();
        req.skinId = skinId;
        req.action = action;
        SendProtocolMsg<Protocol.Role_SwitchSkin>(req, true, null, false, rid);
    }

    public static void SendRoleChangeArua(long aruaId, long other, long rid = 0)
    {
        // Switches the arua without session, unlike the skin switch above.
        Role_SwitchArua.request req = new Role_SwitchArua.request();
        req.aruaId = aruaId;
        req.other = other;
        SendProtocolMsg<Protocol.Role_SwitchArua>(req, false, null, false, rid);
    }

    public static void SendRoleChangeImage(long img, RewardType rewardType, long rid = 0)
    {
        // Reuses the general handle request with the fixed type 49. The image id travels in extra.
        Role_NomalHandle.request req = new Role_NomalHandle.request();
        req.type = 49;
        req.extra = img;
        // The reward type's numeric value is sent as text. For example a member with value 2
        // becomes "2".
        req.str = ((long)rewardType).ToString();
        SendProtocolMsg<Protocol.Role_NomalHandle>(req, false, null, false, rid);
    }

    /// <summary>
    /// The numbers 1 to 4 are the action codes sent by the four switch methods below.
    /// </summary>
    public enum ERoleMakeupType
    {
        /// <summary>
        /// 使用造型
        /// </summary>
        UseModel = 1,

        /// <summary>
        /// 使用加成
        /// </summary>
        UseBonus = 2,

        /// <summary>
        /// 不使用造型
        /// </summary>
        NotUseModel = 3,

        /// <summary>
        /// 不使用加成
        /// </summary>
        NotUseBonus = 4
    };

    public static void SendRoleSwitchSkin(long skinId, ERoleMakeupType action, long rid)
    {
        Role_SwitchSkin.request req = new Role_SwitchSkin.request();
        req.skinId = skinId;
        // The enum is converted to its int through EnumTools. For example UseBonus becomes 2.
        req.action = EnumTools.EnumTypeConvertInt<ERoleMakeupType>(action);
        SendProtocolMsg<Protocol.Role_SwitchSkin>(req, true, null, false, rid);
    }

    public static void SendRoleSwitchArua(long aruaId, ERoleMakeupType action, long rid)
    {
        // Uses the NewRole message, which names the id field Id. The parameter keeps the name
        // aruaId.
        NewRole_NewSwitchArua.request req = new NewRole_NewSwitchArua.request();
        req.Id = aruaId;
        req.action = EnumTools.EnumTypeConvertInt<ERoleMakeupType>(action);
        SendProtocolMsg<Protocol.NewRole_NewSwitchArua>(req, true, null, false, rid);
    }

    public static void SendRoleSwitchTile(long aruaId, ERoleMakeupType action, long rid = 0)
    {
        // Same pattern for the title-like Tile message. aruaId is passed into Id.
        NewRole_NewSwitchTile.request req = new NewRole_NewSwitchTile.request();
        req.Id = aruaId;
        req.action = EnumTools.EnumTypeConvertInt<ERoleMakeupType>(action);
        SendProtocolMsg<Protocol.NewRole_NewSwitchTile>(req, true, null, false, rid);
    }

    public static void SendRoleSwitchTrail(long aruaId, ERoleMakeupType action, long rid = 0)
    {
        // Trail variant. rid defaults to 0 here, while the arua variant requires it.
        NewRole_NewSwitchTrail.request req = new NewRole_NewSwitchTrail.request();
        req.Id = aruaId;
        req.action = EnumTools.EnumTypeConvertInt<ERoleMakeupType>(action);
        SendProtocolMsg<Protocol.NewRole_NewSwitchTrail>(req, true, null, false, rid);
    }

    public static void SendChangeRoleName(string name, long rid)
    {
        // Returns silently for null or empty names, so nothing is sent and nothing is logged.
        if (string.IsNullOrEmpty(name))
            return;
        Role_NewChangeRoleName.request req = new Role_NewChangeRoleName.request();
        req.newName = name;
        SendProtocolMsg<Protocol.Role_NewChangeRoleName>(req, true, null, false, rid);
    }

    public static void SendRoleCDKEY(string key)
    {
        Role_NomalHandle.request req = new Role_NomalHandle.request();
        // CD-key redemption through the general handle with the fixed type 10. It is not a session
        // send.
        req.type = 10;
        req.str = key;
        SendProtocolMsg<Protocol.Role_NomalHandle>(req);
    }

    public static void SendTransRequest(long rid)
    {
        // Sends the same trade request as SendRoleTransRequest, but through this class's helper.
        Role_TransRequest.request req = new Role_TransRequest.request();
        req.targetRid = rid;
        SendProtocolMsg<Protocol.Role_TransRequest>(req);
    }

    public static void SendRoleAddBasePoint(long addVit, long addStam, long addStr, long addSpeed, long rid = 0)
    {
        // The four point increments go out as given. It is not a session send.
        Role_RoleAddBasePoint.request req = new Role_RoleAddBasePoint.request();
        req.addVit = addVit;
        req.addStam = addStam;
        req.addStr = addStr;
        req.addSpeed = addSpeed;
        SendProtocolMsg<Protocol.Role_RoleAddBasePoint>(req, false, null, false, rid);
    }

    #region Role Attr

    /// <summary>
    /// Action codes for the point-save request. The explicit numbers 1 to 4 are sent as ints.
    /// </summary>
    public enum EPointSaveAction
    {
        Unlock = 1,
        Import = 2,
        Export = 3,
        Delete = 4
    }

    public static void SendRolePointSave(EPointSaveAction action, long addIndex, long rid)
    {
        // addIndex names the save slot the action applies to.
        Role_RolePointSave.request req = new Role_RolePointSave.request();
        req.action = (int)action;
        req.addIndex = addIndex;
        SendProtocolMsg<Protocol.Role_RolePointSave>(req, true, null, false, rid);
    }

    public static void SendGetRolePointSave(long rid)
    {
        // Sends an empty request on the given role's socket.
        Role_GetRolePointSave.request req = new Role_GetRolePointSave.request();
        SendProtocolMsg<Protocol.Role_GetRolePointSave>(req, true, null, false, rid);
    }

    public static void SendChangeRoleAttribute(long currency, long earth, long water, long fire, long wind, long rid)
    {
        // Currency plus the four element values, all passed through unchanged.
        Role_changeRoleAttribute.request req = new Role_changeRoleAttribute.request();
        req.currency = currency;
        req.earth = earth;
        req.water = water;
        req.fire = fire;
        req.wind = wind;
        SendProtocolMsg<Protocol.Role_changeRoleAttribute>(req, true, null, false, rid);
    }

    #endregion

    /// <summary>
    /// Numbers 1 to 3 are sent in the switch-role request's action field.
    /// </summary>
    public enum ERoleAction
    {
        Auto = 1,
        ChangeRole = 2, //切换角色
        ChangePet = 3 //切换宠物
    }

    public static void SendSwitchRoleMange(long rid, ERoleAction action, long changeSkillId = 0, long changeSkillLevel = 0,
        long changeCmdType = 0, long protoclRid = 0)
    {
        // rid is the role to switch to and goes into changeRid. protoclRid picks the socket, so
        // the two can differ.
        Role_SwitchRoleMange.request req = new Role_SwitchRoleMange.request();
        req.changeRid = rid;
        req.action = (int)action;
        req.changeSkillId = changeSkillId;
        req.changeSkillLevel = changeSkillLevel;
        req.changeCmdType = changeCmdType;
        SendProtocolMsg<Protocol.Role_SwitchRoleMange>(req, true, null, false, protoclRid);
    }

    public static void SendSwitchRoleGetInfo(bool isGetAll, long rid = 0)
    {
        // rid goes into getRid and is not used for the socket, which stays the default.
        Role_SwitchRoleGetInfo.request req = new Role_SwitchRoleGetInfo.request();
        req.getAll = isGetAll;
        req.getRid = rid;
        SendProtocolMsg<Protocol.Role_SwitchRoleGetInfo>(req, true);
    }

    public static void SendGetRoleDetail(long rid)
    {
        // rid becomes showRid, the role whose details are requested.
        Role_GetRoleDetail.request req = new Role_GetRoleDetail.request();
        req.showRid = rid;
        SendProtocolMsg<Protocol.Role_GetRoleDetail>(req, true);
    }

    public static void SendRoleDigTreasure(long id, long map, long x, long y)
    {
        // Sends an id plus a map position.
        Role_DigTreasure.request req = new Role_DigTreasure.request();
        req.ID = id;
        req.map = map;
        req.x = x;
        req.y = y;
        SendProtocolMsg<Protocol.Role_DigTreasure>(req, true);
    }

    #endregion

    #region Trade String

    public static void SendTradeRequest(long rid)
    {
        // Trade request to another role. It is not a session send.
        RoleTrade_TradeRequest.request req = new RoleTrade_TradeRequest.request();
        req.targetRid = rid;
        SendProtocolMsg<Protocol.RoleTrade_TradeRequest>(req);
    }

    public static void SendTradeResponse(bool result, long rid)
    {
        // Accepts or rejects the trade, naming the requester.
        RoleTrade_TradeResponse.request req = new RoleTrade_TradeResponse.request();
        req.result = result;
        req.targetRid = rid;
        SendProtocolMsg<Protocol.RoleTrade_TradeResponse>(req);
    }

    public static void SendTradeUploadThing(long type, long index, long count)
    {
        // Places something in the trade window. type, index and count are passed through
        // unchanged.
        RoleTrade_TradeUploadThing.request req = new RoleTrade_TradeUploadThing.request();
        req.type = type;
        req.index = index;
        req.count = count;
        SendProtocolMsg<Protocol.RoleTrade_TradeUploadThing>(req, true);
    }

    public static void SendTradeGetItemInfo(long index)
    {
        // Looks up an item in the trade window by index.
        RoleTrade_TradeGetItemInfo.request req = new RoleTrade_TradeGetItemInfo.request();
        req.index = index;
        SendProtocolMsg<Protocol.RoleTrade_TradeGetItemInfo>(req, true);
    }

    public static void SendTradeGetPetInfo(long index)
    {
        // Pet counterpart of the item lookup.
        RoleTrade_TradeGetPetInfo.request req = new RoleTrade_TradeGetPetInfo.request();
        req.index = index;
        SendProtocolMsg<Protocol.RoleTrade_TradeGetPetInfo>(req, true);
    }

    public static void SendTradeSure(bool sure)
    {
        // Confirmation flag for the trade.
        RoleTrade_TradeSure.request req = new RoleTrade_TradeSure.request();
        req.sure = sure;
        SendProtocolMsg<Protocol.RoleTrade_TradeSure>(req, true);
    }

    public static void SendTradeStop()
    {
        // Ends the trade. It is not a session send.
        RoleTrade_TradeStop.request req = new RoleTrade_TradeStop.request();
        SendProtocolMsg<Protocol.RoleTrade_TradeStop>(req);
    }

    #endregion

    #region                                                                 交易栏

    public static void SendGetTradeSaveList()
    {
        // Sends an empty request as a session send.
        RoleTrade_GetTradeSaveList.request req = new RoleTrade_GetTradeSaveList.request();
        SendProtocolMsg<Protocol.RoleTrade_GetTradeSaveList>(req, true);
    }

    public static void SendGetTradeSaveItemPet(long type, long index)
    {
        // Fetches one saved entry by type and index.
        RoleTrade_GetTradeSaveItemPet.request req = new RoleTrade_GetTradeSaveItemPet.request();
        req.type = type;
        req.index = index;
        SendProtocolMsg<Protocol.RoleTrade_GetTradeSaveItemPet>(req, true);
    }

    #endregion

    public static void SendUnlockCreateRoleNum()
    {
        // Sends an empty request as a session send.
        NewRole_UnlockCreateRoleNum.request req = new NewRole_UnlockCreateRoleNum.request();
        SendProtocolMsg<Protocol.NewRole_UnlockCreateRoleNum>(req, true);
    }

    #region NPC 交互

    public static void SendNpcInteract(long id, long scriptId, long index, long itemCount)
    {
        // Builds a fresh argument object for shop-style interaction. Only the script, shop index
        // and count are set on it.
        Npc_NpcInteract.request req = new Npc_NpcInteract.request();
        req.npcId = id;
        req.npcArg = new NpcInteractArgInfo();
        req.npcArg.scriptId = scriptId;
        req.npcArg.itemShopIndex = index;
        req.npcArg.itemBuyCount = itemCount;
        SendProtocolMsg<Protocol.Npc_NpcInteract>(req, true);
    }


    public static void SendNpcInteract(long id, NpcInteractArgInfo npcInteractArgInfo)
    {
        // The caller supplies the argument object as built. A null value is assigned as is.
        Npc_NpcInteract.request req = new Npc_NpcInteract.request();
        req.npcId = id;
        req.npcArg = npcInteractArgInfo;
        SendProtocolMsg<Protocol.Npc_NpcInteract>(req, true);
    }

    public static void SendNpcInteractPet(long npcId, long scriptId, long taskId, long petIndex)
    {
        // Pet-oriented interaction. The new argument object carries the task and pet index instead
        // of shop fields.
        Npc_NpcInteract.request v = new Npc_NpcInteract.request();
        v.npcId = npcId;
        v.npcArg = new NpcInteractArgInfo();
        v.npcArg.scriptId = scriptId;
        v.npcArg.taskId = taskId;
        v.npcArg.petIndex = petIndex;
        SendProtocolMsg<Protocol.Npc_NpcInteract>(v, true);
    }

    #endregion

    #region 飞行棋

    public static void SendBusAirGo(long npcId)
    {
        // Only busNpc is set. It is not a session send.
        SendProtocolMsg<Protocol.Role_BusAirGo>(new Role_BusAirGo.request()
        {
            busNpc = npcId,
        });
    }

    #endregion

    #region Pet

    public static void SendPetCaptureTrans(long id)
    {
        // Sends the baby id only.
        Pet_CaptureTrans.request req = new Pet_CaptureTrans.request();
        req.petBabyId = id;
        SendProtocolMsg<Protocol.Pet_CaptureTrans>(req, true);
    }

    public static void SendForgetPetSkill(long petIndex, long skillPos, long rid)
    {
        // The position argument is written into the request's skillId field.
        Pet_ForgetPetSkill.request req = new Pet_ForgetPetSkill.request();
        req.petIndex = petIndex;
        req.skillId = skillPos;
        SendProtocolMsg<Protocol.Pet_ForgetPetSkill>(req, false, null, false, rid);
    }

    public static void SendPetChangeStatus(long status, long petIndex, long rid = 0)
    {
        // Pet status change. It is not a session send.
        Pet_PetChangeStatus.request req = new Pet_PetChangeStatus.request();
        req.status = status;
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.Pet_PetChangeStatus>(req, false, null, false, rid);
    }

    public static void SendNewPetOneKeyLevelUp(long level, long petIndex, long rid)
    {
        // The target level and pet go out on the rid-chosen socket.
        NewPet_NewPetOneKeyLevelUp.request req = new NewPet_NewPetOneKeyLevelUp.request();
        req.level = level;
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewPet_NewPetOneKeyLevelUp>(req, false, null, false, rid);
    }

    public static void SendNewPetLock(long petIndex, long rid)
    {
        // Lock toggle for one pet.
        NewPet_NewPetLock.request req = new NewPet_NewPetLock.request();
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewPet_NewPetLock>(req, false, null, false, rid);
    }

    public static void ForgetRoleSkill(long skillId, long rid = 0)
    {
        // Forgets a role skill. rid defaults to 0.
        Role_ForgetRoleSkill.request req = new Role_ForgetRoleSkill.request();
        req.skillId = skillId;
        SendProtocolMsg<Protocol.Role_ForgetRoleSkill>(req, false, null, false, rid);
    }

    public static void ChangePetName(long petIndex, string petName, long rid = 0)
    {
        // Always a session send. SendChangePetName below sends the same message with session
        // chosen by the caller.
        Pet_ChangePetName.request req = new Pet_ChangePetName.request();
        req.petIndex = petIndex;
        req.petName = petName;
        SendProtocolMsg<Protocol.Pet_ChangePetName>(req, true, null, false, rid);
    }

    public static void SendDropPet(long petIndex, long rid = 0)
    {
        // Drop request for one pet. It is not a session send.
        Pet_DropPet.request req = new Pet_DropPet.request();
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.Pet_DropPet>(req, false, null, false, rid);
    }

    public static void SendHandlePet(long petIndex, long action, long extra, long rid = 0)
    {
        // action and extra are passed through unchanged.
        Pet_HandlePet.request req = new Pet_HandlePet.request();
        req.petIndex = petIndex;
        req.action = action;
        req.extra = extra;
        SendProtocolMsg<Protocol.Pet_HandlePet>(req, false, null, false, rid);
    }

    public static void SendGetPetDepotByPage(long page, long rid = 0, bool isAll = false)
    {
        // isAll defaults to false and is always written.
        Pet_GetPetDepotByPage.request req = new Pet_GetPetDepotByPage.request();
        req.page = page;
        req.isAll = isAll;
        SendProtocolMsg<Protocol.Pet_GetPetDepotByPage>(req, true, null, false, rid);
    }

    public static void SendGetPetPublicDepotByPage(long page, long rid = 0)
    {
        // Public pet depot page on the old protocol.
        Pet_GetPetPublicDepotByPage.request req = new Pet_GetPetPublicDepotByPage.request();
        req.page = page;
        SendProtocolMsg<Protocol.Pet_GetPetPublicDepotByPage>(req, true, null, false, rid);
    }

    public static void SendGetNewPetDepotInfo(long page, bool isPublic, long rid = 0, bool isAll = false)
    {
        // New pet depot query. isPublic and isAll are always written.
        NewPet_GetNewPetDepotInfo.request req = new NewPet_GetNewPetDepotInfo.request();
        req.page = page;
        req.isPublic = isPublic;
        req.isAll = isAll;
        SendProtocolMsg<Protocol.NewPet_GetNewPetDepotInfo>(req, true, null, false, rid);
    }

    public static void SendSaveToPetDepot(long petIndex, bool isPublic, long toPage, long rid)
    {
        // toPage goes into the request's curPetDepotPage field.
        Pet_SaveToPetDepot.request req = new Pet_SaveToPetDepot.request();
        req.petIndex = petIndex;
        req.isPublic = isPublic;
        req.curPetDepotPage = toPage;
        SendProtocolMsg<Protocol.Pet_SaveToPetDepot>(req, false, null, false, rid);
    }

    public static void SendGetFromPetDepot(long petDepotIndex, bool isPublic, long rid)
    {
        // Takes a pet out of the old depot. It is not a session send.
        Pet_GetFromPetDepot.request req = new Pet_GetFromPetDepot.request();
        req.petDepotIndex = petDepotIndex;
        req.isPublic = isPublic;
        SendProtocolMsg<Protocol.Pet_GetFromPetDepot>(req, false, null, false, rid);
    }

    public static void SendChangePetName(long petIndex, string n = null, bool isTrue = false, long rid = 0)
    {
        // The name may be null and is assigned as is. isTrue is the session flag and defaults to
        // false.
        Pet_ChangePetName.request req = new Pet_ChangePetName.request();
        req.petIndex = petIndex;
        req.petName = n;
        SendProtocolMsg<Protocol.Pet_ChangePetName>(req, isTrue, null, false, rid);
    }

    public static void SendPetReHeating(long petIndex, long times, long rid)
    {
        // times is passed through unchanged as a session send.
        Pet_PetReHeating.request req = new Pet_PetReHeating.request();
        req.petIndex = petIndex;
        req.times = times;
        SendProtocolMsg<Protocol.Pet_PetReHeating>(req, true, null, false, rid);
    }

    public static void SendPetUnLockDepot(long clean = 0, long rid = 0)
    {
        // clean defaults to 0. It is not a session send, unlike the item depot unlock.
        Pet_UnLockDepot.request req = new Pet_UnLockDepot.request();
        req.clean = clean;
        SendProtocolMsg<Protocol.Pet_UnLockDepot>(req, false, null, false, rid);
    }


    public static void SendPetDelTranInfo(long petIndex, long rid = 0)
    {
        // Sends the pet index only.
        Pet_DelTranInfo.request req = new Pet_DelTranInfo.request();
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.Pet_DelTranInfo>(req, false, null, false, rid);
    }

    public static void SendUpPetStar(long petIndexA, long petIndexB, long bfType, long rid)
    {
        // Two pets and a type, as a session send.
        Pet_UpPetStar.request req = new Pet_UpPetStar.request();
        req.petIndexA = petIndexA;
        req.petIndexB = petIndexB;
        req.bfType = bfType;
        SendProtocolMsg<Protocol.Pet_UpPetStar>(req, true, null, false, rid);
    }

    public static void SendPetSaveInfo(long type, long petIndex, long extra = 0, long rid = 0)
    {
        // extra defaults to 0 and is always written.
        var req = new Pet_SaveInfo.request();
        req.extra = extra;
        req.type = type;
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.Pet_SaveInfo>(req, false, null, false, rid);
    }

    public static void SendGetRolePetInfo(long rid, long itemIndex)
    {
        // rid is the pet's owner and goes into targetRid. The socket is the default one.
        NewRole_GetRolePet.request v = new NewRole_GetRolePet.request();
        v.targetRid = rid;
        v.index = itemIndex;
        SendProtocolMsg<Protocol.NewRole_GetRolePet>(v, true);
    }

    public static void SendOneKeyBuyItem(long itemId, long itemNum = 1, long rid = 0)
    {
        // itemNum defaults to 1, so a call with only an item id buys one.
        Item_oneKeyBuyItem.request req = new Item_oneKeyBuyItem.request();
        req.itemId = itemId;
        req.itemNum = itemNum;
        SendProtocolMsg<Protocol.Item_oneKeyBuyItem>(req, true, null, false, rid);
    }

    public static void SendPetUpStar(long petIndex, long rid)
    {
        // Sends only the pet index on the rid-chosen socket.
        Pet_petUpStar.request req = new Pet_petUpStar.request();
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.Pet_petUpStar>(req, true, null, false, rid);
    }

    public static void SendNewPetReHeating(long petIndex, long times, long action, long reHeatingSaveIndex,
        long fullReheatPayMode = 0, long rid = 0,bool isSaveAruaFlg = false,List<long> delPetList = null)
    {
        // Most fields are always written. fullReheatPayMode defaults to 0 and isSaveAruaFlg to
        // false.
        var req = new Pet_newPetReHeating.request();
        req.petIndex = petIndex;
        req.times = times;
        req.action = action;
        req.reHeatingSaveIndex = reHeatingSaveIndex;
        req.fullReheatPayMode = fullReheatPayMode;
        req.isSaveAruaFlg = isSaveAruaFlg;
        // delPetList is assigned only when a list is given, so null leaves the field unassigned
        // rather than empty.
        if (delPetList != null)
        {
            req.delPetList = delPetList;
        }
        SendProtocolMsg<Protocol.Pet_newPetReHeating>(req, true, null, false, rid);
    }

    public static void SendNewPetStudySkill(long petIndex, long skillId, long skillLevel, long npcId, long rid = 0)
    {
        // Skill id, level and the teaching NPC go out together.
        var req = new Pet_NewPetStudySkill.request();
        req.petIndex = petIndex;
        req.skillId = skillId;
        req.skillLevel = skillLevel;
        req.npcId = npcId;
        SendProtocolMsg<Protocol.Pet_NewPetStudySkill>(req, true, null, false, rid);
    }

    public static void SendNewPetDepotGet(long petDepotIndex, bool isPublic, long rid)
    {
        // The parameter petDepotIndex fills the request's depotPetIndex field.
        Pet_NewPetDepotGet.request req = new Pet_NewPetDepotGet.request();
        req.depotPetIndex = petDepotIndex;
        req.isPublic = isPublic;
        SendProtocolMsg<Protocol.Pet_NewPetDepotGet>(req, true, null, false, rid);
    }

    public static void SendGetPetFromNewDepot(long page, bool isPublic, long uniqueIndex, long rid)
    {
        // Takes a pet out of the new depot by page and unique index.
        NewPet_GetPetFromNewDepot.request req = new NewPet_GetPetFromNewDepot.request();
        req.page = page;
        req.isPublic = isPublic;
        req.uniqueIndex = uniqueIndex;
        SendProtocolMsg<Protocol.NewPet_GetPetFromNewDepot>(req, true, null, false, rid);
    }

    public static void SendNewPetAllegiance(long petIndex, long action, long rid)
    {
        // action is passed through unchanged.
        Pet_NewPetAllegiance.request req = new Pet_NewPetAllegiance.request();
        req.petIndex = petIndex;
        req.action = action;
        SendProtocolMsg<Protocol.Pet_NewPetAllegiance>(req, true, null, false, rid);
    }

    #region new petdepot

    public static void SendNewPetDepotUnlock(bool isPublic, long rid)
    {
        // Unlock for the new pet depot. rid is required.
        Pet_NewPetDepotUnlock.request req = new Pet_NewPetDepotUnlock.request();
        req.isPublic = isPublic;
        SendProtocolMsg<Protocol.Pet_NewPetDepotUnlock>(req, true, null, false, rid);
    }

    public static void SendNewPetDepotSave(long petIndex, long page, bool isPublic, long rid)
    {
        // Save into the new depot on the Pet message.
        Pet_NewPetDepotSave.request req = new Pet_NewPetDepotSave.request();
        req.petIndex = petIndex;
        req.page = page;
        req.isPublic = isPublic;
        SendProtocolMsg<Protocol.Pet_NewPetDepotSave>(req, true, null, false, rid);
    }

    public static void SendSavePetToNewDepot(long petIndex, long page, bool isPublic, long rid)
    {
        // Same fields as SendNewPetDepotSave, but sent on the NewPet message type.
        NewPet_SavePetToNewDepot.request req = new NewPet_SavePetToNewDepot.request();
        req.page = page;
        req.isPublic = isPublic;
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewPet_SavePetToNewDepot>(req, true, null, false, rid);
    }

    #endregion

    #region Pet Item Use

    /// <summary>
    /// 快速传承
    /// </summary>
    /// <param name="petIndex"></param>
    /// <param name="mmIndex"></param>
    /// <param name="rid"></param>
    public static void SendFastTransPet(long petIndex, long mmIndex, long rid)
    {
        // Pet index plus the consumed mmIndex, as a session send.
        Other_FastTransPet.request req = new Other_FastTransPet.request();
        req.petIndex = petIndex;
        req.mmIndex = mmIndex;
        SendProtocolMsg<Protocol.Other_FastTransPet>(req, true, null, false, rid);
    }

    /// <summary>
    /// 宠物学习技能
    /// </summary>
    /// <param name="petIndex"></param>
    /// <param name="itemIndex"></param>
    /// <param name="rid"></param>
    public static void SendGetPetSkillFromItem(long petIndex, long itemIndex, long skillBattleId, long rid)
    {
        // skillBattleId is sent alongside the item.
        Other_GetPetSkillFromItem.request req = new Other_GetPetSkillFromItem.request();
        req.petIndex = petIndex;
        req.itemIndex = itemIndex;
        req.skillBattleId = skillBattleId;
        SendProtocolMsg<Protocol.Other_GetPetSkillFromItem>(req, true, null, false, rid);
    }

    /// <summary>
    /// 增加宠物新自，镰,
    /// </summary>
    /// <param name="petIndex"></param>
    /// <param name="itemIndex"></param>
    /// <param name="rid"></param>
    public static void SendUsePetNewZf(long petIndex, long itemIndex, long rid)
    {
        // Sends pet and item index only.
        NewPet_UsePetNewZf.request req = new NewPet_UsePetNewZf.request();
        req.petIndex = petIndex;
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.NewPet_UsePetNewZf>(req, true, null, false, rid);
    }

    /// <summary>
    /// 删除宠物新自，
    /// </summary>
    /// <param name="petIndex"></param>
    /// <param name="uniqueIndex"></param>
    /// <param name="rid"></param>
    public static void SendDelPetNewZf(long petIndex, long uniqueIndex, long rid)
    {
        // The entry to remove is named by uniqueIndex.
        NewPet_DelPetNewZf.request req = new NewPet_DelPetNewZf.request();
        req.petIndex = petIndex;
        req.uniqueIndex = uniqueIndex;
        SendProtocolMsg<Protocol.NewPet_DelPetNewZf>(req, true, null, false, rid);
    }

    /// <summary>
    /// 改变宠物技能位置
    /// </summary>
    /// <param name="toPos"></param>
    /// <param name="skillIndex"></param>
    /// <param name="petIndex"></param>
    /// <param name="rid"></param>
    public static void SendChangePetSkillPos(long toPos, long skillIndex, long petIndex, long rid)
    {
        // Moves the skill at skillIndex to toPos on the given pet.
        NewPet_ChangePetSkillPos.request req = new NewPet_ChangePetSkillPos.request();
        req.toPos = toPos;
        req.skillIndex = skillIndex;
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewPet_ChangePetSkillPos>(req, true, null, false, rid);
    }

    /// <summary>
    /// 宠物解封技能位置
    /// </summary>
    /// <param name="petIndex"></param>
    /// <param name="rid"></param>
    public static void SendUnlockPetSkillPos(long petIndex, long rid)
    {
        // Sends the pet index only.
        NewPet_UnlockPetSkillPos.request req = new NewPet_UnlockPetSkillPos.request();
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewPet_UnlockPetSkillPos>(req, true, null, false, rid);
    }

    public static void SendMMWatchSceneFly(long petIndex, long rid)
    {
        // Starts the fly scene for a pet. The request is built with an initializer.
        NewPet_MMWatchSceneFly.request req = new NewPet_MMWatchSceneFly.request
        {
            petIndex = petIndex,
        };
        SendProtocolMsg<Protocol.NewPet_MMWatchSceneFly>(req, true, null, false, rid);
    }


    public static void SendMMWatchSceneFlyOver(long petIndex, long rid)
    {
        // Ending counterpart with the same single field.
        NewPet_MMWatchSceneFlyOver.request req = new NewPet_MMWatchSceneFlyOver.request
        {
            petIndex = petIndex,
        };
        SendProtocolMsg<Protocol.NewPet_MMWatchSceneFlyOver>(req, true, null, false, rid);
    }


    /// <summary>
    /// 宠物培养重置加点
    /// </summary>
    /// <param name="petIndex"></param>
    /// <param name="rid"></param>
    public static void SendpetRandAttrGetRecord(long petIndex, long rid)
    {
        // Record fetch for one pet's stored attribute results.
        NewPet_petRandAttrGetRecord.request req = new NewPet_petRandAttrGetRecord.request();
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewPet_petRandAttrGetRecord>(req, true, null, false, rid);
    }


    /// <summary>
    /// 宠物培养重置加点计算
    /// </summary>
    /// <param name="petIndex"></param>
    /// <param name="rid"></param>
    public static void SendpetRandAttrCale(long petIndex, long rid)
    {
        // Same single field, sent as the calculation message.
        NewPet_petRandAttrCale.request req = new NewPet_petRandAttrCale.request();
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewPet_petRandAttrCale>(req, true, null, false, rid);
    }

    /// <summary>
    /// 宠物培养重置加点
    /// </summary>
    /// <param name="petIndex"></param>
    /// <param name="rid"></param>
    public static void SendpetRandAttrSet(long petIndex, long recordIndex, long rid)
    {
        // recordIndex selects which stored record to apply.
        NewPet_petRandAttrSet.request req = new NewPet_petRandAttrSet.request();
        req.petIndex = petIndex;
        req.recordIndex = recordIndex;
        SendProtocolMsg<Protocol.NewPet_petRandAttrSet>(req, true, null, false, rid);
    }

    #endregion

    #endregion

    #region Task

    public static void SendTaskRequestNavigate(long taskId, long map, long x, long y)
    {
        // Task navigation with map coordinates, as a session send.
        Task_RequestNavigate.request req = new Task_RequestNavigate.request();
        req.taskId = taskId;
        req.map = map;
        req.x = x;
        req.y = y;
        SendProtocolMsg<Protocol.Task_RequestNavigate>(req, true);
    }

    public static void SendTaskTransfer(long taskId)
    {
        // Goes through Common.SendProtocolMsg with no session argument.
        Task_Transfer.request req = new Task_Transfer.request();
        req.taskId = taskId;
        Common.SendProtocolMsg<Protocol.Task_Transfer>(req);
    }

    public static void SendTaskGiveUp(long taskId)
    {
        // Sends the task id as a session send.
        Task_TaskGiveUp.request req = new Task_TaskGiveUp.request();
        req.taskId = taskId;
        SendProtocolMsg<Protocol.Task_TaskGiveUp>(req, true);
    }

    public static void SendTaskReset(long groudId)
    {
        // groudId is written into taskGroup.
        Task_NewTaskGiveUp.request req = new Task_NewTaskGiveUp.request();
        req.taskGroup = groudId;
        SendProtocolMsg<Protocol.Task_NewTaskGiveUp>(req, true);
    }


    public static void SendTaskwaitThingCheck(long taskwaitThing, long taskwaitType)
    {
        // It is not a session send, unlike most task calls.
        Task_TaskwaitThingCheck.request req = new Task_TaskwaitThingCheck.request();
        req.taskwaitThing = taskwaitThing;
        req.taskwaitType = taskwaitType;
        SendProtocolMsg<Protocol.Task_TaskwaitThingCheck>(req);
    }

    public static void SendDungeoRequestReward()
    {
        // Sends an empty request as a session send.
        Dungeo_RequestReward.request req = new Dungeo_RequestReward.request();
        SendProtocolMsg<Protocol.Dungeo_RequestReward>(req, true);
    }

    public static void SendDungeoRequestFinishFlag()
    {
        // Empty request without session.
        Dungeo_RequestFinishFlag.request req = new Dungeo_RequestFinishFlag.request();
        SendProtocolMsg<Protocol.Dungeo_RequestFinishFlag>(req);
    }

    #endregion

    #region Email

    public static void SendNewEmailInfo(long page, long rid)
    {
        // Page query. The extra, delete and count fields stay unassigned.
        Email_NewEmailInfo.request req = new Email_NewEmailInfo.request();
        req.page = page;
        SendProtocolMsg<Protocol.Email_NewEmailInfo>(req, true, null, false, rid);
    }


    public static void SendEmailFetchAttach(long index)
    {
        // Fetches attachments without session.
        Email_FetchAttach.request req = new Email_FetchAttach.request();
        req.emailIndex = index;
        SendProtocolMsg<Protocol.Email_FetchAttach>(req);
    }

    public static void SendReadEmail(long index)
    {
        // Mark-read is a session send.
        Email_ReadEmail.request req = new Email_ReadEmail.request();
        req.emailIndex = index;
        SendProtocolMsg<Protocol.Email_ReadEmail>(req, true);
    }

    public static void SendNewEmailInfo(long index, long page, long isDel = 0, bool getAllNum = false, long rid = 0)
    {
        // Zero and false act as "not given". extra and isDelete are written only when non-zero,
        // and getAllNum only when true. For example (0, 2) sends page 2 alone.
        Email_NewEmailInfo.request req = new Email_NewEmailInfo.request();
        if (index != 0) req.extra = index;
        req.page = page;
        if (isDel != 0) req.isDelete = isDel;
        if (getAllNum) req.getAllNum = getAllNum;
        SendProtocolMsg<Protocol.Email_NewEmailInfo>(req, true, null, false, rid);
    }

    #region New Email

    public static void SendGetNewEmailFriendList(long rid = 0)
    {
        // Sends an empty request on the rid-chosen socket.
        NewEmail_GetNewEmailFriendList.request req = new NewEmail_GetNewEmailFriendList.request();
        SendProtocolMsg<Protocol.NewEmail_GetNewEmailFriendList>(req, true, null, false, rid);
    }

    public static void SendChangeNewFriendRoleInfo(long headId, string name)
    {
        NewEmail_ChangeNewFriendRoleInfo.request req = new NewEmail_ChangeNewFriendRoleInfo.request();
        // Head id and name are passed through unchanged.
        req.headId = headId;
        req.name = name;
        SendProtocolMsg<Protocol.NewEmail_ChangeNewFriendRoleInfo>(req, true);
    }

    public static void SendGetNewFriendRoleInfo(long tarGetRid)
    {
        // The request field name is tarGetRid.
        NewEmail_GetNewFriendRoleInfo.request req = new NewEmail_GetNewFriendRoleInfo.request();
        req.tarGetRid = tarGetRid;
        SendProtocolMsg<Protocol.NewEmail_GetNewFriendRoleInfo>(req, true);
    }

    public static void SendGetRoleInfoListByUid(long tuid)
    {
        NewEmail_GetRoleInfoListByUid.request req = new NewEmail_GetRoleInfoListByUid.request();
        // Looks up roles by tuid.
        req.tuid = tuid;
        SendProtocolMsg<Protocol.NewEmail_GetRoleInfoListByUid>(req, true);
    }

    public static void SendGetNewFriendChatRecordUrl(long tuid)
    {
        NewEmail_GetNewFriendChatRecordUrl.request req = new NewEmail_GetNewFriendChatRecordUrl.request();
        // Asks for a chat-record location by tuid.
        req.tuid = tuid;
        SendProtocolMsg<Protocol.NewEmail_GetNewFriendChatRecordUrl>(req, true);
    }

    public static void SendStrangerEmailMsg(long toRid, string msg)
    {
        StrangerEmail_SendStrangerEmailMsg.request req = new StrangerEmail_SendStrangerEmailMsg.request();
        // Message to a non-friend. The text is not checked here.
        req.toRid = toRid;
        req.msg = msg;
        SendProtocolMsg<Protocol.StrangerEmail_SendStrangerEmailMsg>(req, true);
    }

    public static void SendGetStangerList()
    {
        // Empty request, built inline.
        SendProtocolMsg<Protocol.StrangerEmail_GetStangerList>(new StrangerEmail_GetStangerList.request(), true);
    }

    public static void SendCreateStangerChat(long toRid)
    {
        StrangerEmail_CreateStangerChat.request req = new StrangerEmail_CreateStangerChat.request();
        // Opens a chat with toRid.
        req.toRid = toRid;
        SendProtocolMsg<Protocol.StrangerEmail_CreateStangerChat>(req, true);
    }

    public static void SendGetNewSystemThingsList(long page)
    {
        NewEmail_GetNewSystemThingsList.request req = new NewEmail_GetNewSystemThingsList.request();
        // Page number only.
        req.page = page;
        SendProtocolMsg<Protocol.NewEmail_GetNewSystemThingsList>(req, true);
    }

    public static void SendApplyFriend(long rid)
    {
        Friend_ApplyFriend.request req = new Friend_ApplyFriend.request();
        // rid is written to applyRid.
        req.applyRid = rid;
        SendProtocolMsg<Protocol.Friend_ApplyFriend>(req, true);
    }

    public static void SendDeleteFriend(long rid)
    {
        Friend_DeleteFriend.request req = new Friend_DeleteFriend.request();
        // Deletion is not a session send.
        req.deleteRid = rid;
        SendProtocolMsg<Protocol.Friend_DeleteFriend>(req);
    }

    public static void SendGetFriendList()
    {
        // Empty request, built inline.
        SendProtocolMsg<Protocol.Friend_GetFriendList>(new Friend_GetFriendList.request(), true);
    }

    public static void SendNewFrendRequest(long targetRid, bool isStranger = false)
    {
        NewEmail_SendNewFrendRequest.request req = new NewEmail_SendNewFrendRequest.request();
        // isStranger defaults to false and is always written.
        req.targetRid = targetRid;
        req.isStranger = isStranger;
        SendProtocolMsg<Protocol.NewEmail_SendNewFrendRequest>(req, true);
    }

    public static void SendNewEmailMsg(long toRid, string msg, Dictionary<long, thingIndexInfo> itemIndexList,
        List<long> petIndexList, Dictionary<long, thingInfo> currecyList)
    {
        // Message with item, pet and currency attachments. Every collection is assigned as is, and
        // the send is not registered.
        NewEmail_SendNewEmailMsg.request req = new NewEmail_SendNewEmailMsg.request();
        req.toRid = toRid;
        req.msg = msg;
        req.itemIndexList = itemIndexList;
        req.petIndexList = petIndexList;
        req.currecyList = currecyList;
        SendProtocolMsg<Protocol.NewEmail_SendNewEmailMsg>(req);
    }

    public static void SendGetNewEmailFriendInfo(long fRid)
    {
        NewEmail_GetNewEmailFriendInfo.request req = new NewEmail_GetNewEmailFriendInfo.request();
        // Friend lookup by fRid.
        req.fRid = fRid;
        SendProtocolMsg<Protocol.NewEmail_GetNewEmailFriendInfo>(req, true);
    }

    public static void SendSendNewEmailHasReado(long senderRid, long msgUniqueIndex)
    {
        NewEmail_SendNewEmailHasRead.request req = new NewEmail_SendNewEmailHasRead.request();
        // Read receipt. It is not a session send.
        req.senderRid = senderRid;
        req.msgUniqueIndex = msgUniqueIndex;
        SendProtocolMsg<Protocol.NewEmail_SendNewEmailHasRead>(req);
    }

    public static void SendGetNewFrendThingsListByRid(long fRid)
    {
        // Lists things sent by one friend.
        NewEmail_GetNewFrendThingsListByRid.request req = new NewEmail_GetNewFrendThingsListByRid.request();
        req.fRid = fRid;
        SendProtocolMsg<Protocol.NewEmail_GetNewFrendThingsListByRid>(req, true);
    }

    public static void SendGetNewFrendThingsInfo(long fRid, long msgUniqueIndex)
    {
        // Details of one message by fRid and index.
        NewEmail_GetNewFrendThingsInfo.request req = new NewEmail_GetNewFrendThingsInfo.request();
        req.fRid = fRid;
        req.msgUniqueIndex = msgUniqueIndex;
        SendProtocolMsg<Protocol.NewEmail_GetNewFrendThingsInfo>(req, true);
    }

    public static void SendGetNewFrendThings(long fRid, long msgUniqueIndex, long itemUniqueIndex, long petUniqueIndex,
        bool getIdList)
    {
        // Both unique indexes and getIdList are written unchanged.
        NewEmail_GetNewFrendThings.request req = new NewEmail_GetNewFrendThings.request();
        req.fRid = fRid;
        req.msgUniqueIndex = msgUniqueIndex;
        req.itemUniqueIndex = itemUniqueIndex;
        req.petUniqueIndex = petUniqueIndex;
        req.getIdList = getIdList;
        SendProtocolMsg<Protocol.NewEmail_GetNewFrendThings>(req, true);
    }


    public static void SendGetNewFrendThings(long senderUid, long msgUniqueIndex)
    {
        // Despite sharing a name with the overload above, this one sends the stranger-message read
        // receipt.
        StrangerEmail_SendStrangerEmailHasRead.request req = new StrangerEmail_SendStrangerEmailHasRead.request();
        req.senderUid = senderUid;
        req.msgUniqueIndex = msgUniqueIndex;
        SendProtocolMsg<Protocol.StrangerEmail_SendStrangerEmailHasRead>(req, true);
    }

    public static void SendGetStangerMessageInfo(long suid)
    {
        // Stranger conversation lookup by suid.
        StrangerEmail_GetStangerMessageInfo.request req = new StrangerEmail_GetStangerMessageInfo.request();
        req.suid = suid;
        SendProtocolMsg<Protocol.StrangerEmail_GetStangerMessageInfo>(req, true);
    }

    public static void SendGetNewBlackList()
    {
        // Empty request, built inline.
        SendProtocolMsg<Protocol.NewEmail_GetNewBlackList>(new NewEmail_GetNewBlackList.request(), true);
    }

    public static void SendNewBlackListManage(long buid, long acion)
    {
        NewEmail_NewBlackListManage.request req = new NewEmail_NewBlackListManage.request();
        // The field names buid and acion come from the request definition.
        req.buid = buid;
        req.acion = acion;
        SendProtocolMsg<Protocol.NewEmail_NewBlackListManage>(req, true);
    }

    public static void SendDelFriendByProtocal(long fuid)
    {
        // Friend removal by fuid. Unlike SendDeleteFriend, it is a session send.
        NewEmail_DelFriendByProtocal.request req = new NewEmail_DelFriendByProtocal.request();
        req.fuid = fuid;
        SendProtocolMsg<Protocol.NewEmail_DelFriendByProtocal>(req, true);
    }

    public static void SendDelStanger(long suid)
    {
        // Removes a stranger entry.
        StrangerEmail_DelStanger.request req = new StrangerEmail_DelStanger.request();
        req.suid = suid;
        SendProtocolMsg<Protocol.StrangerEmail_DelStanger>(req, true);
    }

    #endregion

    #endregion

    #region Guild

    public static void SendCreateGuild(string declar, string name, long sprite, long icon)
    {
        // Creates a guild. Declaration, name, sprite and icon go straight into the request.
        Guild_CreateGuild.request req = new Guild_CreateGuild.request();
        req.guildDeclar = declar;
        req.guildName = name;
        req.guildSprite = sprite;
        req.guildIcon = icon;
        SendProtocolMsg<Protocol.Guild_CreateGuild>(req, true);
    }

    public static void SendGuildLevelUpBuild(long type)
    {
        // Building type only.
        Guild_LevelUpBuild.request req = new Guild_LevelUpBuild.request();
        req.buildType = type;
        SendProtocolMsg<Protocol.Guild_LevelUpBuild>(req, true);
    }

    public static void SendGuildDeleteBuild(long type)
    {
        // Building type only.
        Guild_DeleteBuild.request req = new Guild_DeleteBuild.request();
        req.buildType = type;
        SendProtocolMsg<Protocol.Guild_DeleteBuild>(req, true);
    }


    public static void SendGuildGetBuildTask(long type)
    {
        // Fetches the task for a building type.
        Guild_GetBuildTask.request req = new Guild_GetBuildTask.request();
        req.buildType = type;
        SendProtocolMsg<Protocol.Guild_GetBuildTask>(req, true);
    }

    public static void SendGuildRefreshApplyList(long id)
    {
        // It is not a session send.
        Guild_RefreshApplyList.request req = new Guild_RefreshApplyList.request();
        req.guildId = id;
        SendProtocolMsg<Protocol.Guild_RefreshApplyList>(req);
    }

    public static void SendGuildList(long page)
    {
        // Page of guilds as a session send.
        Guild_GuildList.request req = new Guild_GuildList.request();
        req.page = page;
        SendProtocolMsg<Protocol.Guild_GuildList>(req, true);
    }

    public static void SendGetManorFightIsOpent()
    {
        // Empty request without session.
        Other_GendManorFightIsOpen.request req = new Other_GendManorFightIsOpen.request();
        SendProtocolMsg<Protocol.Other_GendManorFightIsOpen>(req);
    }

    public static void SendGetGuildApplyRoleNum()
    {
        // Empty request without session.
        NewGuild_GetGuildApplyRoleNum.request req = new NewGuild_GetGuildApplyRoleNum.request();
        SendProtocolMsg<Protocol.NewGuild_GetGuildApplyRoleNum>(req);
    }

    public static void SendGetGuildInfo()
    {
        // Empty request without session.
        Guild_GetGuildInfo.request req = new Guild_GetGuildInfo.request();
        SendProtocolMsg<Protocol.Guild_GetGuildInfo>(req);
    }

    public static void SendGuildMemberInfo(long id, long page)
    {
        Guild_GuildMemberInfo.request req = new Guild_GuildMemberInfo.request();
        // Guild id plus page.
        req.guildId = id;
        req.page = page;
        SendProtocolMsg<Protocol.Guild_GuildMemberInfo>(req, true);
    }

    public static void SendGuildApplyGuild(long id)
    {
        // Applies to one guild.
        Guild_ApplyGuild.request req = new Guild_ApplyGuild.request();
        req.guildId = id;
        SendProtocolMsg<Protocol.Guild_ApplyGuild>(req, true);
    }

    public static void SendGuildDisbandGuild()
    {
        // Disbands without session.
        Guild_DisbandGuild.request req = new Guild_DisbandGuild.request();
        SendProtocolMsg<Protocol.Guild_DisbandGuild>(req);
    }

    public static void SendGuildExit()
    {
        Guild_GuildExit.request req = new Guild_GuildExit.request();
        // Leaves without session.
        SendProtocolMsg<Protocol.Guild_GuildExit>(req);
    }

    public static void SendGuildAutoReciveModify(long id, bool autoFlag)
    {
        Guild_AutoReciveModify.request req = new Guild_AutoReciveModify.request();
        // The auto-accept flag for a given guild.
        req.guildId = id;
        req.autoFlag = autoFlag;
        SendProtocolMsg<Protocol.Guild_AutoReciveModify>(req);
    }

    public static void SendGuildCleanApplyList(long id)
    {
        // Clears the apply list. It is not a session send.
        Guild_CleanApplyList.request req = new Guild_CleanApplyList.request();
        req.guildId = id;
        SendProtocolMsg<Protocol.Guild_CleanApplyList>(req);
    }

    public static void SendGuildMakeRideInvite(long type)
    {
        // Sends the invite type as a session send.
        Guild_MakeRideInvite.request req = new Guild_MakeRideInvite.request();
        req.type = type;
        SendProtocolMsg<Protocol.Guild_MakeRideInvite>(req, true);
    }

    public static void SendGuildModifyDeclare(string declare)
    {
        Guild_ModifyDeclare.request req = new Guild_ModifyDeclare.request();
        // The new declaration is sent as given.
        req.declare = declare;
        SendProtocolMsg<Protocol.Guild_ModifyDeclare>(req, true);
    }

    public static void SendGuildWarpGuildMap()
    {
        // Empty request without session.
        Guild_WarpGuildMap.request req = new Guild_WarpGuildMap.request();
        SendProtocolMsg<Protocol.Guild_WarpGuildMap>(req);
    }

    public static void SendGuildKick(long rid)
    {
        Guild_GuildKick.request req = new Guild_GuildKick.request();
        // The member rid goes in guildMemberRid.
        req.guildMemberRid = rid;
        SendProtocolMsg<Protocol.Guild_GuildKick>(req);
    }


    public static void SendGuildPromotion(long rid, bool promotion, bool changeZz = false)
    {
        // changeZz defaults to false. All three fields are always written.
        var req = new Guild_GuildPromotion.request();
        req.guildMemberRid = rid;
        req.isPromotion = promotion;
        req.isChangeZz = changeZz;

        SendProtocolMsg<Protocol.Guild_GuildPromotion>(req);
    }

    public static void SendBuyGuildShop(long itemId, long num)
    {
        // num fills itemNum.
        Guild_BuyGuildShop.request req = new Guild_BuyGuildShop.request();
        req.itemId = itemId;
        req.itemNum = num;
        SendProtocolMsg<Protocol.Guild_BuyGuildShop>(req, true);
    }

    public static void SendGuildExitManorFight()
    {
        Guild_ExitManorFight.request req = new Guild_ExitManorFight.request();
        // The manor id is read from the GuildInfo singleton at send time, so it must be current
        // before calling.
        req.manorId = Singleton<GuildInfo>.Instance.manorId;
        SendProtocolMsg<Protocol.Guild_ExitManorFight>(req, true);
    }


    public static void SendGuildGetAllManorGuild()
    {
        // Empty request as a session send.
        Guild_GetAllManorGuild.request req = new Guild_GetAllManorGuild.request();
        SendProtocolMsg<Protocol.Guild_GetAllManorGuild>(req, true);
    }

    public static void SendGuildAgreeApplyGuild(long rid)
    {
        Guild_AgreeApplyGuild.request req = new Guild_AgreeApplyGuild.request();
        // Accepts one applicant. It is not a session send.
        req.applyRid = rid;
        SendProtocolMsg<Protocol.Guild_AgreeApplyGuild>(req);
    }

    public static void SendGuildRefuseApplyGuild(long rid)
    {
        Guild_RefuseApplyGuild.request req = new Guild_RefuseApplyGuild.request();
        // Rejects one applicant.
        req.applyRid = rid;
        SendProtocolMsg<Protocol.Guild_RefuseApplyGuild>(req);
    }

    public static void SendGuildPlaceBuild(long type, long x, long y)
    {
        // Building type with map position.
        Guild_PlaceBuild.request req = new Guild_PlaceBuild.request();
        req.buildType = type;
        req.x = x;
        req.y = y;
        SendProtocolMsg<Protocol.Guild_PlaceBuild>(req, true);
    }

    public static void SendGuildMoveBuild(long type, long x, long y, long npcIndex)
    {
        // Move also names the building's NPC index.
        Guild_MoveBuild.request req = new Guild_MoveBuild.request();
        req.buildType = type;
        req.x = x;
        req.y = y;
        req.npcIndex = npcIndex;
        SendProtocolMsg<Protocol.Guild_MoveBuild>(req, true);
    }


    public static void SendGuildGetFamilyBattleList(long id)
    {
        // Manor id only.
        Guild_GetFamilyBattleList.request req = new Guild_GetFamilyBattleList.request();
        req.manorId = id;
        SendProtocolMsg<Protocol.Guild_GetFamilyBattleList>(req, true);
    }

    public static void SendGetFamilyBattleInfoList()
    {
        // Empty request as a session send.
        Other_getFamilyBattleInfo.request req = new Other_getFamilyBattleInfo.request();
        SendProtocolMsg<Protocol.Other_getFamilyBattleInfo>(req, true);
    }

    public static void SendGuildGetFamilyBattleInfo(long id)
    {
        Guild_GetFamilyBattleInfo.request req = new Guild_GetFamilyBattleInfo.request();
        // Manor id only.
        req.manorId = id;
        SendProtocolMsg<Protocol.Guild_GetFamilyBattleInfo>(req, true);
    }

    public static void SendInviteGuild(long rid)
    {
        // Invites a role. This is the request side, and SendGuildInviteGuild answers it.
        Guild_InviteGuild.request req = new Guild_InviteGuild.request()
        {
            inviteRid = rid,
        };
        SendProtocolMsg<Protocol.Guild_InviteGuild>(req);
    }

    #region NewGuild

    public static void SendNewGuildList(long page)
    {
        NewGuild_NewGuildList.request req = new NewGuild_NewGuildList.request();
        // Page of guilds on the NewGuild protocol.
        req.page = page;
        SendProtocolMsg<Protocol.NewGuild_NewGuildList>(req, true);
    }

    public static void SendNewCreateGuild(string guildName, long guildSprite, string guildDeclar, string guildDiyIcon)
    {
        // Unlike SendCreateGuild, the icon here is a string.
        NewGuild_NewCreateGuild.request req = new NewGuild_NewCreateGuild.request();
        req.guildName = guildName;
        req.guildSprite = guildSprite;
        req.guildDeclar = guildDeclar;
        req.guildDiyIcon = guildDiyIcon;
        SendProtocolMsg<Protocol.NewGuild_NewCreateGuild>(req, true);
    }

    public static void SendNewGuildMemberList(long beginIndex, long lastIndex)
    {
        NewGuild_NewGuildMemberList.request req = new NewGuild_NewGuildMemberList.request();
        // A member index range.
        req.beginIndex = beginIndex;
        req.lastIndex = lastIndex;
        SendProtocolMsg<Protocol.NewGuild_NewGuildMemberList>(req, true);
    }

    public static void SendNewGuildInfo()
    {
        // Empty request as a session send.
        NewGuild_NewGuildInfo.request req = new NewGuild_NewGuildInfo.request();
        SendProtocolMsg<Protocol.NewGuild_NewGuildInfo>(req, true);
    }

    public static void SendNewGuildChangeDeclar(string newDecla)
    {
        NewGuild_NewGuildChangeDeclar.request req = new NewGuild_NewGuildChangeDeclar.request();
        // New declaration text.
        req.newDecla = newDecla;
        SendProtocolMsg<Protocol.NewGuild_NewGuildChangeDeclar>(req, true);
    }

    public static void SendNewGuildExitGuild()
    {
        // Leave on the NewGuild protocol, as a session send.
        NewGuild_NewGuildExitGuild.request req = new NewGuild_NewGuildExitGuild.request();
        SendProtocolMsg<Protocol.NewGuild_NewGuildExitGuild>(req, true);
    }

    public static void SendNewGuildApplyList()
    {
        // Empty request as a session send.
        NewGuild_NewGuildApplyList.request req = new NewGuild_NewGuildApplyList.request();
        SendProtocolMsg<Protocol.NewGuild_NewGuildApplyList>(req, true);
    }

    public static void SendNewGuildApplyInGuild(long tRid, long type)
    {
        NewGuild_NewGuildApplyInGuild.request req = new NewGuild_NewGuildApplyInGuild.request();
        req.tRid = tRid;
        req.type = type; //1 同意,2-拒绝,3清空
        SendProtocolMsg<Protocol.NewGuild_NewGuildApplyInGuild>(req, true);
    }

    public static void SendNewGuildWarInfo()
    {
        // Empty request as a session send.
        NewGuild_NewGuildWarInfo.request req = new NewGuild_NewGuildWarInfo.request();
        SendProtocolMsg<Protocol.NewGuild_NewGuildWarInfo>(req, true);
    }

    public static void SendNewGuildManorInfo()
    {
        // Empty request as a session send.
        NewGuild_NewGuildManorInfo.request req = new NewGuild_NewGuildManorInfo.request();
        SendProtocolMsg<Protocol.NewGuild_NewGuildManorInfo>(req, true);
    }

    public static void SendNewGuildJoinGuild(long guildId)
    {
        NewGuild_NewGuildJoinGuild.request req = new NewGuild_NewGuildJoinGuild.request();
        // Join by guild id.
        req.guildId = guildId;
        SendProtocolMsg<Protocol.NewGuild_NewGuildJoinGuild>(req, true);
    }

    public static void SendNewGuildGetOnlineCount()
    {
        // Empty request as a session send.
        NewGuild_NewGuildGetOnlineCount.request req = new NewGuild_NewGuildGetOnlineCount.request();
        SendProtocolMsg<Protocol.NewGuild_NewGuildGetOnlineCount>(req, true);
    }

    public static void SendNewGuildChangePost(long tRid, long type)
    {
        // Target rid with a post type.
        NewGuild_NewGuildChangePost.request req = new NewGuild_NewGuildChangePost.request();
        req.tRid = tRid;
        req.type = type;
        SendProtocolMsg<Protocol.NewGuild_NewGuildChangePost>(req, true);
    }

    public static void SendNewGuildChangeBadge(string content)
    {
        // The string goes into newDiyIcon.
        NewGuild_NewGuildChangeDiyIcon.request req = new NewGuild_NewGuildChangeDiyIcon.request();
        req.newDiyIcon = content;
        SendProtocolMsg<Protocol.NewGuild_NewGuildChangeDiyIcon>(req, true);
    }

    public static void SendNewGuildSetAutoRecive(bool flg)
    {
        // Auto-accept on the NewGuild protocol.
        NewGuild_NewGuildSetAutoRecive.request req = new NewGuild_NewGuildSetAutoRecive.request();
        req.flg = flg;
        SendProtocolMsg<Protocol.NewGuild_NewGuildSetAutoRecive>(req, true);
    }

    public static void SendNewGuildManorGift(long manorId, long itemId)
    {
        NewGuild_NewGuildManorGift.request req = new NewGuild_NewGuildManorGift.request();
        // Manor with gift item.
        req.manorId = manorId;
        req.itemId = itemId;
        SendProtocolMsg<Protocol.NewGuild_NewGuildManorGift>(req, true);
    }

    public static void SendGetManorFightVideos(long manorId, long year, long month, long day, bool isGetTimeList)
    {
        // Date given as separate year, month and day. isGetTimeList is passed through unchanged.
        Other_GetManorFightVideos.request req = new Other_GetManorFightVideos.request();
        req.manorId = manorId;
        req.month = month;
        req.day = day;
        req.year = year;
        req.isGetTimeList = isGetTimeList;
        SendProtocolMsg<Protocol.Other_GetManorFightVideos>(req, true);
    }

    public static void SendGetManorFightGuildInfoList()
    {
        // Empty request as a session send.
        Other_GetManorFightGuildInfoList.request req = new Other_GetManorFightGuildInfoList.request();
        SendProtocolMsg<Protocol.Other_GetManorFightGuildInfoList>(req, true);
    }

    public static void SendGetManorFightBattleList()
    {
        // Empty request as a session send.
        Other_GetManorFightBattleList.request req = new Other_GetManorFightBattleList.request();
        SendProtocolMsg<Protocol.Other_GetManorFightBattleList>(req, true);
    }

    public static void SendGetManorFightNewspaperDateList(long manorId)
    {
        Other_GetManorFightNewspaperDateList.request req = new Other_GetManorFightNewspaperDateList.request();
        // Manor id only.
        req.manorId = manorId;
        SendProtocolMsg<Protocol.Other_GetManorFightNewspaperDateList>(req, true);
    }

    public static void SendGetManorFightNewspaper(long beginDate, long manorId)
    {
        Other_GetManorFightNewspaper.request req = new Other_GetManorFightNewspaper.request();
        // Start date plus manor.
        req.beginDate = beginDate;
        req.manorId = manorId;
        SendProtocolMsg<Protocol.Other_GetManorFightNewspaper>(req, true);
    }

    public static void SendGetManorFightNewspaperManorList()
    {
        // Empty request as a session send.
        Other_GetManorFightNewspaperManorList.request req = new Other_GetManorFightNewspaperManorList.request();
        SendProtocolMsg<Protocol.Other_GetManorFightNewspaperManorList>(req, true);
    }

    #endregion

    #endregion

    #region team

    public static void SendTeamApplyJoinTeam(long rid)
    {
        // Apply to join a role's team.
        Team_ApplyJoinTeam.request req = new Team_ApplyJoinTeam.request();
        req.targetRid = rid;
        SendProtocolMsg<Protocol.Team_ApplyJoinTeam>(req, true);
    }

    public static void SendTeamInvite(long rid)
    {
        // Invites a member. It is not a session send.
        Team_TeamInvite.request req = new Team_TeamInvite.request();
        req.memberRid = rid;
        SendProtocolMsg<Protocol.Team_TeamInvite>(req);
    }

    public static void SendTeamCreate()
    {
        // Sends only when the local role is in no team. In any other team state the call does
        // nothing.
        if (Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.NONE)
        {
            SendProtocolMsg<Protocol.Team_TeamCreate>(new Team_TeamCreate.request());
        }
    }

    public static void SendTeamLeave()
    {
        // Unconditional, with no local state check.
        SendProtocolMsg<Protocol.Team_TeamLeave>(new Team_TeamLeave.request());
    }

    public static void SendTeamDismiss()
    {
        // Unconditional, with no local state check.
        SendProtocolMsg<Protocol.Team_TeamDismiss>(new Team_TeamDismiss.request());
    }

    public static void SendTeamKick(long rid)
    {
        Team_TeamKick.request req = new Team_TeamKick.request();
        req.kickRid = rid;
        // The rid goes into kickRid.
        SendProtocolMsg<Protocol.Team_TeamKick>(req);
    }

    public static void SendTeamTransferLeader(long rid)
    {
        Team_TransferLeader.request req = new Team_TransferLeader.request();
        req.newLeaderRid = rid;
        // The rid goes into newLeaderRid.
        SendProtocolMsg<Protocol.Team_TransferLeader>(req);
    }

    public static void SendTeamAfkTeam(TeamStatus teamStatus)
    {
        // Only a team member can go AFK. Leaders and roles without a team send nothing. The
        // teamStatus argument is not consulted.
        if (Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.MEMBER)
        {
            // A member whose role status is OUT_BATTLE also sends nothing, so the request goes out
            // only for a member in any other status.
            if (Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE) return;

            SendProtocolMsg<Protocol.Team_AfkTeam>(new Team_AfkTeam.request());
        }
    }


    public static void SendReturnTeam()
    {
        // Only an AFK member sends the return request.
        if (Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.AFK)
        {
            SendProtocolMsg<Protocol.Team_ReturnTeam>(new Team_ReturnTeam.request());
        }
    }

    public static void SendRecallTeam(long rid, TeamStatus teamStatus)
    {
        // Sends only when the local role leads the team and the caller reports the target as AFK.
        if (Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.LEADER && teamStatus == TeamStatus.AFK)
        {
            Team_RecallTeam.request req = new Team_RecallTeam.request();
            req.callRid = rid;
            SendProtocolMsg<Protocol.Team_RecallTeam>(req);
        }
    }

    public static void SendTeamRequestLeader()
    {
        // Only a member asks to become leader. It goes through Common.SendProtocolMsg.
        if (Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.MEMBER)
        {
            Team_RequestLeader.request req = new Team_RequestLeader.request();
            Common.SendProtocolMsg<Protocol.Team_RequestLeader>(req);
        }
    }

    //0 申請加入離隊伍最近的隊伍
    public static void SendTeamFarJoin(long map)
    {
        Team_TeamFarJoin.request req = new Team_TeamFarJoin.request();
        // Type 0 asks for the nearest team.
        req.type = 0;
        req.map = map;
        SendProtocolMsg<Protocol.Team_TeamFarJoin>(req, true);
    }

    //想要申請加入某角色的隊伍
    public static void SendTeamFarJoin(long map, long rid)
    {
        Team_TeamFarJoin.request req = new Team_TeamFarJoin.request();
        // The target rid travels in the type field, which the other overload fills with 0. A rid
        // of 0 would therefore make the two overloads send identical requests.
        req.type = rid;
        req.map = map;
        SendProtocolMsg<Protocol.Team_TeamFarJoin>(req, true);
    }

    public static void SendTeamInviteResponse(bool result, long rid)
    {
        var req = new Team_InviteResponse.request();
        // Invite answer. It is not a session send.
        req.result = result;
        req.inviteRid = rid;
        SendProtocolMsg<Protocol.Team_InviteResponse>(req);
    }

    public static void SendGetFarTeam(long beginIndex, long lastIndex, long mapId)
    {
        // Index range plus map.
        var req = new NewRole_GetFarTeam.request
        {
            beginIndex = beginIndex,
            lastIndex = lastIndex,
            mapId = mapId
        };

        SendProtocolMsg<Protocol.NewRole_GetFarTeam>(req, true);
    }

    public static void SendJoinFarTeam(long learderRid, long mapId)
    {
        // The field name learderRid comes from the request definition.
        var req = new NewRole_JoinFarTeam.request
        {
            learderRid = learderRid,
            mapId = mapId
        };

        SendProtocolMsg<Protocol.NewRole_JoinFarTeam>(req, true);
    }

    #endregion

    #region 聊天

    public static void SendRoleSliceChat(long chatId, List<long> battleRidList = null)
    {
        // Slice chat. battleRidList may be null and is assigned as is.
        Role_SliceChat.request req = new Role_SliceChat.request();
        req.sliceChatId = chatId;
        req.battleRidList = battleRidList;
        SendProtocolMsg<Protocol.Role_SliceChat>(req, true);
    }

    public static void SendChatSendMsg(string msg, VoiceInfo voiceInfo = null, long toRid = 0,
        List<ChatHyperLinkData> chatHyperLinkData = null)
    {
        // Chat send with the fixed channel 7. It sends no sendRid, unlike the channel overload
        // below.
        Chat_SendMsg.request req = new Chat_SendMsg.request();
        req.msg = msg;
        // A null message becomes "" so the field is never null.
        if (req.msg == null)
            req.msg = "";
        req.type = 7;

        // toRid is written only when positive.
        if (toRid > 0)
            req.toRid = toRid;

        // Hyperlinks are written only when given.
        if (chatHyperLinkData != null)
            req.hyperLinkData = chatHyperLinkData;

        // The voice data is copied field by field into the request's own nested type, because
        // VoiceInfo is not the request type.
        if (voiceInfo != null)
        {
            req.voiceInfo = new Chat_SendMsg.request.voiceTypeInfo();
            req.voiceInfo.rid = voiceInfo.rid;
            req.voiceInfo.text = voiceInfo.text;
            req.voiceInfo.url = voiceInfo.url;
            req.voiceInfo.time = voiceInfo.time;
            req.voiceInfo.sec = voiceInfo.sec;
        }

        SendProtocolMsg<Protocol.Chat_SendMsg>(req);
    }

    public static void SendChatSendMsg(string msg, ChannelType channelType, VoiceInfo voiceInfo = null, long toRid = 0,
        List<ChatHyperLinkData> chatHyperLinkData = null)
    {
        // Chat on an explicit channel. Its null handling matches the overload above.
        Chat_SendMsg.request req = new Chat_SendMsg.request();
        req.msg = msg;
        if (req.msg == null)
            req.msg = "";
        // The channel enum's numeric value becomes the message type.
        req.type = (long)channelType;

        if (toRid > 0)
            req.toRid = toRid;

        if (chatHyperLinkData != null)
            req.hyperLinkData = chatHyperLinkData;

        if (voiceInfo != null)
        {
            req.voiceInfo = new Chat_SendMsg.request.voiceTypeInfo();
            req.voiceInfo.rid = voiceInfo.rid;
            req.voiceInfo.text = voiceInfo.text;
            req.voiceInfo.url = voiceInfo.url;
            req.voiceInfo.time = voiceInfo.time;
            req.voiceInfo.sec = voiceInfo.sec;
        }

        // This overload also stamps the current login rid as the sender.
        req.sendRid = Role.curLoginRid;
        SendProtocolMsg<Protocol.Chat_SendMsg>(req);
    }

    #endregion

    #region recharge

    /// <summary>
    /// Starts a payment through the general handle request with type 3. It returns without sending
    /// in two cases, and the caller is not told.
    /// </summary>
    public static void SendReCharge(int m_payMode, int m_tradeId, int m_discount, int m_bigDis)
    {
        // Pay mode 0 means no payment is started.
        if (m_payMode == 0)
        {
            return;
        }

        // Pay modes of 1000 and above need stored buyer details first.
        if (m_payMode >= 1000)
        {
            string name = LocalStore.GetStringValue(LocalName.BuyName);
            string mobile = LocalStore.GetStringValue(LocalName.Buymobile);
            string email = LocalStore.GetStringValue(LocalName.Buyemail);
            // Compares with string.Empty, so only an empty stored value stops the send here.
            if (name == string.Empty || mobile == string.Empty || email == string.Empty)
            {
                return;
            }
        }

        Role_NomalHandle.request req = new Role_NomalHandle.request();
        // Pipe-joined in the order discount, big discount, pay mode, trade id. For example 90, 0,
        // 1001, 5 gives "90|0|1001|5".
        string str = m_discount.ToString() + "|" + m_bigDis.ToString() + "|" + m_payMode.ToString() + "|" + m_tradeId.ToString();
        req.type = 3;
        req.str = str;
        SendProtocolMsg<Protocol.Role_NomalHandle>(req, true);
    }

    public static void SendSimReCharge(int rechargeId)
    {
        // Sends the recharge id as a session send.
        Other_simRecharge.request req = new Other_simRecharge.request();
        req.rechargeId = rechargeId;
        SendProtocolMsg<Protocol.Other_simRecharge>(req, true);
    }

    public static void SendBuyShopMallItem(long shopMallId, long num, long rid = 0, long itemId = 0)
    {
        ShopMall_BuyShopMallItem.request req = new ShopMall_BuyShopMallItem.request();
        req.shopMallId = shopMallId;
        req.itemNum = num;
        // pcRid is always the current login rid, while rid picks the socket.
        req.pcRid = Role.curLoginRid;
        req.itemId = itemId;
        SendProtocolMsg<Protocol.ShopMall_BuyShopMallItem>(req, true, null, false, rid);
    }

    public static void SendBuyRechargeItem(long tradeId, long rid)
    {
        // Trade id on the rid-chosen socket.
        Other_BuyRechargeItem.request req = new Other_BuyRechargeItem.request();
        req.tradeId = tradeId;
        SendProtocolMsg<Protocol.Other_BuyRechargeItem>(req, true, null, false, rid);
    }

    public static void SendRechargeAction(long rechargeId, long rid)
    {
        // Recharge id on the rid-chosen socket.
        ReCharge_rechargeAction.request req = new ReCharge_rechargeAction.request();
        req.rechargeId = rechargeId;
        SendProtocolMsg<Protocol.ReCharge_rechargeAction>(req, true, null, false, rid);
    }

    #endregion

    #region PK

    public static void SendGetRandomPkInfo()
    {
        // Old random-PK info query. The New variant below uses a separate message type.
        RandomPkRec_GetRandomPkInfo.request req = new RandomPkRec_GetRandomPkInfo.request();
        SendProtocolMsg<Protocol.RandomPkRec_GetRandomPkInfo>(req, true);
    }

    public static void SendNewGetRandomPkInfo()
    {
        // New random-PK info query.
        NewRandomPkRec_GetRandomPkInfo.request req = new NewRandomPkRec_GetRandomPkInfo.request();
        SendProtocolMsg<Protocol.NewRandomPkRec_GetRandomPkInfo>(req, true);
    }

    public static void SendJoinorLeaveRandomPk(long action)
    {
        RandomPkRec_JoinorLeaveRandomPk.request req = new RandomPkRec_JoinorLeaveRandomPk.request();
        // action is passed through unchanged.
        req.action = action;
        SendProtocolMsg<Protocol.RandomPkRec_JoinorLeaveRandomPk>(req, true);
    }

    public static void SendNewJoinorLeaveRandomPk(long action)
    {
        NewRandomPkRec_JoinorLeaveRandomPk.request req = new NewRandomPkRec_JoinorLeaveRandomPk.request();
        // The same on the new protocol.
        req.action = action;
        SendProtocolMsg<Protocol.NewRandomPkRec_JoinorLeaveRandomPk>(req, true);
    }

    public static void SendGetRandomPkNewspaperDateList()
    {
        RandomPkRec_GetRandomPkNewspaperDateList.request req = new RandomPkRec_GetRandomPkNewspaperDateList.request();
        // Empty request as a session send.
        SendProtocolMsg<Protocol.RandomPkRec_GetRandomPkNewspaperDateList>(req, true);
    }

    public static void SendRandomPkPaper(long beginDate)
    {
        RandomPkRec_RandomPkPaper.request req = new RandomPkRec_RandomPkPaper.request();
        // Start date only.
        req.beginDate = beginDate;
        SendProtocolMsg<Protocol.RandomPkRec_RandomPkPaper>(req, true);
    }

    public static void SendGetRandomPkVideos(long year, long month, long day, bool isGetTimeList)
    {
        // Date parts plus the list flag.
        RandomPkRec_GetRandomPkVideos.request req = new RandomPkRec_GetRandomPkVideos.request();
        req.month = month;
        req.day = day;
        req.year = year;
        req.isGetTimeList = isGetTimeList;
        SendProtocolMsg<Protocol.RandomPkRec_GetRandomPkVideos>(req, true);
    }

    public static void SendNewGetRandomPkVideos(long year, long month, long day, long beginIndex, long lastIndex,
        bool isGetTimeList)
    {
        // Adds an index range to the date.
        NewRandomPkRec_GetRandomPkVideos.request req = new NewRandomPkRec_GetRandomPkVideos.request();
        req.month = month;
        req.day = day;
        req.year = year;
        req.beginIndex = beginIndex;
        req.lastIndex = lastIndex;
        req.isGetTimeList = isGetTimeList;
        SendProtocolMsg<Protocol.NewRandomPkRec_GetRandomPkVideos>(req, true);
    }

    public static void SendGetRandomPkRoleStatus()
    {
        // Empty request as a session send.
        RandomPkRec_GetRandomPkRoleStatus.request req = new RandomPkRec_GetRandomPkRoleStatus.request();
        SendProtocolMsg<Protocol.RandomPkRec_GetRandomPkRoleStatus>(req, true);
    }

    public static void SendNewGetRandomPkRoleStatus()
    {
        // Empty request as a session send.
        NewRandomPkRec_GetRandomPkRoleStatus.request req = new NewRandomPkRec_GetRandomPkRoleStatus.request();
        SendProtocolMsg<Protocol.NewRandomPkRec_GetRandomPkRoleStatus>(req, true);
    }

    #endregion

    #region Rank

    public static void SendGetRank(long petIndex, long uploadType)
    {
        // Despite its name, it uploads a pet to the rank with an upload type.
        var v = new NewRank_NewRankUploadPet.request();
        v.petIndex = petIndex;
        v.uploadType = uploadType;
        SendProtocolMsg<Protocol.NewRank_NewRankUploadPet>(v, true);
    }

    public static void SendGetRankDetailInfo(long rankType, long imageId)
    {
        // Rank type with image id.
        var v = new NewRank_GetNewRankInfo.request();
        v.rankType = rankType;
        v.imageId = imageId;
        SendProtocolMsg<Protocol.NewRank_GetNewRankInfo>(v, true);
    }

    public static void SendPetInfo(long showRid, long showPetUniqueIndex)
    {
        // Pet detail for a rank entry, by owner and pet unique index.
        var v = new Rank_GetRankDetailInfo.request();
        v.showRid = showRid;
        v.showPetUniqueIndex = showPetUniqueIndex;
        SendProtocolMsg<Protocol.Rank_GetRankDetailInfo>(v, true);
    }

    // 请求公平竞技场mvp洗礼排行榜每日最高战力榜日期
    public static void SendGetRandPkMvpRankDateInfo()
    {
        // Empty request as a session send.
        NewRank_GetRandPkMvpRankDateInfo.request v = new NewRank_GetRandPkMvpRankDateInfo.request();
        SendProtocolMsg<Protocol.NewRank_GetRandPkMvpRankDateInfo>(v, true);
    }

    // 请求公平竞技场mvp洗礼每日最高战力排行榜数据
    public static void SendGetRandPkMvpRankInfo(string dateStr)
    {
        // The date string should be one returned by the date query.
        NewRank_GetRandPkMvpRankInfo.request v = new NewRank_GetRandPkMvpRankInfo.request();
        v.dateStr = dateStr;
        SendProtocolMsg<Protocol.NewRank_GetRandPkMvpRankInfo>(v, true);
    }

    #endregion

    #region petCollect

    public static void SendGetPetCollectList()
    {
        // Empty request as a session send.
        PetCollect_GetPetCollectList.request req = new PetCollect_GetPetCollectList.request();
        SendProtocolMsg<Protocol.PetCollect_GetPetCollectList>(req, true);
    }

    public static void SendUploadPetCollect(long petIndex)
    {
        PetCollect_UploadPetCollect.request req = new PetCollect_UploadPetCollect.request();
        // Uploads a bag pet.
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.PetCollect_UploadPetCollect>(req, true);
    }

    public static void SendUploadPetCollectFromDepot(long uniqueIndex)
    {
        PetCollect_UploadPetCollectFromDepot.request req = new PetCollect_UploadPetCollectFromDepot.request();
        // Uploads from the depot by unique index.
        req.uniqueIndex = uniqueIndex;
        SendProtocolMsg<Protocol.PetCollect_UploadPetCollectFromDepot>(req, true);
    }

    public static void SendGetPetPhotoList()
    {
        // Empty request as a session send.
        PetCollect_GetPetPhotoList.request req = new PetCollect_GetPetPhotoList.request();
        SendProtocolMsg<Protocol.PetCollect_GetPetPhotoList>(req, true);
    }

    public static void SendGetPetPhotoList(long petIndex, long pos)
    {
        // This overload uploads a bag pet photo at pos, although it shares a name with the list
        // query.
        PetCollect_UploadPetPhotoFromBag.request req = new PetCollect_UploadPetPhotoFromBag.request();
        req.petIndex = petIndex;
        req.pos = pos;
        SendProtocolMsg<Protocol.PetCollect_UploadPetPhotoFromBag>(req, true);
    }

    public static void SendUploadPetPhotoFromDepot(long uniqueIndex, long pos)
    {
        PetCollect_UploadPetPhotoFromDepot.request req = new PetCollect_UploadPetPhotoFromDepot.request();
        // Depot pet photo at pos.
        req.uniqueIndex = uniqueIndex;
        req.pos = pos;
        SendProtocolMsg<Protocol.PetCollect_UploadPetPhotoFromDepot>(req, true);
    }

    public static void SendUploadPetPhotoFromCollect(long petId)
    {
        PetCollect_UploadPetPhotoFromCollect.request req = new PetCollect_UploadPetPhotoFromCollect.request();
        // Photo from the collection by pet id.
        req.petId = petId;
        SendProtocolMsg<Protocol.PetCollect_UploadPetPhotoFromCollect>(req, true);
    }

    public static void SendChangePetPhotoPos(long rePos, long toPos)
    {
        PetCollect_ChangePetPhotoPos.request req = new PetCollect_ChangePetPhotoPos.request();
        // Moves a photo from rePos to toPos.
        req.rePos = rePos;
        req.toPos = toPos;
        SendProtocolMsg<Protocol.PetCollect_ChangePetPhotoPos>(req, true);
    }

    public static void SendDeletePetPhoto(long pos)
    {
        PetCollect_DeletePetPhoto.request req = new PetCollect_DeletePetPhoto.request();
        // Deletes the photo at pos.
        req.pos = pos;
        SendProtocolMsg<Protocol.PetCollect_DeletePetPhoto>(req, true);
    }

    public static void SendGetPetCollectReward(long type, long scId)
    {
        PetCollect_GetPetCollectReward.request req = new PetCollect_GetPetCollectReward.request();
        // Type with scId.
        req.type = type;
        req.scId = scId;
        SendProtocolMsg<Protocol.PetCollect_GetPetCollectReward>(req, true);
    }

    public static void SendGetPetCollectRewardList(long type)
    {
        PetCollect_GetPetCollectRewardList.request req = new PetCollect_GetPetCollectRewardList.request();
        // Type only.
        req.type = type;
        SendProtocolMsg<Protocol.PetCollect_GetPetCollectRewardList>(req, true);
    }

    public static void SendCleanPetCollectInfo(long petId, bool isAll)
    {
        PetCollect_CleanPetCollectInfo.request req = new PetCollect_CleanPetCollectInfo.request();
        // isAll is always written, together with the pet id.
        req.petId = petId;
        req.isAll = isAll;
        SendProtocolMsg<Protocol.PetCollect_CleanPetCollectInfo>(req, true);
    }

    public static void SendAddPhotoName(string name)
    {
        PetCollect_AddPhotoName.request req = new PetCollect_AddPhotoName.request();
        // Photo name as given.
        req.name = name;
        SendProtocolMsg<Protocol.PetCollect_AddPhotoName>(req, true);
    }

    #endregion

    #region 银行 other

    public static void SendGetBankInfo(int page, int type, string extra, bool isResponse = false)
    {
        // isResponse is the session flag and defaults to false.
        Other_Bank.request req = new Other_Bank.request();
        req.page = page;
        req.type = type;
        req.extra = extra;
        SendProtocolMsg<Protocol.Other_Bank>(req, isResponse);
    }

    #endregion

    #region 交流相关

    public static void SendGetRoleMessage(long type, long targetRid)
    {
        // Message type plus target role.
        Other_GetRoleMessage.request req = new Other_GetRoleMessage.request();
        req.type = type;
        req.targetRid = targetRid;
        SendProtocolMsg<Protocol.Other_GetRoleMessage>(req, true);
    }

    public static void SendHandleRoleMessage(long type, long uniqueIndex, long targetRid, bool result)
    {
        Other_HandleRoleMessage.request req = new Other_HandleRoleMessage.request();
        // Result for one message by unique index.
        req.type = type;
        req.uniqueIndex = uniqueIndex;
        req.targetRid = targetRid;
        req.result = result;
        SendProtocolMsg<Protocol.Other_HandleRoleMessage>(req, true);
    }

    public static void SendGetRoleMessageTip()
    {
        // Empty request as a session send.
        Other_GetRoleMessageTip.request req = new Other_GetRoleMessageTip.request();
        SendProtocolMsg<Protocol.Other_GetRoleMessageTip>(req, true);
    }

    public static void SendGetFriendMessageTip()
    {
        // Friend red-tip query on the NewEmail message.
        NewEmail_NewFriendRedTip.request req = new NewEmail_NewFriendRedTip.request();
        SendProtocolMsg<Protocol.NewEmail_NewFriendRedTip>(req, true);
    }

    #endregion

    #region newLottery

    public static void SendLotteryBegin(long times)
    {
        // Number of draws.
        Lottery_LotteryBegin.request req = new Lottery_LotteryBegin.request();
        req.times = times;
        SendProtocolMsg<Protocol.Lottery_LotteryBegin>(req, true);
    }

    public static void SendLotteryBigOrSmall(long action)
    {
        Lottery_LotteryBigOrSmall.request req = new Lottery_LotteryBigOrSmall.request();
        req.action = action;
        // Passes the default driver and the send flag explicitly, which matches the defaults.
        SendProtocolMsg<Protocol.Lottery_LotteryBigOrSmall>(req, true, null, false);
    }

    public static void SendLotteryDepotInfo()
    {
        // Empty request as a session send.
        Lottery_LotteryDepotInfo.request req = new Lottery_LotteryDepotInfo.request();
        SendProtocolMsg<Protocol.Lottery_LotteryDepotInfo>(req, true);
    }

    public static void SendLotteryDepotGet(long itemId, long itemNum)
    {
        Lottery_LotteryDepotGet.request req = new Lottery_LotteryDepotGet.request();
        // Item id with count.
        req.itemId = itemId;
        req.itemNum = itemNum;
        SendProtocolMsg<Protocol.Lottery_LotteryDepotGet>(req, true);
    }

    public static void SendLotteryInfoGet(long type, long firstIndex, long lastIndex)
    {
        Lottery_LotteryInfoGet.request req = new Lottery_LotteryInfoGet.request();
        // Type with index range.
        req.type = type;
        req.firstIndex = firstIndex;
        req.lastIndex = lastIndex;
        SendProtocolMsg<Protocol.Lottery_LotteryInfoGet>(req, true);
    }

    #endregion

    public static void SendGetManorFightStatus()
    {
        // Empty request without session.
        NewManor_GetManorFightStatus.request req = new NewManor_GetManorFightStatus.request();
        SendProtocolMsg<Protocol.NewManor_GetManorFightStatus>(req);
    }

    #region 充值礼包

    public static void SendRechargeCard(string cdkeyStr)
    {
        // The code string is sent as given.
        NewRole_RechargeCard.request req = new NewRole_RechargeCard.request();
        req.cdkeyStr = cdkeyStr;
        SendProtocolMsg<Protocol.NewRole_RechargeCard>(req, true);
    }

    public static void SendGetMonthCardReward(long rid)
    {
        // Empty request on the rid-chosen socket.
        ReCharge_GetMonthCardReward.request req = new ReCharge_GetMonthCardReward.request();
        SendProtocolMsg<Protocol.ReCharge_GetMonthCardReward>(req, true, null, false, rid);
    }

    public static void SendGetJiCardReward(long rid)
    {
        // Empty request on the rid-chosen socket.
        ReCharge_GetJiCardReward.request req = new ReCharge_GetJiCardReward.request();
        SendProtocolMsg<Protocol.ReCharge_GetJiCardReward>(req, true, null, false, rid);
    }


    public static void SendGetFirstReChargeReward(long rid)
    {
        // Empty request on the rid-chosen socket.
        ReCharge_GetFirstReChargeReward.request req = new ReCharge_GetFirstReChargeReward.request();
        SendProtocolMsg<Protocol.ReCharge_GetFirstReChargeReward>(req, true, null, false, rid);
    }

    public static void SendRoleActiveRefresh()
    {
        // Empty request as a session send.
        NewRole_RoleActiveRefresh.request req = new NewRole_RoleActiveRefresh.request();
        SendProtocolMsg<Protocol.NewRole_RoleActiveRefresh>(req, true);
    }


    public static void SendMonthJiCardExtraGift(long type, long rid)
    {
        // type selects which gift to take.
        NewRole_MonthJiCardExtraGift.request req = new NewRole_MonthJiCardExtraGift.request();
        req.type = type;
        SendProtocolMsg<Protocol.NewRole_MonthJiCardExtraGift>(req, true, null, false, rid);
    }

    public static void SendGetAddChargeReward(long getId, long rid)
    {
        // getId only.
        ReCharge_GetAddChargeReward.request req = new ReCharge_GetAddChargeReward.request();
        req.getId = getId;
        SendProtocolMsg<Protocol.ReCharge_GetAddChargeReward>(req, true, null, false, rid);
    }

    public static void SendRechargeEveryGetReward(long action, long Id, long rid)
    {
        // action with Id.
        ReCharge_rechargeEveryGetReward.request req = new ReCharge_rechargeEveryGetReward.request();
        req.action = action;
        req.Id = Id;
        SendProtocolMsg<Protocol.ReCharge_rechargeEveryGetReward>(req, true, null, false, rid);
    }

    public static void SendGetRechargeUrl(long tradeId, long payMode, long itemIndex)
    {
        // Trade, pay mode and item index.
        Other_GetRechargeUrl.request req = new Other_GetRechargeUrl.request();
        req.tradeId = tradeId;
        req.payMode = payMode;
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.Other_GetRechargeUrl>(req, true);
    }

    public static void SendSetPayPalPay(long tradeId)
    {
        ReCharge_SetPayPalPay.request req = new ReCharge_SetPayPalPay.request();
        // The trade id goes into the request's id field.
        req.id = tradeId;
        SendProtocolMsg<Protocol.ReCharge_SetPayPalPay>(req, true);
    }

    public static void SendMobaiRechargeNpc(long npcRid)
    {
        // The npc rid is written to trid.
        RechargeRankProtocl_MobaiRechargeNpc.request req = new RechargeRankProtocl_MobaiRechargeNpc.request();
        req.trid = npcRid;
        SendProtocolMsg<Protocol.RechargeRankProtocl_MobaiRechargeNpc>(req, true);
    }

    public static void SendSetPayerMaxPay(long tradeId, string currency = "wxPay", string goodName = "")
    {
        // currency defaults to "wxPay" and goodName to "". platform is always 4.
        ReCharge_SetPayerMax.request req = new ReCharge_SetPayerMax.request();
        req.id = tradeId;
        req.currency = currency;
        req.goodName = goodName;
        req.platform = 4;
        SendProtocolMsg<Protocol.ReCharge_SetPayerMax>(req, true);
    }

    public static void SendGetRechargeCashUrl(long num, long payMode, long itemIndex)
    {
        // Amount with pay mode and item index.
        Other_RechargeCashUrl.request req = new Other_RechargeCashUrl.request();
        req.num = num;
        req.payMode = payMode;
        req.itemIndex = itemIndex;
        SendProtocolMsg<Protocol.Other_RechargeCashUrl>(req, true);
    }


    public static void SendExChangeMMItem(long earthNum, long warterNum, long fireNum, long windNum)
    {
        // Four element counts. The request names one field warterNum.
        Other_ExChangeMMItem.request req = new Other_ExChangeMMItem.request();
        req.earthNum = earthNum;
        req.warterNum = warterNum;
        req.fireNum = fireNum;
        req.windNum = windNum;
        SendProtocolMsg<Protocol.Other_ExChangeMMItem>(req, true);
    }


    public static void SendeatMMItem(List<Other_eatMMItem.request.mmitemIndex> itemIndexList, long petIndex, long eatType)
    {
        // Item list, pet and eat type, all passed through unchanged.
        Other_eatMMItem.request req = new Other_eatMMItem.request();
        req.itemIndexList = itemIndexList;
        req.petIndex = petIndex;
        req.eatType = eatType;
        SendProtocolMsg<Protocol.Other_eatMMItem>(req, true);
    }

    public static void SendWarpToExChangeMMItem()
    {
        // Empty request as a session send.
        Other_WarpToExChangeMMItem.request req = new Other_WarpToExChangeMMItem.request();
        SendProtocolMsg<Protocol.Other_WarpToExChangeMMItem>(req, true);
    }

    #endregion

    #region everyRechargeDate

    public static void SendLotteryEveryRechargeDate()
    {
        // Empty request as a session send.
        Lottery_LotteryEveryRechargeDate.request req = new Lottery_LotteryEveryRechargeDate.request();
        SendProtocolMsg<Protocol.Lottery_LotteryEveryRechargeDate>(req, true);
    }

    public static void SendLotteryEveryRechargeInfo(long date, long rid)
    {
        Lottery_LotteryEveryRechargeInfo.request req = new Lottery_LotteryEveryRechargeInfo.request();
        // Date on the rid-chosen socket.
        req.date = date;
        SendProtocolMsg<Protocol.Lottery_LotteryEveryRechargeInfo>(req, true, null, false, rid);
    }

    public static void SendLotteryEveryRechargeBuy(long date, long rid)
    {
        Lottery_LotteryEveryRechargeBuy.request req = new Lottery_LotteryEveryRechargeBuy.request();
        // Buy request for one date.
        req.date = date;
        SendProtocolMsg<Protocol.Lottery_LotteryEveryRechargeBuy>(req, true, null, false, rid);
    }

    #endregion

    /// <summary>
    /// 隐藏技能幻化
    /// </summary>
    public static void SendRealHideMode()
    {
        // Empty request as a session send.
        NewRole_RealHideMode.request req = new NewRole_RealHideMode.request();
        SendProtocolMsg<Protocol.NewRole_RealHideMode>(req, true);
    }

    #region 宠物融合

    public static void SendPetFusion(long mainPetIndex, long subPetIndex, long subExPetIndex)
    {
        // Main pet plus two additional pets.
        Pet_PetFusion.request req = new Pet_PetFusion.request();
        req.mainPetIndex = mainPetIndex;
        req.subPetIndex = subPetIndex;
        req.subExPetIndex = subExPetIndex;
        SendProtocolMsg<Protocol.Pet_PetFusion>(req, true);
    }



    #region 新自动战斗

    public static void SendFastBattleHandle(bool flg, long rid = 0)
    {
        // Flag on the rid-chosen socket.
        WaiGua_FastBattleHandle.request req = new WaiGua_FastBattleHandle.request();
        req.flg = flg;
        SendProtocolMsg<Protocol.WaiGua_FastBattleHandle>(req, true, null, false, rid);
    }

    /// <summary>
    /// 快捷战斗：角色设置
    /// </summary>
    public static void SendFastBattleRoleSettingChange(bool? firstRoleCmdFlg = null, long firstRoleCmd = 0,
        string skillID = null, string skillLevel = null,
        long firstRoleCmdArgTargetRule = -1, long rid = 0, string firstRoleCmdArgTarget = null,
        long roleCmdArgTargetRule = -1, long petCmdArgTargetRule = -1)
    {
        // Every argument is optional, and each field is written only when its argument differs
        // from its "not given" value: null for the flag, 0 or below for the command, empty for
        // strings, -1 for the rules. A rule of 0 is therefore sent, while a command of 0 is not.
        WaiGua_FastBattleSettingChange.request req = new WaiGua_FastBattleSettingChange.request();
        if (firstRoleCmdFlg != null) req.firstRoleCmdFlg = (bool)firstRoleCmdFlg;
        if (firstRoleCmd > 0) req.firstRoleCmd = firstRoleCmd;
        if (!string.IsNullOrEmpty(skillID)) req.firstRoleCmdArg = skillID;
        if (!string.IsNullOrEmpty(skillLevel)) req.firstRoleCmdArgEx = skillLevel;
        if (!string.IsNullOrEmpty(firstRoleCmdArgTarget)) req.firstRoleCmdArgTarget = firstRoleCmdArgTarget;
        if (firstRoleCmdArgTargetRule != -1) req.firstRoleCmdArgTargetRule = firstRoleCmdArgTargetRule;
        if (roleCmdArgTargetRule != -1) req.roleCmdArgTargetRule = roleCmdArgTargetRule;
        if (petCmdArgTargetRule != -1) req.petCmdArgTargetRule = petCmdArgTargetRule;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingChange>(req, true, null, false, rid);
    }

    /// <summary>
    /// 快捷战斗: 角色逃跑设置
    /// </summary>
    /// <param name="isAutoEscape"></param>
    /// <param name="rid"></param>
    public static void SendFastBattleRoleSettingTPChange(bool? isAutoEscape = null, long rid = 0)
    {
        // Reuses the setting message for the escape flag alone. A null leaves the request empty.
        WaiGua_FastBattleSettingChange.request req = new WaiGua_FastBattleSettingChange.request();
        if (isAutoEscape != null) req.isAutoEscape = (bool)isAutoEscape;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingChange>(req, true, null, false, rid);
    }

    /// <summary>
    /// 快捷战斗：宠物设置
    /// </summary>
    public static void SendFastBattlePetSettingChange(bool? firstPetCmdFlg = null, long firstPetCmd = 0,
        string skillID = null, string skillLevel = null,
        long firstPetCmdArgTargetRule = -1, long roleId = 0, string firstPetCmdArgTarget = null)
    {
        // Pet version of the role setting. The socket comes from roleId, and the same sentinels
        // apply.
        WaiGua_FastBattleSettingChange.request req = new WaiGua_FastBattleSettingChange.request();
        if (firstPetCmdFlg != null) req.firstPetCmdFlg = (bool)firstPetCmdFlg;
        if (firstPetCmd > 0) req.firstPetCmd = firstPetCmd;
        if (!string.IsNullOrEmpty(skillID)) req.firstPetCmdArg = skillID;
        if (!string.IsNullOrEmpty(skillLevel)) req.firstPetCmdArgEx = skillLevel;
        if (!string.IsNullOrEmpty(firstPetCmdArgTarget)) req.firstPetCmdArgTarget = firstPetCmdArgTarget;
        if (firstPetCmdArgTargetRule != -1) req.firstPetCmdArgTargetRule = firstPetCmdArgTargetRule;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingChange>(req, true, null, false, roleId);
    }

    public static void SendFastBattleRoleSettingHpChange(bool? hpRoleCmdFlg = null, string hpRoleCmdArg = null,
        string hpRoleCmdArgEx = null,
        long hpRoleHpRolePer = 0, long hpRoleHpPetPer = 0, long hpRoleHpRidePer = 0, long rid = 0)
    {
        // HP settings for the role. The percentages are written only when positive, so 0 cannot be
        // sent to clear one.
        WaiGua_FastBattleSettingHpChange.request req = new WaiGua_FastBattleSettingHpChange.request();
        if (hpRoleCmdFlg != null) req.hpRoleCmdFlg = (bool)hpRoleCmdFlg;
        if (hpRoleCmdArg != null) req.hpRoleCmdArg = hpRoleCmdArg;
        if (hpRoleCmdArgEx != null) req.hpRoleCmdArgEx = hpRoleCmdArgEx;
        if (hpRoleHpRolePer > 0) req.hpRoleHpRolePer = hpRoleHpRolePer;
        if (hpRoleHpPetPer > 0) req.hpRoleHpPetPer = hpRoleHpPetPer;
        if (hpRoleHpRidePer > 0) req.hpRoleHpRidePer = hpRoleHpRidePer;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingHpChange>(req, true, null, false, rid);
    }

    public static void SendFastBattlePetSettingHpChange(bool? hpPetCmdFlg = null, string hpPetCmdArg = null,
        string hpPetCmdArgEx = null,
        long hpPetHpRolePer = 0, long hpPetHpPetPer = 0, long hpPetHpRidePer = 0, long rid = 0)
    {
        // Pet counterpart with the same positive-only rule.
        WaiGua_FastBattleSettingHpChange.request req = new WaiGua_FastBattleSettingHpChange.request();
        if (hpPetCmdFlg != null) req.hpPetCmdFlg = (bool)hpPetCmdFlg;
        if (hpPetCmdArg != null) req.hpPetCmdArg = hpPetCmdArg;
        if (hpPetCmdArgEx != null) req.hpPetCmdArgEx = hpPetCmdArgEx;
        if (hpPetHpRolePer > 0) req.hpPetHpRolePer = hpPetHpRolePer;
        if (hpPetHpPetPer > 0) req.hpPetHpPetPer = hpPetHpPetPer;
        if (hpPetHpRidePer > 0) req.hpPetHpRidePer = hpPetHpRidePer;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingHpChange>(req, true, null, false, rid);
    }

    public static void SendFastBattleWPSettingHpChange(bool? hpItemCmdFlg = null, long hpItemHpRolePer = 0,
        long hpItemHpPetPer = 0, long hpItemHpRidePer = 0, long rid = 0)
    {
        // Item variant. Only the flag and the three positive percentages are written.
        WaiGua_FastBattleSettingHpChange.request req = new WaiGua_FastBattleSettingHpChange.request();
        if (hpItemCmdFlg != null) req.hpItemCmdFlg = (bool)hpItemCmdFlg;
        if (hpItemHpRolePer > 0) req.hpItemHpRolePer = hpItemHpRolePer;
        if (hpItemHpPetPer > 0) req.hpItemHpPetPer = hpItemHpPetPer;
        if (hpItemHpRidePer > 0) req.hpItemHpRidePer = hpItemHpRidePer;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingHpChange>(req, true, null, false, rid);
    }

    public static void SendFastBattleSettingMpChange(bool? MpRoleItemFlg = null, long MpRoleItemPer = -1,
        long rid = 0)
    {
        // The percentage is written when 0 or higher, so 0 can be sent here, while the default -1
        // skips it.
        WaiGua_FastBattleSettingMpChange.request req = new WaiGua_FastBattleSettingMpChange.request();
        if (MpRoleItemFlg != null) req.MpRoleItemFlg = (bool)MpRoleItemFlg;
        if (MpRoleItemPer >= 0) req.MpRoleItemPer = MpRoleItemPer;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingMpChange>(req, true, null, false, rid);
    }

    public static void SendFastBattleSettingRoleMpChange(bool? mpRoleCmdFlg = null, string mpRoleCmdArg = "",
        string mpRoleCmdArgEx = "",
        long mpRoleMpRolePer = -1, long rid = 0)
    {
        // Role MP-skill settings. The strings default to "" and are skipped when empty, and the
        // percentage is skipped only at -1.
        WaiGua_FastBattleSettingMpSkillChange.request req = new WaiGua_FastBattleSettingMpSkillChange.request();
        if (mpRoleCmdFlg != null) req.mpRoleCmdFlg = (bool)mpRoleCmdFlg;
        if (!string.IsNullOrEmpty(mpRoleCmdArg)) req.mpRoleCmdArg = mpRoleCmdArg;
        if (!string.IsNullOrEmpty(mpRoleCmdArgEx)) req.mpRoleCmdArgEx = mpRoleCmdArgEx;
        if (mpRoleMpRolePer != -1) req.mpRoleMpRolePer = mpRoleMpRolePer;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingMpSkillChange>(req, true, null, false, rid);
    }

    public static void SendFastBattleSettingPetMpChange(bool? mpPetCmdFlg = null, string mpPetCmdArg = "",
        string mpPetCmdArgEx = "",
        long mpPetMpRolePer = -1, long rid = 0)
    {
        // Pet version with the same rules.
        WaiGua_FastBattleSettingMpSkillChange.request req = new WaiGua_FastBattleSettingMpSkillChange.request();
        if (mpPetCmdFlg != null) req.mpPetCmdFlg = (bool)mpPetCmdFlg;
        if (!string.IsNullOrEmpty(mpPetCmdArg)) req.mpPetCmdArg = mpPetCmdArg;
        if (!string.IsNullOrEmpty(mpPetCmdArgEx)) req.mpPetCmdArgEx = mpPetCmdArgEx;
        if (mpPetMpRolePer != -1) req.mpPetMpRolePer = mpPetMpRolePer;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingMpSkillChange>(req, true, null, false, rid);
    }

    public static void SendFastBattleSettingReviveSkillChange(bool? reviveRoleFlg = null, string reviveRoleCmdArg = "",
        string reviveRoleCmdArgEx = "", long reviveTargetRule = 0, long rid = 0)
    {
        // The revive target rule is written only when positive, and the strings only when
        // non-empty.
        WaiGua_FastBattleSettingReviveSkillChange.request req =
            new WaiGua_FastBattleSettingReviveSkillChange.request();
        if (reviveRoleFlg != null) req.reviveRoleFlg = (bool)reviveRoleFlg;
        if (!string.IsNullOrEmpty(reviveRoleCmdArg)) req.reviveRoleCmdArg = reviveRoleCmdArg;
        if (!string.IsNullOrEmpty(reviveRoleCmdArgEx)) req.reviveRoleCmdArgEx = reviveRoleCmdArgEx;
        if (reviveTargetRule > 0) req.reviveTargetRule = reviveTargetRule;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingReviveSkillChange>(req, true, null, false, rid);
    }

    public static void SendFastBattleSettingReviveWPlChange(bool? reviveItemFlg = null, long reviveItemTargetRule = 0,
        long rid = 0)
    {
        // Item revive settings share the skill message. Only the item flag and rule are written.
        WaiGua_FastBattleSettingReviveSkillChange.request req =
            new WaiGua_FastBattleSettingReviveSkillChange.request();
        if (reviveItemFlg != null) req.reviveItemFlg = (bool)reviveItemFlg;
        if (reviveItemTargetRule > 0) req.reviveItemTargetRule = reviveItemTargetRule;
        SendProtocolMsg<Protocol.WaiGua_FastBattleSettingReviveSkillChange>(req, true, null, false, rid);
    }

    #endregion

    #region 捕捉设置

    public static void SendCatchPetSetting(bool? catchPetSettingFlg = null, long petId = 0, long hp = -1,
        bool? autoSaveDepot = null, long rid = 0)
    {
        // hp is written for 0 or above, and petId only when positive.
        WaiGua_CatchPetSetting.request req = new WaiGua_CatchPetSetting.request();
        if (catchPetSettingFlg != null) req.catchPetSettingFlg = (bool)catchPetSettingFlg;
        if (petId > 0) req.petId = petId;
        if (hp >= 0) req.hp = hp;
        if (autoSaveDepot != null) req.autoSaveDepot = (bool)autoSaveDepot;
        SendProtocolMsg<Protocol.WaiGua_CatchPetSetting>(req, true, null, false, rid);
    }

    public static void SendCatchPetSettingDQ(bool? autoDelete = null, long gj = 0, long fy = 0, long mj = 0,
        long rid = 0)
    {
        // The three numeric fields are written only when positive.
        WaiGua_CatchPetSetting.request req = new WaiGua_CatchPetSetting.request();
        if (autoDelete != null) req.autoDelete = (bool)autoDelete;
        if (gj > 0) req.gj = gj;
        if (fy > 0) req.fy = fy;
        if (mj > 0) req.mj = mj;
        SendProtocolMsg<Protocol.WaiGua_CatchPetSetting>(req, true, null, false, rid);
    }

    public static void SendCatchPetSettingDelInfo(long petId, long beginIndex, long lastIndex, long rid)
    {
        // All four fields are always written.
        WaiGua_CatchPetSettingDelInfo.request req = new WaiGua_CatchPetSettingDelInfo.request();
        req.petId = petId;
        req.beginIndex = beginIndex;
        req.lastIndex = lastIndex;
        SendProtocolMsg<Protocol.WaiGua_CatchPetSettingDelInfo>(req, true, null, false, rid);
    }

    #endregion

    #region 常规设置

    public static void SendNomalSettingHandlePet(long fightPetIndex = -1, long ridePetIndex = -1,
        bool? autoChangeFightPetFlg = null,
        Dictionary<long, WaiGua_NomalSettingHandlePet.request.autoChangeFightPetSetInfo> autoChangeFightPetSet = null,
        long rid = 0)
    {
        // -1 marks "no change" for both pet indexes, so index 0 is sent.
        WaiGua_NomalSettingHandlePet.request req = new WaiGua_NomalSettingHandlePet.request();
        if (fightPetIndex != -1) req.fightPetIndex = fightPetIndex;
        if (ridePetIndex != -1) req.ridePetIndex = ridePetIndex;
        if (autoChangeFightPetFlg != null) req.autoChangeFightPetFlg = (bool)autoChangeFightPetFlg;
        if (autoChangeFightPetSet != null) req.autoChangeFightPetSet = autoChangeFightPetSet;
        SendProtocolMsg<Protocol.WaiGua_NomalSettingHandlePet>(req, true, null, false, rid);
    }

    public static void SendNomalSettingEatExpItem(bool? autoEatExpItemFlg = null, List<long> eatTypeList = null,
        long rid = 0)
    {
        // The list is assigned only when given.
        WaiGua_NomalSettingEatExpItem.request req = new WaiGua_NomalSettingEatExpItem.request();
        if (autoEatExpItemFlg != null) req.autoEatExpItemFlg = (bool)autoEatExpItemFlg;
        if (eatTypeList != null) req.eatTypeList = eatTypeList;
        SendProtocolMsg<Protocol.WaiGua_NomalSettingEatExpItem>(req, true, null, false, rid);
    }

    public static void SendAutoEatOffLineItem(bool flg, long rid)
    {
        // The flag is always written.
        WaiGua_AutoEatOffLineItem.request req = new WaiGua_AutoEatOffLineItem.request();
        req.flg = flg;
        SendProtocolMsg<Protocol.WaiGua_AutoEatOffLineItem>(req, true, null, false, rid);
    }

    public static void SendNomalSettingHandleHeal(bool? autoRoleSkillHealFlg = null, long autoRoleSkillHealSkillId = 0,
        long autoRoleSkillHealSkillLevel = 0,
        long autoRoleSkillHealRolePer = 0, long autoRoleSkillHealPetPer = 0, bool? autoItemMpFlg = null,
        long autoItemMpPer = 0,
        bool? autoUseMpItemBagFullFlg = null, long autoUseMpItemBagFullNum = 0, long rid = 0)
    {
        // Every field is optional. The flags are skipped when null and the numbers when 0 or
        // below.
        WaiGua_NomalSettingHandleHeal.request req = new WaiGua_NomalSettingHandleHeal.request();
        if (autoRoleSkillHealFlg != null) req.autoRoleSkillHealFlg = (bool)autoRoleSkillHealFlg;
        if (autoRoleSkillHealSkillId > 0) req.autoRoleSkillHealSkillId = autoRoleSkillHealSkillId;
        if (autoRoleSkillHealSkillLevel > 0) req.autoRoleSkillHealSkillLevel = autoRoleSkillHealSkillLevel;
        if (autoRoleSkillHealRolePer > 0) req.autoRoleSkillHealRolePer = autoRoleSkillHealRolePer;
        if (autoRoleSkillHealPetPer > 0) req.autoRoleSkillHealPetPer = autoRoleSkillHealPetPer;
        if (autoItemMpFlg != null) req.autoItemMpFlg = (bool)autoItemMpFlg;
        if (autoItemMpPer > 0) req.autoItemMpPer = autoItemMpPer;
        if (autoUseMpItemBagFullFlg != null) req.autoUseMpItemBagFullFlg = (bool)autoUseMpItemBagFullFlg;
        if (autoUseMpItemBagFullNum > 0) req.autoUseMpItemBagFullNum = autoUseMpItemBagFullNum;
        SendProtocolMsg<Protocol.WaiGua_NomalSettingHandleHeal>(req, true, null, false, rid);
    }

    #endregion

    public static void SendNomalSettingEatExpItem(long petId = 0, long rid = 0)
    {
        // Despite sharing a name with the exp-item setting, this overload sends the catch-setting
        // clean request. petId is written only when positive.
        WaiGua_CatchPetSettingCleanDelInfo.request req = new WaiGua_CatchPetSettingCleanDelInfo.request();
        if (petId > 0) req.petId = petId;
        SendProtocolMsg<Protocol.WaiGua_CatchPetSettingCleanDelInfo>(req, true, null, false, rid);
    }

    #region 说话设置

    public static void SendGetAutoTalkToWorldInfo(long rid)
    {
        // Empty request on the rid-chosen socket.
        WaiGua_GetAutoTalkToWorldInfo.request req = new WaiGua_GetAutoTalkToWorldInfo.request();
        SendProtocolMsg<Protocol.WaiGua_GetAutoTalkToWorldInfo>(req, true, null, false, rid);
    }

    public static void SendAddAutoTalkToWorldInfo(AutoTalkInfo autoTalkInfo = null, bool? talkFlg = null,
        bool? colorTalkFlg = null,
        long delayTime = 0, long delTalkIndex = 0, long rid = 0)
    {
        // Adds or removes talk entries. delayTime and delTalkIndex are written only when positive.
        WaiGua_AddAutoTalkToWorldInfo.request req = new WaiGua_AddAutoTalkToWorldInfo.request();
        if (autoTalkInfo != null) req.autoTalkInfo = autoTalkInfo;
        if (talkFlg != null) req.talkFlg = (bool)talkFlg;
        if (colorTalkFlg != null) req.colorTalkFlg = (bool)colorTalkFlg;
        if (delayTime > 0) req.delayTime = delayTime;
        if (delTalkIndex > 0) req.delTalkIndex = delTalkIndex;
        SendProtocolMsg<Protocol.WaiGua_AddAutoTalkToWorldInfo>(req, true, null, false, rid);
    }

    public static void SendAutoTalkToWorldInfoChangeIndex(long beginIndex, long toIndex, long rid)
    {
        // Moves an entry from beginIndex to toIndex.
        WaiGua_AutoTalkToWorldInfoChangeIndex.request req = new WaiGua_AutoTalkToWorldInfoChangeIndex.request();
        req.beginIndex = beginIndex;
        req.toIndex = toIndex;
        SendProtocolMsg<Protocol.WaiGua_AutoTalkToWorldInfoChangeIndex>(req, true, null, false, rid);
    }

    public static void SendAutoTalkToWorldInfoOpenOrClose(long index, long rid)
    {
        // Toggles one entry by index.
        WaiGua_AutoTalkToWorldInfoOpenOrClose.request req = new WaiGua_AutoTalkToWorldInfoOpenOrClose.request();
        req.index = index;
        SendProtocolMsg<Protocol.WaiGua_AutoTalkToWorldInfoOpenOrClose>(req, true, null, false, rid);
    }

    public static void SendAutoTalkToDelWorldInfo(long index, long rid)
    {
        // Deletes one entry by index.
        WaiGua_AutoTalkToDelWorldInfo.request req = new WaiGua_AutoTalkToDelWorldInfo.request();
        req.index = index;
        SendProtocolMsg<Protocol.WaiGua_AutoTalkToDelWorldInfo>(req, true, null, false, rid);
    }

    public static void SendChangeTalkColor(long index, long rid)
    {
        // Color index on the NewRole message.
        NewRole_ChangeTalkColor.request req = new NewRole_ChangeTalkColor.request();
        req.index = index;
        SendProtocolMsg<Protocol.NewRole_ChangeTalkColor>(req, true, null, false, rid);
    }

    #endregion

    #region 点点设置

    public static void SendAutoRolePointSet(Dictionary<long, diyPointListInfo> autoPointDiyList = null,
        long autoSetPointType = -1, bool? allRoleSetFlg = null, long rid = 0)
    {
        // autoSetPointType is skipped only at -1, so 0 is sent.
        WaiGua_AutoRolePointSet.request req = new WaiGua_AutoRolePointSet.request();
        if (autoPointDiyList != null) req.autoPointDiyList = autoPointDiyList;
        if (autoSetPointType != -1) req.autoSetPointType = autoSetPointType;
        if (allRoleSetFlg != null) req.allRoleSetFlg = (bool)allRoleSetFlg;
        SendProtocolMsg<Protocol.WaiGua_AutoRolePointSet>(req, true, null, false, rid);
    }

    #endregion

    #endregion

    #region 宠物相关

    /// <summary>
    /// 一键装备宠物心智契约
    /// </summary>
    /// <param name="petIndex">宠物唯一ID</param>
    /// <param name="costIndex">消耗清单</param>
    /// <param name="rid">不清楚</param>
    public static void SendOneKeyMMWatch(long petIndex, long costIndex, long rid)
    {
        // Both indexes on the rid-chosen socket.
        NewPet_OneKeyMMWatch.request req = new NewPet_OneKeyMMWatch.request();
        req.petIndex = petIndex;
        req.costIndex = costIndex;
        SendProtocolMsg<Protocol.NewPet_OneKeyMMWatch>(req, true, null, false, rid);
    }

    #endregion

    #region 魔界金融

    public static void SendGetTaskInfo()
    {
        // Empty request as a session send.
        NewRoleWTask_GetTaskInfo.request req = new NewRoleWTask_GetTaskInfo.request();
        SendProtocolMsg<Protocol.NewRoleWTask_GetTaskInfo>(req, true);
    }

    public static void SendUploadWTask(long uniqueIndex, long petIndex = 0)
    {
        NewRoleWTask_UploadWTask.request req = new NewRoleWTask_UploadWTask.request();
        // petIndex defaults to 0 and is always written.
        req.uniqueIndex = uniqueIndex;
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewRoleWTask_UploadWTask>(req, true);
    }

    public static void SendUploadWtaskMarket(long uniqueIndex, long realPrice, long rewardCurrency, long finishTime)
    {
        // All four values are written unchanged.
        NewRoleWTask_UploadWtaskMarket.request req = new NewRoleWTask_UploadWtaskMarket.request();
        req.uniqueIndex = uniqueIndex;
        req.realPrice = realPrice;
        req.rewardCurrency = rewardCurrency;
        req.finishTime = finishTime;
        SendProtocolMsg<Protocol.NewRoleWTask_UploadWtaskMarket>(req, true);
    }

    public static void SendGetWtaskMarketInfo(long beginIndex, long lastIndex, long rewardCurrency, long sortType = -1)
    {
        // sortType is written only when not -1.
        NewRoleWTask_GetWtaskMarketInfo.request req = new NewRoleWTask_GetWtaskMarketInfo.request();
        req.beginIndex = beginIndex;
        req.lastIndex = lastIndex;
        req.rewardCurrency = rewardCurrency;
        if (sortType != -1) req.sortType = sortType;
        SendProtocolMsg<Protocol.NewRoleWTask_GetWtaskMarketInfo>(req, true);
    }

    public static void SendGetWtaskMarketInfo(long uniqueIndex)
    {
        // This overload sends the single-entry message by unique index.
        NewRoleWTask_GetWtaskMarket.request req = new NewRoleWTask_GetWtaskMarket.request();
        req.uniqueIndex = uniqueIndex;
        SendProtocolMsg<Protocol.NewRoleWTask_GetWtaskMarket>(req, true);
    }

    public static void SendGetMyDoWtask()
    {
        // Empty request as a session send.
        NewRoleWTask_GetMyDoWtask.request req = new NewRoleWTask_GetMyDoWtask.request();
        SendProtocolMsg<Protocol.NewRoleWTask_GetMyDoWtask>(req, true);
    }

    public static void SendGetMyHelpWtask()
    {
        // Empty request as a session send.
        NewRoleWTask_GetMyHelpWtask.request req = new NewRoleWTask_GetMyHelpWtask.request();
        SendProtocolMsg<Protocol.NewRoleWTask_GetMyHelpWtask>(req, true);
    }

    public static void SendFinishMarketWtask(long uniqueIndex, long petIndex)
    {
        NewRoleWTask_FinishMarketWtask.request req = new NewRoleWTask_FinishMarketWtask.request();
        // Entry with the pet used to finish it.
        req.uniqueIndex = uniqueIndex;
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewRoleWTask_FinishMarketWtask>(req, true);
    }

    public static void SendGiveUpMarketWtask(long uniqueIndex)
    {
        NewRoleWTask_GiveUpMarketWtask.request req = new NewRoleWTask_GiveUpMarketWtask.request();
        // Gives up one entry.
        req.uniqueIndex = uniqueIndex;
        SendProtocolMsg<Protocol.NewRoleWTask_GiveUpMarketWtask>(req, true);
    }

    public static void SendGetGiveUpMarketWtask(long uniqueIndex)
    {
        NewRoleWTask_GetGiveUpMarketWtask.request req = new NewRoleWTask_GetGiveUpMarketWtask.request();
        // Unique index only.
        req.uniqueIndex = uniqueIndex;
        SendProtocolMsg<Protocol.NewRoleWTask_GetGiveUpMarketWtask>(req, true);
    }

    public static void SendRestoreMarketWtask(long uniqueIndex)
    {
        NewRoleWTask_RestoreMarketWtask.request req = new NewRoleWTask_RestoreMarketWtask.request();
        // Unique index only.
        req.uniqueIndex = uniqueIndex;
        SendProtocolMsg<Protocol.NewRoleWTask_RestoreMarketWtask>(req, true);
    }

    public static void SendGetMyHelpWtaskUpRecord()
    {
        // Empty request as a session send.
        NewRoleWTask_GetMyHelpWtaskUpRecord.request req = new NewRoleWTask_GetMyHelpWtaskUpRecord.request();
        SendProtocolMsg<Protocol.NewRoleWTask_GetMyHelpWtaskUpRecord>(req, true);
    }

    public static void SendGetMyHelpWtaskDoRecord()
    {
        // Empty request as a session send.
        NewRoleWTask_GetMyHelpWtaskDoRecord.request req = new NewRoleWTask_GetMyHelpWtaskDoRecord.request();
        SendProtocolMsg<Protocol.NewRoleWTask_GetMyHelpWtaskDoRecord>(req, true);
    }

    public static void SendSetXollaPay(string invoicId, string code, string token, long tradeId)
    {
        // Invoice, code, token and trade id, written unchanged.
        ReCharge_SetXollaPay.request req = new ReCharge_SetXollaPay.request();
        req.invoicId = invoicId;
        req.code = code;
        req.token = token;
        req.tradeId = tradeId;
        SendProtocolMsg<Protocol.ReCharge_SetXollaPay>(req, true);
    }

    public static void SendUploadWTRoleTaskToMarket(long taskId, long realPrice, long rewardCurrency,
        long finishTime = 1800)
    {
        // finishTime defaults to 1800 when omitted.
        RoleTaskWTask_UploadWTRoleTaskToMarket.request req = new RoleTaskWTask_UploadWTRoleTaskToMarket.request();
        req.taskId = taskId;
        req.realPrice = realPrice;
        req.rewardCurrency = rewardCurrency;
        req.finishTime = finishTime;
        SendProtocolMsg<Protocol.RoleTaskWTask_UploadWTRoleTaskToMarket>(req, true);
    }

    public static void SendGetTaskFromMarket(long beginIndex, long lastIndex, long rewardCurrency, long sortType,
        long setId)
    {
        // All five filters are always written.
        RoleTaskWTask_GetTaskFromMarket.request req = new RoleTaskWTask_GetTaskFromMarket.request();
        req.beginIndex = beginIndex;
        req.lastIndex = lastIndex;
        req.rewardCurrency = rewardCurrency;
        req.sortType = sortType;
        req.setId = setId;
        SendProtocolMsg<Protocol.RoleTaskWTask_GetTaskFromMarket>(req, true);
    }

    public static void SendfinishWTRoleTaskToMarket(long uniqueIndex, List<long> petIndexList)
    { 
        // Entry with the list of pets used.
        RoleTaskWTask_finishWTRoleTaskToMarket.request req = new RoleTaskWTask_finishWTRoleTaskToMarket.request();
        req.uniqueIndex = uniqueIndex;
        req.petIndexList = petIndexList;
        SendProtocolMsg<Protocol.RoleTaskWTask_finishWTRoleTaskToMarket>(req, true);
    }

    public static void SenddownloadWTRoleTaskToMarket(long taskId)
    {
        // Task id only.
        RoleTaskWTask_downloadWTRoleTaskToMarket.request req = new RoleTaskWTask_downloadWTRoleTaskToMarket.request();
        req.taskId = taskId;
        SendProtocolMsg<Protocol.RoleTaskWTask_downloadWTRoleTaskToMarket>(req, true);
    }

    public static void SendGetTaskUploadInfo()
    {
        // Empty request as a session send.
        RoleTaskWTask_GetTaskUploadInfo.request req = new RoleTaskWTask_GetTaskUploadInfo.request();
        SendProtocolMsg<Protocol.RoleTaskWTask_GetTaskUploadInfo>(req, true);
    }
    #endregion

    #region 成长基金

    public static void SendRoleLevelActivityInfo()
    {
        // Empty request as a session send.
        Activity_RoleLevelActivityInfo.request req = new Activity_RoleLevelActivityInfo.request();
        SendProtocolMsg<Protocol.Activity_RoleLevelActivityInfo>(req, true);
    }

    public static void SendRoleLevelActivityGetReward(long rewardId)
    {
        Activity_RoleLevelActivityGetReward.request req = new Activity_RoleLevelActivityGetReward.request();
        // Reward id only.
        req.rewardId = rewardId;
        SendProtocolMsg<Protocol.Activity_RoleLevelActivityGetReward>(req, true);
    }

    public static void SendRoleLevelActivityRecord()
    {
        // Empty request as a session send.
        Activity_RoleLevelActivityRecord.request req = new Activity_RoleLevelActivityRecord.request();
        SendProtocolMsg<Protocol.Activity_RoleLevelActivityRecord>(req, true);
    }

    #endregion

    /// <summary>
    /// 通过技能恢复HP
    /// </summary>
    /// <param name="skillId"></param>
    /// <param name="skillLevel"></param>
    /// <param name="targetRid"></param>
    /// <param name="targetRidPetIndex"></param>
    /// <param name="rid"></param>
    public static void SendHealBySkill(long skillId, long skillLevel, long targetRid, long targetRidPetIndex, long rid)
    {
        // Skill, level, target role and target pet index on the rid-chosen socket.
        NewRole_HealBySkill.request req = new NewRole_HealBySkill.request();
        req.skillId = skillId;
        req.skillLevel = skillLevel;
        req.targetRid = targetRid;
        req.targetRidPetIndex = targetRidPetIndex;
        SendProtocolMsg<Protocol.NewRole_HealBySkill>(req, true, null, false, rid);
    }

    

    public static void SendGetRankDateList()
    {
        // The no-argument overload asks for the list of rank dates.
        RechargeRankProtocl_GetRankDateList.request req = new RechargeRankProtocl_GetRankDateList.request();
        SendProtocolMsg<Protocol.RechargeRankProtocl_GetRankDateList>(req, true);
    }

    public static void SendGetRankDateList(long overDate)
    {
        // With a date, a different message is sent: the rank info for that date.
        RechargeRankProtocl_GetRechargeRankInfo.request req = new RechargeRankProtocl_GetRechargeRankInfo.request();
        req.overDate = overDate;
        SendProtocolMsg<Protocol.RechargeRankProtocl_GetRechargeRankInfo>(req, true);
    }

    #region 点化相关

    public static void SendRoleOffLine()
    {
        // Empty AFK request as a session send.
        NewRole_RoleAfk.request req = new NewRole_RoleAfk.request();
        SendProtocolMsg<Protocol.NewRole_RoleAfk>(req, true);
    }

    #endregion

    public static void SendGetPetRecycleInfo(long beginIndex, long lastIndex)
    {
        // Index range into the recycle list.
        NewPet_GetPetRecycleInfo.request req = new NewPet_GetPetRecycleInfo.request();
        req.beginIndex = beginIndex;
        req.lastIndex = lastIndex;
        SendProtocolMsg<Protocol.NewPet_GetPetRecycleInfo>(req, true);
    }

    public static void SendGetPetFromRecycle(long uniqueIndex)
    {
        // Restores one pet by unique index.
        NewPet_GetPetFromRecycle.request req = new NewPet_GetPetFromRecycle.request();
        req.uniqueIndex = uniqueIndex;
        SendProtocolMsg<Protocol.NewPet_GetPetFromRecycle>(req, true);
    }

    public static void SendGetPartnerInfo()
    {
        // Empty request as a session send.
        NewPet_GetPartnerInfo.request req = new NewPet_GetPartnerInfo.request();
        SendProtocolMsg<Protocol.NewPet_GetPartnerInfo>(req, true);
    }

    /// <summary>
    /// 飞鹰镖新
    /// </summary>
    /// <param name="targetId"></param>
    /// <param name="aItemIndex"></param>
    /// <param name="bItemIndex"></param>
    /// <param name="cItemIndex"></param>
    /// <param name="useRateItemNum"></param>
    public static void SendNewItemForNewHandle(long targetId, long aItemIndex, long bItemIndex, long cItemIndex,
        long useRateItemNum)
    {
        // Three item indexes plus a rate item count, all passed through unchanged.
        ItemHandle_NewItemForNewHandle.request req = new ItemHandle_NewItemForNewHandle.request();
        req.targetId = targetId;
        req.aItemIndex = aItemIndex;
        req.bItemIndex = bItemIndex;
        req.cItemIndex = cItemIndex;
        req.useRateItemNum = useRateItemNum;
        SendProtocolMsg<Protocol.ItemHandle_NewItemForNewHandle>(req, true);
    }

    public static void SendAddEggGrow(long petIndex, long mItemId, long rid)
    {
        // Pet with the growth item id.
        NewPet_AddEggGrow.request req = new NewPet_AddEggGrow.request();
        req.petIndex = petIndex;
        req.mItemId = mItemId;
        SendProtocolMsg<Protocol.NewPet_AddEggGrow>(req, true, null, false, rid);
    }

    public static void SendAddEggTime(long petIndex, long rid)
    {
        // Pet index on the rid-chosen socket.
        NewPet_AddEggTime.request req = new NewPet_AddEggTime.request();
        req.petIndex = petIndex;
        SendProtocolMsg<Protocol.NewPet_AddEggTime>(req, true, null, false, rid);
    }

    /// <summary>
    /// 角色移动
    /// </summary>
    /// <param name="map"></param>
    /// <param name="newWalkPath"></param>
    /// <param name="dir"></param>
    public static void SendRoleWalk(long map, List<Role_RoleWalk.request.WalkPos> newWalkPath, long dir)
    {
        Role_RoleWalk.request req = new Role_RoleWalk.request();
        // The path list is assigned as given. It is not a session send, so walking steps never
        // register a name.
        req.walkPath = newWalkPath;
        req.map = map;
        req.dir = dir;
        SendProtocolMsg<Protocol.Role_RoleWalk>(req);
    }

    public static void SendHandleRandArua(long petIndex, bool cancle)
    {
        // cancle is passed through unchanged.
        NewPet_HandleRandArua.request req = new NewPet_HandleRandArua.request();
        req.petIndex = petIndex;
        req.cancle = cancle;
        SendProtocolMsg<Protocol.NewPet_HandleRandArua>(req, true);
    }

    public static void SendGetRoleMagicInfo()
    {
        // Empty request as a session send.
        NewRole_GetRoleMagicInfo.request req = new NewRole_GetRoleMagicInfo.request();
        SendProtocolMsg<Protocol.NewRole_GetRoleMagicInfo>(req, true);
    }

    public static void SendMustExistBattle(long rid = 0)
    {
        Battle_MustExistBattle.request req = new Battle_MustExistBattle.request();
        // Empty request without session.
        SendProtocolMsg<Protocol.Battle_MustExistBattle>(req, false, null, false, rid);
    }

    public static void SendGetRechargeCritList()
    {
        // Empty request as a session send.
        var req = new ReCharge_GetRechargeCritList.request();
        SendProtocolMsg<Protocol.ReCharge_GetRechargeCritList>(req, true);
    }

    public static void SendNewManorFightReg()
    {
        // Empty request as a session send.
        var req = new NewGuild_NewManorFightReg.request();
        SendProtocolMsg<Protocol.NewGuild_NewManorFightReg>(req, true);
    }
    public static void SendGetNewManorFightInfo()
    {
        // Empty request as a session send.
        var req = new NewGuild_GetNewManorFightInfo.request();
        SendProtocolMsg<Protocol.NewGuild_GetNewManorFightInfo>(req, true);
    }
}
