/*
 * Handles role-related protocol messages on the client and holds helpers for role data. Each
 * handler takes a decoded Sproto message and the rid of the account it arrived for. It casts the
 * message to its concrete request or response type, updates shared state such as the Role
 * singleton, Friend and the static blacklist on Role, broadcasts EventManager events, and returns
 * either a MessageRouteArg with the fields later code reads or null. Role attribute updates go
 * through MakeRoleInfoArg, which decides whether an update belongs to the account's own role or to
 * another role cached in its otherRoles map. The static helpers derive levels and experience from
 * the configured Exp table and pick ride images from RoleDefine.m_RoleMetamoList.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Sproto;
using UnityEngine;
using SprotoType;
using UnityEngine.UI;
using UnityEngine.Events;

public class RoleLogic
{
    /// <summary>
    /// Shared access point; every call returns the one instance held by Singleton&lt;RoleLogic&gt;.
    /// </summary>
    public static RoleLogic Instance { get { return Singleton<RoleLogic>.Instance; } }
    /// <summary>
    /// Object pool that OnRoleHideMode returns unloaded role GameObjects to.
    /// </summary>
    private GoManager m_GoManager = Singleton<GoManager>.Instance;

    /// <summary>
    /// Server area list that getAllRidInfo searches for the current game server's role list.
    /// </summary>
    private AreaList m_AreaList = Singleton<AreaList>.Instance;

	//角色登陆时调用一次 用于重设 一些不会被重置的信息
	public void OnRoleLogin()
	{
        // Only the main Role singleton and the Friend singleton are reset here; roles of other
        // accounts held in MultiDataMgr are left as they are.
        Friend friend = Singleton<Friend>.Instance;

        var roleInfo = Singleton<Role>.Instance;

        roleInfo.itemInfos.Clear();
        roleInfo.petInfos.Clear();

        // skills, buffs and otherRoles are checked for null before clearing because they may not
        // have been created yet. The other collections are cleared without a check.
        if (roleInfo.roleAttr.skills != null)
        {
            roleInfo.roleAttr.skills.Clear();
        }

        roleInfo.taskInfos.Clear();
        roleInfo.buffInfos.Clear();

        if (roleInfo.roleAttr.buffs != null)
        {
            roleInfo.roleAttr.buffs.Clear();
        }

        roleInfo.emailInfo.Clear();

        friend.m_FirendApplyList.Clear();
        friend.m_FirendList.Clear();
        friend.m_FriendChatList.Clear();

        if (roleInfo.otherRoles != null)
        {
            roleInfo.otherRoles.Clear();
        }
    }

    /// <summary>
    /// Receives the exit response and returns no route argument.
    /// </summary>
    public MessageRouteArg RoleExitResponse(SprotoTypeBase _resp, long rid)
    {
        return null;
    }

    public MessageRouteArg OnRoleCreateResponse(SprotoTypeBase _resp, long rid)
    {
        // Every handler uses `as` to cast. A message of any other type gives null, and the first
        // field read then throws, so the router must pair each handler with its matching message
        // type.
        Role_RoleCreate.response req = _resp as Role_RoleCreate.response;

        MessageRouteArg arg = new MessageRouteArg();

        // The route argument takes the rid from the server's response, not the rid parameter,
        // because the newly created role's id only exists in the response.
        arg.rid = req.rid;

        return arg;
    }

    public MessageRouteArg OnRoleLoginCompleteResponse(SprotoTypeBase _resp, long rid)
    {
        // The system announcement runs only while Role.hadLoginRid holds no entries, so it fires
        // for the first account to finish logging in and not for later ones.
        if (Role.hadLoginRid.Count == 0)
        {
            SingletonTemplate<DataManager>.Instance.SystemAnnouce();
        }

        var arg = new MessageRouteArg();
        arg.rid = rid;

        return arg;
    }

    public MessageRouteArg OnRoleLoginResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_RoleLogin.response;

        var arg = new MessageRouteArg();
        arg.rid = rid;

        // The flag is set before the IP check, so it is true even when the login is then rejected.
        Common.roleLoginResponse = true;

        // Both the presence bit and the value must be set. If the server reports the IP limit, the
        // client shows the message, broadcasts OnREPLACE, moves the state machine to LoginOut and
        // returns null, so OnRoleLoginOk is never broadcast.
        if (req.HasIpMaxFlg && req.ipMaxFlg)
        {
            // 服务端返回IP已达上限
            string msg = LanguageUtil.GetLanguageMsgByID(40000000105);
            EventManager.OnREPLACE.BroadcastMessage();
            UITool.ShowRollTipMsgBox(msg, true);

            SingletonTemplate<StateMachine>.Instance.ChangeState<LoginOut>(new LoginOutParam(true), null);

            return null;
        }

        EventManager.OnRoleLoginOk.BroadcastMessage(rid);

        return arg;
    }

    public MessageRouteArg OnRoleWarpResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_RoleWarp.response;

        // Listeners get the server's result together with the rid of the account that warped.
        EventManager.OnWarpPointOk.BroadcastMessage(req.isOK, rid);

        return null;
    }


    public MessageRouteArg OnRolePetBoxResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_PetBoxInfoHandle.response;

        var arg = new MessageRouteArg();

        // Copies the regular and the free-for-all pet box data into the route argument unchanged,
        // with the flag that says which one applies.
        arg.petBoxInfo = req.petBoxInfo;   // 宠物宝箱
        arg.activityExtra = req.extra;     // 活动额外信息
        arg.petBoxInfoIsMM = req.isMM;     // 是否大乱斗宠物宝箱
        arg.mmBoxInfo = req.mmBoxInfo;     // 大乱斗宠物宝箱

        return arg;
    }

    public MessageRouteArg OnSendBlackListRequest(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_SendBlackList.request;


        // A non-empty full list replaces the cached blacklist. blackRidList then points at the
        // message's own list object, and blackRid is rebuilt from it, so the two collections hold
        // the same rids. An absent or empty list leaves both untouched.
        if (req.HasBlackList && req.blackList.Count > 0)
        {
            Role.blackRidList = req.blackList;
            Role.blackRid.Clear();
            for (int i = 0; i < Role.blackRidList.Count; i++)
            {
                Role.blackRid.Add(Role.blackRidList[i].rid);
            }
        }

        if (req.HasBlackone)
        {
            // A single entry with headId of 0 or more adds that rid once. The Contains check stops
            // duplicates in both collections. A headId below 0 removes the rid.
            if (req.blackone.headId > -1)//增加
            {
                if (!Role.blackRid.Contains(req.blackone.rid))
                {
                    Role.blackRid.Add(req.blackone.rid);
                    Role.blackRidList.Add(req.blackone);
                }
            }
            else
            {
                Role.blackRid.Remove(req.blackone.rid);
                // Removes each list entry whose rid matches the one the server sent.
                for (int i= 0;i< Role.blackRidList.Count;i++)
                {
                    if (Role.blackRidList[i].rid == req.blackone.rid)
                    {
                        Role.blackRidList.RemoveAt(i);
                    }
                }
            }
        }
        return null;
    }


    public MessageRouteArg OnBattlePvPRequest(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Battle_BattlePvPRequest.request;
     
        // For the logged-in account, a confirm box is shown, and the accept reply is sent only
        // when the player picks OK. The reply carries the requester's rid, not the local one.
        if (Role.curLoginRid == rid)
        {
            UnityAction<EResult> ConfirmMsgBoxReturn_1 = delegate (EResult result)
            {
                if (result == EResult.OK)
                {
                    ClientSendProtocolMsg.SendBattlePvPResponse((req.requestRid));
                }
            };
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70715, req.name), ConfirmMsgBoxReturn_1, true), true);
        }
        else
        {
            // For any other account, no box is shown. Instead, notifyType 9999 and an arg holding
            // the requester's rid and name are stored on that account's Role object.
            Role role = MultiDataMgr<Role>.GetEx(rid);
            role.notifyType = 9999;
            SprotoType.CommonNotifyArg arg = new SprotoType.CommonNotifyArg();
            arg.rid = req.requestRid;
            arg.name = req.name;
            role.notifyArg = arg;
        }

        return null;
    }

    public MessageRouteArg OnRequestNavigateResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Task_RequestNavigate.response;


        // Both navigation handlers raise the same OnRequestNavigate event with the server's isOK
        // value, so listeners cannot tell a task navigation from a treasure dig navigation.
        EventManager.OnRequestNavigate.BroadcastMessage(req.isOK);

        return null;
    }

    public MessageRouteArg OnRequestDigNavigateResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_DigTreasure.response;


        EventManager.OnRequestNavigate.BroadcastMessage(req.isOK);

        return null;
    }

    public MessageRouteArg OnTransBeginNotifyResponse(SprotoTypeBase _resp, long rid)
    {
        return null;
    }


    public MessageRouteArg OnTransOverNotifyResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_TransOverNotify.request;

        MessageRouteArg arg = new MessageRouteArg();
        // Only the name from the transfer-over notice is passed on; rid is not set on the
        // argument.
        arg.name = req.name;

        return arg;
    }

    public MessageRouteArg OnSuspendTransResponse(SprotoTypeBase _resp, long rid)
    {
        return null;
    }

    public MessageRouteArg ItemBookResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Item_ItemBook.response;

        var arg = new MessageRouteArg();
        // Passes the booking result and the item id straight through.
        arg.itemBookSuccess = req.success;
        arg.itemBookItemId = req.itemId;
        return arg;
    }

    /// <summary>
    /// Most recent switch command list, written by both RoleSwitchInfo and RoleSwitchInfoRequest.
    /// Whichever of those messages arrives last decides its contents.
    /// </summary>
    public List<RoleSwitchInfo> roleSwitchInfos;
    /// <summary>
    /// Stores the command list, the activity dungeon type and the extra activity data in the
    /// argument. It also caches the list in roleSwitchInfos, then broadcasts roleNomalFb with the
    /// same argument before returning it.
    /// </summary>
    public MessageRouteArg RoleSwitchInfo(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_NomalHandle.response;

        MessageRouteArg arg = new MessageRouteArg();
        arg.RoleSwitchInfo = req.cmdInfo;
        arg.ActivityFuBenType = req.type;
        arg.activityExtra = req.extra;
        roleSwitchInfos = req.cmdInfo;
        EventManager.roleNomalFb.BroadcastMessage(rid, arg);
        return arg;
    }

    public MessageRouteArg LuckDrawResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Item_LuckDraw.response;

        var arg = new MessageRouteArg();

        arg.luckDrawItemId = req.itemId;
        // Item count and draw id are narrowed to int; the item id keeps its original type.
        arg.luckDrawItemNum = (int)req.itemNum;
        arg.luckDrawId = (int)req.ID;

        return arg;
    }


    public MessageRouteArg QuestionEveryDayResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_EveryDayQuestion.response;

        var arg = new MessageRouteArg();

        // Result and question number are narrowed to int. isRight is a separate flag for whether
        // the answer was correct.
        arg.questionResult = (int)req.result;
        arg.questionNo = (int)req.no;
        arg.questionRight = req.isRight;

        return arg;
    }

    public MessageRouteArg NewEmailInfoResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Email_NewEmailInfo.response;

        var arg = new MessageRouteArg();

        // Email list, current page and page total come from the response. allNum is put into
        // videosMaxPage.
        arg.newEmailList = req.emailInfo;
        arg.newEmailPage = (int)req.page;
        arg.newEmailAllPage = (int)req.allPage;
        arg.videosMaxPage = (int)req.allNum;  //为了安全诈临时用这个

        return arg;
    }

    public MessageRouteArg OnNewUploadResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_NewUpload.request;

        var arg = new MessageRouteArg();

        // The argument rid is the uploading role's id from the message, not the receiving
        // account's rid.
        arg.rid = req.uploadRid;
        arg.itemInfo = req.itemInfo;
   
        arg.petInfo = req.petInfo;
        return arg;
    }

    public MessageRouteArg OnNewDownloadResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_NewDownload.request;

        var arg = new MessageRouteArg();

        // As with uploads, the rid is the downloading role's id taken from the message.
        arg.rid = req.downloadRid;
        arg.itemInfo = req.itemInfo;
        arg.petInfo = req.petInfo;

        return arg;
    }

    public MessageRouteArg BankInfo(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Other_Bank.response;
        var arg = new MessageRouteArg();

        // maxPage is narrowed to int for paging the bank data.
        arg.bankDatas = req.bankDatas;
        arg.maxPage = (int)req.maxPage;

        return arg;
    }

    public MessageRouteArg OnLockTransResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_LockTrans.request;
        var arg = new MessageRouteArg();

        // The argument's result field carries the transfer lock flag.
        arg.result = req.transLock;

        return arg;
    }

    /// <summary>
    /// 跨服聊天同步公会求助ID
    /// </summary>
    public MessageRouteArg OnSyncSliceChatRequest(SprotoTypeBase _req, long rid)
    {
        var req = _req as Role_SyncSliceChat.request;

        var arg = new MessageRouteArg();

        // The rid comes from the message body, so it can name a role other than the receiving
        // account.
        arg.rid = req.rid;
        arg.sliceChatId = req.sliceChatId;

        return arg;
    }



    public MessageRouteArg RoleSwitchInfoRequest(SprotoTypeBase _req, long rid)
    {
        var req = _req as Role_SwitchRoleInfo.request;

        MessageRouteArg arg = new MessageRouteArg();
        // Same caching as RoleSwitchInfo, but without the type, extra data or the roleNomalFb
        // broadcast.
        arg.RoleSwitchInfo = req.cmdInfo;
        roleSwitchInfos = req.cmdInfo;

        return arg;
    }

    public MessageRouteArg OnGetRoleDetailResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_GetRoleDetail.response;

        MessageRouteArg arg = new MessageRouteArg();
        // The full attribute set goes into roleInfo without passing through MakeRoleInfoArg, so no
        // cached role data is updated here.
        arg.roleInfo = req.roleAttr;

        return arg;
    }

    public MessageRouteArg OnGetAllTransInfoResponse(SprotoTypeBase _resp, long rid)
    {
        var req = _resp as Role_GetAllTransInfo.response;

        MessageRouteArg arg = new MessageRouteArg();
        // The response field names differ (leftInfo and righInfo); they map to the left and right
        // transfer slots of the argument.
        arg.leftTransInfo = req.leftInfo;
        arg.rightTransInfo = req.righInfo;

        return arg;
    }




    /// <summary>
    /// Callback form of the PvP accept. data must box a long rid, because the cast unboxes it
    /// directly and another type throws.
    /// </summary>
    public void BattlePvpResponseCallback(bool result, object data)
    {
        if (result == true)
        {
            ClientSendProtocolMsg.SendBattlePvPResponse((long)data);
        }
    }

    /// <summary>
    /// Returns the experience gained between two (level, exp) states, or 0 when the config sets
    /// btServer. When the level rises, it sums the Exp table entry for each level passed, then adds
    /// the change in in-level exp on the last step. Example: before is level 3 with 40 exp, after
    /// is level 5 with 10 exp, and the entries for levels 3 and 4 are 100 and 200. That gives 100,
    /// then 200 + (10 - 40), for a total of 270.
    /// </summary>
    public static long CacleDiffExp(long beforeLevel, long beforeExp, long afterLevel, long afterExp)
    {
        long exp = 0;

        if (Common.m_Configs.GetConfig().btServer == false)
        {
            if (afterLevel > beforeLevel)
            {
                for (long i = beforeLevel; i < afterLevel; ++i)
                {
                    Data.ExpDefine expDef = Common.m_Configs.GetExpByID((int)i);
                    // A level with no Exp entry adds nothing. If that is the final level, the
                    // in-level difference is skipped as well.
                    if (expDef != null)
                    {    
                        exp += expDef.exp;

                        if ((i + 1) >= afterLevel)
                        {
                            exp += afterExp - beforeExp;
                        }
                    }
                }
            }
            else
            {
                // Same or lower level: only the in-level difference counts, which is negative when
                // exp dropped.
                exp = afterExp - beforeExp;
            }
        }
        return exp;
    }

    //把消息封装到MessageRouteArg并返回
    private MessageRouteArg MakeRoleInfoArg(RoleAttr respRoleAttr, long rid)
    {
        //没有rid 直接返回
        if (!respRoleAttr.HasRid)
        {
            return null;
        }

        if (respRoleAttr.HasStatus == true)
        {
            // Updates that carry a status are checked by AOIHandler first. If it refuses, the
            // message is dropped with null and no events fire.
            if (!SingletonTemplate<AOIHandler>.Instance.CanUpdate(rid, respRoleAttr))
            {
                return null;
            }
        }

        MessageRouteArg arg = new MessageRouteArg();

        // The main role snapshot is copied and the attributes are filtered into the account's own
        // role before the branch. This happens even when the message turns out to be about another
        // role.
        SingletonTemplate<AOIHandler>.Instance.CopyMainRole(rid);

        var mainRole = MultiDataMgr<Role>.GetEx(rid);

        SingletonTemplate<AOIHandler>.Instance.FilterRoleData(respRoleAttr, mainRole);

        // Four cases: the account is or is not the logged-in one, and the message is or is not
        // about that account's own role. Own-role updates set isMainRole. Other roles are merged
        // into mainRole.otherRoles.
        if (mainRole.roleAttr.rid == Role.curLoginRid)    //这是主登陆玩家
        {
            if (respRoleAttr.rid == Role.curLoginRid)     //这个消息也是主登陆玩家
            {
                arg.isMainRole = true;
                arg.rid = respRoleAttr.rid;
                // A currency change event fires when any currency field is present, in every
                // branch. The image, fast battle and trade depot events fire only for the
                // logged-in player's own role.
                if (respRoleAttr.HasStone || respRoleAttr.HasDenar || respRoleAttr.HasLockDenar || respRoleAttr.HasGold || respRoleAttr.HasCashPoint)
                {
                    EventManager.OnCurrencyChange.BroadcastMessage(arg.rid);
                }
                if (respRoleAttr.HasImageId || respRoleAttr.HasRidePetImage)
                {
                    EventManager.OnRoleImageChange.BroadcastMessage();
                }  

                if (respRoleAttr.HasFastBattleFlg)
                {
                    EventManager.OnFastBattleChange.BroadcastMessage(respRoleAttr.rid, respRoleAttr.fastBattleFlg);
                }
                

                if (respRoleAttr.HasTradeDepotFlg)
                {
                    EventManager.OnTradeDepotFlgChange.BroadcastMessage(respRoleAttr.rid, respRoleAttr.tradeDepotFlg);
                }


            }
            else
            {
                // 点击进入服务端查询 在队伍中的人信息
                Role role;
                // Reuses the cached Role for this rid if there is one, otherwise builds a new one.
                // It sets the rid before filtering so the object is keyed and identified the same
                // way, and adds it to the map only if it was new.
                if (!mainRole.otherRoles.ContainsKey(respRoleAttr.rid))
                {
                    role = new Role();
                }
                else
                {
                    role = mainRole.otherRoles[respRoleAttr.rid];
                }

                role.roleAttr.rid = respRoleAttr.rid;

                SingletonTemplate<AOIHandler>.Instance.FilterRoleData(respRoleAttr, role);


                if (!mainRole.otherRoles.ContainsKey(respRoleAttr.rid))
                {
                    mainRole.otherRoles.Add(respRoleAttr.rid, role);
                }

                arg.isMainRole = false;
                arg.rid = respRoleAttr.rid;

                if (respRoleAttr.HasStone || respRoleAttr.HasDenar || respRoleAttr.HasLockDenar || respRoleAttr.HasGold || respRoleAttr.HasCashPoint)
                {
                    EventManager.OnCurrencyChange.BroadcastMessage(arg.rid);
                }
            }
        }
        else
        {
            if (respRoleAttr.rid == mainRole.roleAttr.rid)        //这个消息是 非主登陆玩家
            {
                // For a secondary account, the main role is copied a second time only once that
                // account has finished logging in, then the attributes are filtered in again.
                if (mainRole.loginOk == true)
                {
                    SingletonTemplate<AOIHandler>.Instance.CopyMainRole(rid);
                }

                SingletonTemplate<AOIHandler>.Instance.FilterRoleData(respRoleAttr, mainRole);

                arg.isMainRole = true;
                arg.rid = respRoleAttr.rid;

                if (respRoleAttr.HasStone || respRoleAttr.HasDenar || respRoleAttr.HasLockDenar || respRoleAttr.HasGold || respRoleAttr.HasCashPoint)
                {
                    EventManager.OnCurrencyChange.BroadcastMessage(arg.rid);
                }
            }
            else
            {
                Role role;
                if (!mainRole.otherRoles.ContainsKey(respRoleAttr.rid))
                {
                    role = new Role();
                }
                else
                {
                    role = mainRole.otherRoles[respRoleAttr.rid];
                }

                role.roleAttr.rid = respRoleAttr.rid;

                SingletonTemplate<AOIHandler>.Instance.FilterRoleData(respRoleAttr, role);

                if (!mainRole.otherRoles.ContainsKey(respRoleAttr.rid))
                {
                    mainRole.otherRoles.Add(respRoleAttr.rid, role);
                }


                arg.isMainRole = false;
                arg.rid = respRoleAttr.rid;

                if (respRoleAttr.HasStone || respRoleAttr.HasDenar || respRoleAttr.HasLockDenar || respRoleAttr.HasGold || respRoleAttr.HasCashPoint)
                {
                    EventManager.OnCurrencyChange.BroadcastMessage(arg.rid);
                }
            }
        }

        // OnRoleInfo is raised with the receiving account's rid, not the rid in the message. The
        // battle auto refresh follows only when the message carries isAuto.
        EventManager.OnRoleInfo.BroadcastMessage(rid);

        if (respRoleAttr.HasIsAuto == true)
        {
            EventManager.RefreshRoleBattleAuto.BroadcastMessage(rid);
        }
        return arg;
    }

    public MessageRouteArg OnRoleHideMode(SprotoTypeBase _req, long rid)
    {
        var req = _req as Role_HideMode.request;

        MessageRouteArg arg = new MessageRouteArg();
        // hideMode is passed to listeners as an int.
        arg.hideMode = (int)req.hideMode;

        if (rid == Role.curLoginRid)
        {
            // Only the logged-in account culls scene objects. Player roles that are not one of
            // this client's own logged-in rids are unloaded and pooled if they are out of a team
            // (teamIndex 0) or in a different team from the main role.
            if (Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps != null)
            {
                List<long> equalRoleList = new List<long>();
                foreach (var v in Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps)
                {
                    if (v.Value.m_Role.roleAttr.roleType == (long)RoleType.ROLE && !Role.hadLoginRid.ContainsKey(v.Value.m_Role.roleAttr.rid))
                    {
                        if (v.Value.m_Role.roleAttr.teamIndex == 0 || (v.Value.m_Role.roleAttr.teamIndex != Singleton<Role>.Instance.roleAttr.teamIndex))
                        {
                            v.Value.UnLoad();
                            m_GoManager.PushGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, v.Value.gameObject);
                            equalRoleList.Add(v.Key);
                        }
                    }
                }
                // Keys are collected during the foreach and removed afterwards, because removing
                // from a Dictionary while enumerating it throws. Both the script map and the
                // GameObject map are cleaned.
                for (int a = 0; a < equalRoleList.Count; ++a)
                {
                    if (Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.ContainsKey(equalRoleList[a]))
                    {
                        Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.Remove(equalRoleList[a]);
                    }
                    if (Singleton<MainLogic>.Instance.m_OtherRoleGoMaps.ContainsKey(equalRoleList[a]))
                    {
                        Singleton<MainLogic>.Instance.m_OtherRoleGoMaps.Remove(equalRoleList[a]);
                    }
                }
            }
        }
        return arg;
    }

    public MessageRouteArg OnRoleLoopBattleFlg(SprotoTypeBase _req, long rid)
    {
        var req = _req as Role_LoopBattleFlg.request;

        MessageRouteArg arg = new MessageRouteArg();
        arg.result = req.isLoop;

        EventManager.OnRoleLoopBattleFlg.BroadcastMessage(req.isLoop, rid);

        return arg;
    }

    public MessageRouteArg OnRoleInfoResponse(SprotoTypeBase _req, long rid)
    {
        var req = _req as Role_RoleInfo.request;

        var roleAttr = req.roleAttr;

        // The request's attributes go through MakeRoleInfoArg, which may return null.
        return MakeRoleInfoArg(roleAttr, rid);       
    }

    /// <summary>
    /// Keeps hidden quest NPCs in step with the current tasks. An NPC is needed when some task's
    /// end NPC is on the role's current map and is not marked visible. Static NPCs in otherRoles
    /// that are no longer needed are removed and reported to AOIHandler, then each needed NPC is
    /// rebuilt from its config.
    /// </summary>
    public void ShowStaticNpc()
    {
        Dictionary<int, bool> needStaticNpcMap = new Dictionary<int, bool>();
        Role mainRole = Singleton<Role>.Instance;
        foreach (var v in mainRole.taskInfos)
        {
            Data.TaskDefine taskDef = Common.m_Configs.GetTaskByID(v.Key);
            if (taskDef != null)
            {
                if (taskDef.endNpc > 0)
                {
                    Data.NpcDefine npcDef = Common.m_Configs.GetNpcByID(taskDef.endNpc);
                    if (npcDef != null)
                    {
                        if (npcDef.map == mainRole.roleAttr.map)
                        {
                            if (npcDef.visable == false)
                            {
                                needStaticNpcMap[taskDef.endNpc] = true;
                            }
                        }
                    }
                }
            }
        }

        List<int> removeNpcList = new List<int>();
        // Removals are collected first and applied in a second loop, because otherRoles cannot
        // change while it is being enumerated.
        foreach (var v in mainRole.otherRoles)
        {
            if (v.Value.isStaticNpc)
            {
                if (!needStaticNpcMap.ContainsKey((int)v.Key))
                {
                    removeNpcList.Add((int)v.Key);
                    needStaticNpcMap.Remove((int)v.Key);
                }
            }
        }

        foreach (var v in removeNpcList)
        {
            if (mainRole.otherRoles.ContainsKey((long)v))
            {
                mainRole.otherRoles.Remove((long)v);
                SingletonTemplate<AOIHandler>.Instance.UpdateOtherRole(v, null, false);
            }

        }


        foreach (var v in needStaticNpcMap)
        {
            // A new Role is built every time, and indexer assignment replaces any existing entry
            // under the NPC id. The NPC id serves as the rid, and position, map, image and
            // direction come from the NPC config, with the role standing still.
            Role role = new Role();
            Data.NpcDefine npcDef = Common.m_Configs.GetNpcByID(v.Key);

            role.roleAttr.rid = v.Key;
            role.roleAttr.nowPos = new RoleAttr.RolePos();
            role.roleAttr.nowPos.x = npcDef.x;
            role.roleAttr.nowPos.y = npcDef.y;
            role.roleAttr.map = npcDef.map;
            role.roleAttr.imageId = npcDef.imageId;
            role.roleAttr.dir = npcDef.dir;
            role.roleAttr.action = (int)ActionEnum.STAND;
            role.roleAttr.roleType = (long)RoleType.NPC;
            role.isStaticNpc = true;
            mainRole.otherRoles[v.Key] = role;
            SingletonTemplate<AOIHandler>.Instance.UpdateOtherRole(v.Key, null, false);
        }
    }

    /// <summary>
    /// Empty; it does nothing with the role id or chat info.
    /// </summary>
    public void ShowRoleMenu(long roleId, ChatMsgInfo chatMsgInfo = null)
    {
        
    }

    /// <summary>
    /// Returns the icon name for the three listed jobs and "mask" for any other value.
    /// </summary>
    public string GetJobIcon(JobType job)
    {
        switch (job)
        {
            case JobType.HUNTER:
                {
                    return "hunter";
                }
            case JobType.MAGIC:
                {
                    return "mage";
                }
            case JobType.WARRIOR:
                {
                    return "warrior";
                }
            default:
                {
                    return "mask";
                }
        }
    }

    //检查货币是否 足够
    public bool CheckCurrencyEnough(RewardType rewardType, long value, long rid = 0)
    {
        // rid defaults to 0 and is passed to MultiDataMgr unchanged. Five reward types compare the
        // matching balance with value using >=, so an exact balance is enough. Any other type
        // returns false.
        var roleInfo = MultiDataMgr<Role>.GetEx(rid);
        if (rewardType == RewardType.STONE)
        {
            return roleInfo.roleAttr.stone >= value;
        }

        if (rewardType == RewardType.GOLD)
        {
            return roleInfo.roleAttr.gold >= value;
        }

        if (rewardType == RewardType.DENAR)
        {
            return roleInfo.roleAttr.denar >= value;
        }

        if (rewardType == RewardType.LOCK_DENAR)
        {
            return roleInfo.roleAttr.lockDenar >= value;
        }

        if (rewardType == RewardType.GUILD_DEDICATION)
        {
            return roleInfo.roleAttr.guildDedicationPoint >= value;
        }

        return false;
    }

    /// <summary>
    /// Walks the Exp table in order, spending each level's requirement while enough remains.
    /// Example: with entries 100, 200 and 300, an input of 350 goes 350 to 250 (level 1), then to
    /// 50 (level 2), and stops at 300, giving 2. An exp of 1 or less gives 0, and the result never
    /// exceeds the table size.
    /// </summary>
    public static int CacleExpLevel(long exp)
    {
        long tempExp = exp;
        int level = 0;

        if (exp > 1)
        {
            for (int k = 0; k < Common.m_Configs.Exp.Count; ++k)
            {
                if (tempExp < Common.m_Configs.Exp[k].exp)
                {
                    break;
                }
                level++;
                tempExp -= Common.m_Configs.Exp[k].exp;
            }
        }
        return level;
    }

    /// <summary>
    /// Total exp needed to reach a level: the sum of the first level table entries. level must not
    /// exceed Exp.Count, or the list indexer throws. A level of 0 or below returns 0.
    /// </summary>
    public static long CacleLevelExp(int level)
    {
        long exp = 0;

        for (int i = 0; i < level; ++i)
        {
            exp += Common.m_Configs.Exp[i].exp;
        }

        return exp;
    }

    /// <summary>
    /// Gives the special ride image for the role's appearance, or the original imageId. A male
    /// image uses the row reRole - 1 and a female image uses LastRole - 1. The column is the
    /// image's color column from getRoleColor, and a result of 0 or below falls through to the next
    /// case or the original image.
    /// </summary>
    public static long GetSpecilRideImage(long imageId, Data.RideDefine rideDef)
    {
        if (rideDef != null && rideDef.specilChange != null)
        {
            long result = 0;

            int roleColor = getRoleColor(imageId);

            if ((int)rideDef.specilChange.reRole > 0)
            {
                if (IsBoyOrGirl(imageId) == (int)ROLE_BOY_OR_GIRL.BOY)
                {
                    result = RoleDefine.m_RoleMetamoList[(int)rideDef.specilChange.reRole - 1, roleColor];
                }

                if (result > 0)
                {
                    return result;
                }
            }
            if ((int)rideDef.specilChange.LastRole > 0)
            {
                if (IsBoyOrGirl(imageId) == (int)ROLE_BOY_OR_GIRL.GIRL)
                {
                    result = RoleDefine.m_RoleMetamoList[(int)rideDef.specilChange.LastRole - 1, roleColor];
                }

                if (result > 0)
                {
                    return result;
                }
            }
        }
        return imageId;
    }

    /// <summary>
    /// Finds imageId in the metamorphosis table. Rows 0 to 5 count as BOY and any later row as
    /// GIRL, whatever the column. UNDEFINE is returned when the image is absent.
    /// </summary>
    public static int IsBoyOrGirl(long imageId)
    {
        for (int i = 0; i < RoleDefine.m_RoleMetamoList.GetLength(0); i++)
        {
            for (int j = 0; j < RoleDefine.m_RoleMetamoList.GetLength(1); j++)
            {
                if (imageId == RoleDefine.m_RoleMetamoList[i, j])
                {
                    if (i <= 5)
                    {
                        return (int)ROLE_BOY_OR_GIRL.BOY;
                    }
                    else
                    {

                        return (int)ROLE_BOY_OR_GIRL.GIRL;
                    }
                }
            }
        }
        return (int)ROLE_BOY_OR_GIRL.UNDEFINE;
    }

    /// <summary>
    /// Returns the column of the first match, scanning every row but leaving out the last column.
    /// No match returns 0, the same value as a match in the first column.
    /// </summary>
    public static int getRoleColor(long imageId)
    {
        for (int i = 0; i < RoleDefine.m_RoleMetamoList.GetLength(0); i++)
        {
            for (int j = 0; j < RoleDefine.m_RoleMetamoList.GetLength(1) - 1; j++)
            {
                if (imageId == RoleDefine.m_RoleMetamoList[i, j])
                {
                    return j;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns the role list of the first server whose node equals Role.gameServerNode, starting
    /// the area scan at index 2. Returns null when no server matches.
    /// </summary>
    public List<AreaList.RoleInfo> getAllRidInfo()
    {
        //尝试获取当前数据
        for (int areaID = 2; areaID < m_AreaList.m_areaList.Count; ++areaID)
        {
            for (int serverIndex = 0; serverIndex < m_AreaList.m_areaList[areaID].m_serverList.Count; ++serverIndex)
            {
                if (m_AreaList.m_areaList[areaID].m_serverList[serverIndex].m_serverNode == Role.gameServerNode)
                {
                    return m_AreaList.m_areaList[areaID].m_serverList[serverIndex].m_roleList;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Sums the VIP levels of every rid marked true in Role.hadLoginRid. Entries marked false are
    /// skipped.
    /// </summary>
    public static int getAllRoleVipLevel()
    {
        int level = 0;
        foreach (KeyValuePair<long, bool> kv in Role.hadLoginRid)
        {
            if (kv.Value == true)
            {
                var role = MultiDataMgr<Role>.GetEx(kv.Key);
                level += (int)role.roleAttr.vip.level;
            }
        }
        return level;
    }

    /// <summary>
    /// The card counts only when its end time is positive and later than the unified current time
    /// in seconds.
    /// </summary>
    public bool isHaveMonthCard()
    {
        var role = Singleton<Role>.Instance;

        if (role.roleAttr.monthCardTime > 0 && role.roleAttr.monthCardTime > SingletonTemplate <TimeUtil>.Instance.UnifiedStandardTimeSeconds)
        {
            return true;
        }
        return false;

    }

    /// <summary>
    /// Same test as isHaveMonthCard, also accepting the ji card on the same terms.
    /// </summary>
    public bool isHaveMonthOrJiCard()
    {
        var role = Singleton<Role>.Instance;
        if (role.roleAttr.monthCardTime > 0 && role.roleAttr.monthCardTime > SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds)
        {
            return true;
        }

        if (role.roleAttr.jiCardTime > 0 && role.roleAttr.jiCardTime > SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Compares accumulated recharge with the configured threshold; meeting it exactly is enough.
    /// </summary>
    public bool isHaveEnoughRecharge()
    {
        var role = Singleton<Role>.Instance;
        int isOpen = Common.m_Configs.GetConfig().offLineAfkRequiredRecharge;

        if (role.roleAttr.rechargeDenar >=isOpen)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Builds rich text for each nonzero modifier of a skill attribute, in a fixed order. Each
    /// entry is the color tag, the localized label, "+" for positive values (negatives show their
    /// own sign) and the value, followed by "#r#r". Example: an hpMaxFix of 50 yields the tag, the
    /// label, "+50", then "#r#r". An id of 0 or below, or a missing definition, yields an empty
    /// string.
    /// </summary>
    public static string getAttrText(int AttrIdEx)
    {
        if (AttrIdEx > 0)
        {
            string backValueColor = "+";
            string minusValueColor = "";
            string attrValueColor = "<so c=black>";
            var strBuilder = new StringBuilder();
            Data.SkillAttrDefine attrDefine = Common.m_Configs.GetSkillAttrByID(AttrIdEx);
            if (attrDefine == null)
            {
                Debug.Log("getAttrText error:" + AttrIdEx);
                return "";
            }

            if (attrDefine.hpMaxFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000090L, 0, null, 0, false), attrDefine.hpMaxFix > 0 ? backValueColor : minusValueColor,attrDefine.hpMaxFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.mpMaxFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000091L, 0, null, 0, false), attrDefine.mpMaxFix > 0 ? backValueColor : minusValueColor, attrDefine.mpMaxFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.physicalAttackFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000092L, 0, null, 0, false), attrDefine.physicalAttackFix > 0 ? backValueColor : minusValueColor, attrDefine.physicalAttackFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.physicalDefenseFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000093L, 0, null, 0, false), attrDefine.physicalDefenseFix > 0 ? backValueColor : minusValueColor, attrDefine.physicalDefenseFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.agileFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000094L, 0, null, 0, false), attrDefine.agileFix > 0 ? backValueColor : minusValueColor, attrDefine.agileFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.physicalDodgeFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000095L, 0, null, 0, false), attrDefine.physicalDodgeFix > 0 ? backValueColor : minusValueColor, attrDefine.physicalDodgeFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.physicalHitFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000096L, 0, null, 0, false), attrDefine.physicalHitFix > 0 ? backValueColor : minusValueColor, attrDefine.physicalHitFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.physicalCritFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000097L, 0, null, 0, false), attrDefine.physicalCritFix > 0 ? backValueColor : minusValueColor, attrDefine.physicalCritFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.blockFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000098L, 0, null, 0, false), attrDefine.blockFix > 0 ? backValueColor : minusValueColor, attrDefine.blockFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.poisonResistFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000099L, 0, null, 0, false), attrDefine.poisonResistFix > 0 ? backValueColor : minusValueColor, attrDefine.poisonResistFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.chaosResistFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000100L, 0, null, 0, false), attrDefine.chaosResistFix > 0 ? backValueColor : minusValueColor, attrDefine.chaosResistFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.paralysisResistFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000101L, 0, null, 0, false), attrDefine.paralysisResistFix > 0 ? backValueColor : minusValueColor, attrDefine.paralysisResistFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.sleepResistFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000102L, 0, null, 0, false), attrDefine.sleepResistFix > 0 ? backValueColor : minusValueColor, attrDefine.sleepResistFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.stoneResistFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000103L, 0, null, 0, false), attrDefine.stoneResistFix > 0 ? backValueColor : minusValueColor, attrDefine.stoneResistFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.drunkResistFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000104L, 0, null, 0, false), attrDefine.drunkResistFix > 0 ? backValueColor : minusValueColor, attrDefine.drunkResistFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.dizzinessResistFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000105L, 0, null, 0, false), attrDefine.dizzinessResistFix > 0 ? backValueColor : minusValueColor, attrDefine.dizzinessResistFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.barrierResistFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000106L, 0, null, 0, false), attrDefine.barrierResistFix > 0 ? backValueColor : minusValueColor, attrDefine.barrierResistFix));
                strBuilder.Append("#r#r");
            }

            if (attrDefine.luckFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000107L, 0, null, 0, false), attrDefine.luckFix > 0 ? backValueColor : minusValueColor, attrDefine.luckFix));
                strBuilder.Append("#r#r");
            }
            if (attrDefine.charmFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000108L, 0, null, 0, false), attrDefine.charmFix > 0 ? backValueColor : minusValueColor, attrDefine.charmFix));
                strBuilder.Append("#r#r");
            }
            if (attrDefine.attackCountFix != 0)
            {
                strBuilder.Append(string.Format("{0}{1}{2}{3}", attrValueColor, Common.GetLanguageMsgByIDEx(10000109L, 0, null, 0, false), attrDefine.attackCountFix > 0 ? backValueColor : minusValueColor, attrDefine.attackCountFix));
                strBuilder.Append("#r#r");
            }
            return strBuilder.ToString();
        }
        return string.Empty;
    }

    public long getRoleAfkTime(long rid)
    {
        // Starts from a default of 3. A valid month card, then a valid ji card, overrides it with
        // the configured value times 60, with the ji card winning when both are valid. Any result
        // above 3 is returned at once, without the table lookup or buff bonus.
        long afkTime = 3;//默认值秒AFK时长
        var role = MultiDataMgr<Role>.GetEx(rid);

        if (role.roleAttr.monthCardTime > 0 && role.roleAttr.monthCardTime > Role.serverTime)
        {
            afkTime = Common.m_Configs.GetConfig().monthCardAfkTime * 60;
        }
        if (role.roleAttr.jiCardTime > 0 && role.roleAttr.jiCardTime > Role.serverTime)
        {
            afkTime = Common.m_Configs.GetConfig().jiCardAfkTime * 60;
        }
        Debug.Log("akfTime1:" + afkTime);
        if (afkTime > 3)
        {
            return afkTime;
        }
        List<Data.getGoldInfo> goldInfo = Common.m_Configs.GetConfig().afkInfo;
        if (goldInfo != null)
        {
            List<int> earlierTimes = new List<int>();
            foreach (var v in goldInfo)
            {
                // Roles with trans of 0 or below collect the value of every entry whose trans
                // matches and whose level is at or below the role's level. Any transferred role
                // instead takes the last entry's value divided by 60.
                if (role.roleAttr.trans <= 0)
                {
                    if (v.trans == role.roleAttr.trans && role.roleAttr.level >= v.level)
                    {
                        earlierTimes.Add(v.value);
                    }

                }
                else
                {
                    afkTime = v.value / 60;
                }
            }
            if (earlierTimes.Count > 0)
            {
                // Sorts descending so the largest matching value wins, then divides it by 60.
                // Example: matches of 3600 and 7200 give 120.
                earlierTimes.Sort((int x, int y) => { return y.CompareTo(x); });
                afkTime = earlierTimes[0] / 60;

            }
        }

        if (afkTime > 0 && role.roleAttr.newRolebuffs != null)
        {
            Data.RoleBuffDefine def;
            // Each active buff flagged isAfkTime adds its remaining seconds divided by 60.
            // Example: 1800 seconds left adds 30.
            foreach (KeyValuePair<long, newRolebuffs> bufInfo in role.roleAttr.newRolebuffs)
            {
                def = Common.m_Configs.GetRoleBuffByID(bufInfo.Value.buffId);
                if (def != null && def.buffInfo.isAfkTime)
                {
                    if ((bufInfo.Value.buffOverTime) > Role.serverTime)
                    {
                        afkTime += (bufInfo.Value.buffOverTime - Role.serverTime) / 60;
                    }
                }
            }
        }
        Debug.Log("akfTime:" + afkTime);

        return afkTime;
    }
}
