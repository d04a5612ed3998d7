/*
 * Turns server messages and local game events into player feedback: scrolling tips, countdowns,
 * opened or closed screens, item/pet/currency fly animations, navigation steps and scene
 * transfers. Init subscribes private handlers in three ways: MessageRoute keyed by message Type
 * (handlers get a MessageRouteArg), EventManager events with plain arguments, and
 * EventManager.RegSprotoEvent (handlers get the typed sproto object); UnInit detaches them by the
 * same method groups. The handlers keep no state of their own and read shared singletons such as
 * Role, StateMachine, BattleScene, MainLogic and GameUIManager. A role update runs
 * RoleInfoResponse, then RoleUpdateImpl (transfer or refresh), then NotifyMessage, which diffs the
 * role against its m_BeforeRole snapshot, then RefreshNpcState. Where timing matters, work is
 * deferred through CallWaiter until a condition such as "not transferring" or "back in Gaming"
 * holds.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Declares no fields, so each handler's outcome depends only on its arguments and on what the
/// shared singletons hold when the message or event arrives. Init has to run before any of these
/// handlers can be reached.
/// </summary>
public class GameMainHandler : SingletonTemplate<GameMainHandler>
{
    /// <summary>
    /// Calls base.Init before subscribing, then binds each handler. The same method can serve
    /// several sources, so one handler's behaviour affects more than one message; see the shared
    /// navigation and click handlers below.
    /// </summary>
    public override void Init()
    {
        base.Init();
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        MessageRoute.Reg(typeof(Task_TaskInfo.request), TaskInfoResponse);
        MessageRoute.Reg(typeof(Team_TeamNotify.request), TeamNotifyRequest);
        // Task navigation replies and treasure-dig replies both go to TaskRequestNavigateResponse,
        // so either reply leads to the next navigation step once any transfer has finished.
        MessageRoute.Reg(typeof(Task_RequestNavigate.response), TaskRequestNavigateResponse);
        MessageRoute.Reg(typeof(Role_DigTreasure.response), TaskRequestNavigateResponse);
        // Every general server notice comes through this single route and is dispatched on its
        // notifyType inside OnSystemNotifyRequest.
        MessageRoute.Reg(typeof(System_CommonNotify.request), OnSystemNotifyRequest);
        MessageRoute.Reg(typeof(Role_SyncSliceChat.request), SliceChatResponse);
        MessageRoute.Reg(typeof(Role_GetRoleDetail.response), OtherRoleDetailResponse);
        EventManager.OnShowSelectRole.AddEventListener(OnShowSelectRole);
        EventManager.OnClickRole.AddEventListener(OnClickRole);
        // A role created by AOI is sent to the same handler as a player click. It therefore goes
        // through OnClickRole's role-type dispatch, which may open a screen or turn a UI role.
        EventManager.OtherRoleCreateByAOI.AddEventListener(OnClickRole);
        EventManager.OnTaskFuncHandler.AddEventListener(OnTaskFuncHandler);
        EventManager.OnRefreshItemInfo.AddEventListener(ItemInfoResponse);
        EventManager.OnPetAddDelMessage.AddEventListener(OnPetAddDelMessage);
        EventManager.OnPetInfoChange.AddEventListener(OnPetInfoChange);
        EventManager.OnPetTrans.AddEventListener(OnPetTrans);
        EventManager.OnClickTMPLink.AddEventListener(OnClickTMPLink);
        EventManager.OnMapDrawOk.AddEventListener(OnMapDrawOk);
        EventManager.OnGetChatMsg.AddEventListener(OnGetChatMsg);
        EventManager.OnRequestNavigate.AddEventListener(OnRequestNavigate);
        // Handlers registered through RegSprotoEvent receive the decoded request or response
        // object itself rather than a MessageRouteArg, so their fields come straight from the
        // protocol type.
        EventManager.RegSprotoEvent<Other_ItemEffects.request>(OnItemEffectsResponse);
        EventManager.RegSprotoEvent<Other_PetEffects.request>(OnPetEffectsResponse);
        EventManager.RegSprotoEvent<NewRole_GetRoleItem.response>(OnGetItemInfoResponse);
        EventManager.RegSprotoEvent<NewRole_GetRolePet.response>(OnGetPetInfoResponse);
        EventManager.RegSprotoEvent<NewRandomPkRec_GetRandomPkRoleStatus.response>(OnGetRandomPkRoleStatus);
        EventManager.RegSprotoEvent<NewRandomPkRec_SendRandomPkLeftTurnTime.request>(SendRandomPkLeftTurnTime);
        EventManager.OnWarpPointOk.AddEventListener(OnWarpPointOk);
        EventManager.OnFastBattleChange.AddEventListener(OnFastBattleChange);
    }

    /// <summary>
    /// Calls base.UnInit first and then removes the subscriptions. Each removal passes the same
    /// method group that Init used so the registry can match the delegate; if a handler is renamed,
    /// both places must change together.
    /// </summary>
    public override void UnInit()
    {
        base.UnInit();
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        MessageRoute.UnReg(typeof(Task_TaskInfo.request), TaskInfoResponse);
        MessageRoute.UnReg(typeof(Team_TeamNotify.request), TeamNotifyRequest);
        MessageRoute.UnReg(typeof(Task_RequestNavigate.response), TaskRequestNavigateResponse);
        MessageRoute.UnReg(typeof(Role_DigTreasure.response), TaskRequestNavigateResponse);
        MessageRoute.UnReg(typeof(Role_SyncSliceChat.request), SliceChatResponse);
        MessageRoute.UnReg(typeof(Role_GetRoleDetail.response), OtherRoleDetailResponse);
        EventManager.UnRegSprotoEvent<NewRandomPkRec_GetRandomPkRoleStatus.response>(OnGetRandomPkRoleStatus);
        EventManager.OtherRoleCreateByAOI.RemoveListener(OnClickRole);
        EventManager.OnClickRole.RemoveListener(OnClickRole);
        EventManager.OnShowSelectRole.RemoveListener(OnShowSelectRole);
        EventManager.OnTaskFuncHandler.RemoveListener(OnTaskFuncHandler);
        EventManager.OnRefreshItemInfo.RemoveListener(ItemInfoResponse);
        EventManager.OnPetAddDelMessage.RemoveListener(OnPetAddDelMessage);
        EventManager.OnPetInfoChange.RemoveListener(OnPetInfoChange);
        EventManager.OnClickTMPLink.RemoveListener(OnClickTMPLink);
        EventManager.OnMapDrawOk.RemoveListener(OnMapDrawOk);
        EventManager.OnFastBattleChange.RemoveListener(OnFastBattleChange);
        EventManager.OnGetChatMsg.RemoveListener(OnGetChatMsg);
        EventManager.OnRequestNavigate.RemoveListener(OnRequestNavigate);
        EventManager.UnRegSprotoEvent<Other_ItemEffects.request>(OnItemEffectsResponse);
        EventManager.UnRegSprotoEvent<Other_PetEffects.request>(OnPetEffectsResponse);
        EventManager.UnRegSprotoEvent<NewRole_GetRoleItem.response>(OnGetItemInfoResponse);
        EventManager.UnRegSprotoEvent<NewRole_GetRolePet.response>(OnGetPetInfoResponse);
        EventManager.UnRegSprotoEvent<NewRandomPkRec_SendRandomPkLeftTurnTime.request>(SendRandomPkLeftTurnTime);
        EventManager.OnWarpPointOk.RemoveListener(OnWarpPointOk);
    }

    /// <summary>
    /// Reacts only to warp results for the logged-in role. A failed warp clears Role.isTransfering
    /// so that conditions waiting on "not transferring", such as the one in
    /// TaskRequestNavigateResponse, can complete. A successful warp changes nothing here.
    /// </summary>
    void OnWarpPointOk(bool isOk, long rid)
    {
        if (rid != Role.curLoginRid)
        {
            return;
        }
        if (!isOk)
        {
            // The flag is cleared only if it is currently set, so repeated failure reports have no
            // further effect.
            if (Singleton<Role>.Instance.isTransfering)
            {
                Singleton<Role>.Instance.isTransfering = false;
            }
        }
    }

    /// <summary>
    /// A failed navigation request cancels navigation on the main role. A successful one is left to
    /// other handlers.
    /// </summary>
    void OnRequestNavigate(bool isOk)
    {
        if (!isOk)
        {
            // The null-conditional skips the call when no main role script exists yet, for example
            // before the scene has spawned the player.
            Singleton<MainLogic>.Instance.m_MainRoleScript?.CanCleNavigate(false);
        }
    }


    /// <summary>
    /// Acts only when the change concerns the logged-in role. Switching fast battle on ends a
    /// running battle on the client side. Switching it off while the client still shows a battle
    /// asks the server for the full battle data.
    /// </summary>
    void OnFastBattleChange(long rid, bool isFast)
    {
        if (Role.curLoginRid == rid)
        {
            if (isFast)
            {
                // The state id is compared against SceneState.Battle, so this branch only runs
                // while the client state machine is in its battle state.
                if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
                {
                    // Tells the server that battle playback is over before the state machine
                    // leaves Battle, then shows the main role again once the Gaming state is
                    // active.
                    ClientSendProtocolMsg.SendBattleBattlePlayOver(rid);
                    SingletonTemplate<StateMachine>.Instance.ChangeState<Gaming>();
                    Singleton<MainLogic>.Instance.m_MainRoleScript?.ChangeShowStatus(true);
                }
                
            }
            else
            {
                // This covers the case where the client is still in the battle state but the
                // role's status is already OUT_BATTLE. In that case the full battle info for the
                // role is requested instead of leaving the battle.
                if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle && Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
                {
                    Debug.Log("SendBattleAllInfo !!!");
                    ClientSendProtocolMsg.SendBattleAllInfo(rid);
                }
            }
        }
    }

    /// <summary>
    /// Defers the next navigation step until Role.isTransfering is false. A reply that arrives
    /// mid-transfer then continues only after the transfer ends or OnWarpPointOk clears the flag on
    /// failure.
    /// </summary>
    private void TaskRequestNavigateResponse(MessageRouteArg arg)
    {
        CallWaiter.CallBackByConditios(new CallWaiter.Conditions(() =>
        {
            return !Singleton<Role>.Instance.isTransfering;
        }), () =>
        {
            // Runs inside the CallWaiter callback, so it reads m_MainRoleScript at the moment the
            // condition is met, not when the reply arrived.
            Singleton<MainLogic>.Instance.m_MainRoleScript.TaskNextNavigate();
        });
        
    }
    /// <summary>
    /// Copies each entry of the request's itemIndexList values into an ItemAddInfo with id and
    /// count, then shows them together in one multi-item panel. The display order follows the map's
    /// enumeration order, and an empty map passes an empty list.
    /// </summary>
    void OnItemEffectsResponse(Other_ItemEffects.request request)
    {
        List<ItemAddInfo> getItemAddInfos = new List<ItemAddInfo>();
        foreach (Other_ItemEffects.request.itemEffectInfo itemEffectInfo in request.itemIndexList.Values)
        {
            var info = new ItemAddInfo();
            info.itemId = itemEffectInfo.itemId;
            info.itemNum = itemEffectInfo.itemNum;
            getItemAddInfos.Add(info);
        }
        UITool.ShowGetMultItem(getItemAddInfos);
    }

    /// <summary>
    /// Plays a short chat bubble on the role given by arg.rid. A null argument or a non-positive
    /// rid is ignored.
    /// </summary>
    private void SliceChatResponse(MessageRouteArg arg)
    {
        if (arg == null || arg.rid <= 0)
        {
            return;
        }
        // A positive m_battleIndex means a battle is running. In that case the bubble goes to that
        // role's battle component, and only if the component exists and is enabled.
        if (SingletonTemplate<BattleScene>.Instance.m_battleIndex > 0)
        {
            RoleBattleEvent RoleBattleEvent = Singleton<BattleLogic>.Instance.GetRoleBattleEvent(arg.rid);
            if (RoleBattleEvent != null && RoleBattleEvent.enabled)
            {
                RoleBattleEvent.NewPlaySliceChat((int)arg.sliceChatId);
            }
        }
        else
        {
            // Outside battle the AOI map of other roles is scanned for the matching key, and the
            // loop stops at the first match. A rid missing from the map shows nothing.
            foreach (KeyValuePair<long, RoleNormalEvent> pair in SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps)
            {
                if (pair.Key == arg.rid)
                {
                    // sliceChatId is narrowed to int for the bubble call.
                    pair.Value.NewPlaySliceChat((int)arg.sliceChatId);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Resolves request.petIndex against the local role's petInfos and shows the "got pet"
    /// presentation for that pet.
    /// </summary>
    void OnPetEffectsResponse(Other_PetEffects.request request)
    {
        UITool.ShowGetPet(Singleton<Role>.Instance.petInfos[request.petIndex]);
    }
    /// <summary>
    /// Opens the item detail screen in look mode from server-supplied item data. A reply without
    /// itemInfo shows nothing.
    /// </summary>
    void OnGetItemInfoResponse(NewRole_GetRoleItem.response response)
    {
        if (response.itemInfo != null)
        {
            UITool.OpenUIItemDetailsScreen(response.itemInfo.itemId, response.itemInfo, EUIItemMode.Look);
        }
    }
    /// <summary>
    /// Opens the pet detail screen with id 0 and the server-supplied PetInfo. A reply without
    /// petInfo shows nothing.
    /// </summary>
    void OnGetPetInfoResponse(NewRole_GetRolePet.response response)
    {
        if (response.petInfo != null)
        {
            UITool.OpenUIPetDetailsScreen(0, response.petInfo);
        }
    }
    /// <summary>
    /// Casts notifyType to SystemNotify and switches on it. Values without a case show nothing
    /// because the switch has no default. The meaning of the notifyArg fields changes per case:
    /// price holds a ride id in ADD_RIDE_RULE, itemId holds a task id in NEED_TASKID, and point
    /// holds a language id in LAN_ID_NORMAL. Read each case before reusing a field.
    /// </summary>
    public void OnSystemNotifyRequest(MessageRouteArg arg)
    {
        var systemNotify = (SystemNotify)arg.notifyType;
        switch (systemNotify)
        {
            case SystemNotify.HEAL_FULL:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000338));
                break;
            case SystemNotify.RIDE_LEVEL_LESS:
                // The localized text is a format string, and the required ride level from the
                // notice fills its placeholder.
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000349), arg.notifyArg.rideLevel));
                break;
            case SystemNotify.PET_TRANS_OK:
                // Resolves the pet's display name from its index, then formats it together with
                // the notice's trans value.
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000350),
                    Singleton<PetLogic>.Instance.GetPetName((int)arg.notifyArg.petIndex), arg.notifyArg.trans));
                break;
            case SystemNotify.FETCH_EMAIL_FULL:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000351));
                break;
            case SystemNotify.AIR_BUS_GO:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000352));
                break;
            case SystemNotify.AIR_BUS_OVER:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000353));
                break;
            case SystemNotify.MANOR_FIGHT_COUNT_DOWN:
                // Starts a countdown for the map the role is on right now, with interval narrowed
                // to int. The other countdown notices below follow the same pattern with their own
                // message ids.
                Common.ShowCountDown(LanguageUtil.GetLanguageMsgByID(10000354), (int)arg.notifyArg.interval, Singleton<Role>.Instance.roleAttr.map, false);
                break;
            case SystemNotify.FUBEN_TEAM_TIME:
                // Waits until the role is on map 889 before showing the countdown, and ties the
                // countdown to that map. A notice received on another map shows nothing until the
                // role arrives there.
                CallWaiter.CallBackByConditios(new CallWaiter.Conditions(() =>
                {
                    return Singleton<Role>.Instance.roleAttr.map == 889;
                }), () =>
                {
                    Common.ShowCountDown(LanguageUtil.GetLanguageMsgByID(31618), (int)arg.notifyArg.interval, 889, false);
                });
                break;
            case SystemNotify.FUBEN_FIGHT_TIME:
                Common.ShowCountDown(LanguageUtil.GetLanguageMsgByID(31619), (int)arg.notifyArg.interval, Singleton<Role>.Instance.roleAttr.map, false);
                break;
            case SystemNotify.MANOR_FIGHT_BEGIN_COUNT_DOWN:
                Common.ShowCountDown(LanguageUtil.GetLanguageMsgByID(10000355), (int)arg.notifyArg.interval, Singleton<Role>.Instance.roleAttr.map, false);
                break;
            case SystemNotify.MANOR_CALL:
                {
                    // Resolves the manor config from manorId narrowed to int.
                    var manorInfo = Common.m_Configs.GetFamilyManorByID((int) arg.notifyArg.manorId);
                }
                break;
            case SystemNotify.MANOR_JOIN_OK:
                {
                    var manorInfo = Common.m_Configs.GetFamilyManorByID((int) arg.notifyArg.manorId);
                    // The manor config stores its name as a language id, so it is localized a
                    // second time before being put into the tip.
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000357), LanguageUtil.GetLanguageMsgByID(manorInfo.name)));
                }
                break;
            case SystemNotify.MANOR_CALL_OK:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000358));
                break;
            case SystemNotify.MANOR_EXIT_FIGHT:
                {
                    var manorInfo = Common.m_Configs.GetFamilyManorByID((int) arg.notifyArg.manorId);
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000359), LanguageUtil.GetLanguageMsgByID(manorInfo.name)));
                }
                break;
            case SystemNotify.PET_REHEATING_ITEM_NOT_ENOUGH:
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000361), 
                    Singleton<PetLogic>.Instance.GetPetName((int)arg.notifyArg.petIndex), 
                        Singleton<ItemLogic>.Instance.GetItemName(arg.notifyArg.itemId), arg.notifyArg.itemNum));
                break;
            case SystemNotify.DEL_ITEM_NUM:
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30016), 
                    Singleton<ItemLogic>.Instance.GetItemName(arg.notifyArg.itemId), arg.notifyArg.itemNum));
                break;
            case SystemNotify.ROLE_REFUSE_TRANS:
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000363), arg.notifyArg.name));
                break;
            case SystemNotify.ROLE_TRANS_PLACE_NOT_ENOUGH_ITEM:
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000364), arg.notifyArg.name));
                break;
            case SystemNotify.ROLE_TRANS_PLACE_NOT_ENOUGH_PET:
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000365), arg.notifyArg.name));
                break;
            case SystemNotify.ANSWER_ERROR:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000366));
                break;
            case SystemNotify.GUILD_BUILD_LEVEL_UP:
                {
                    // buildType is cast to Data.guildBuildType to find the building config. The
                    // building's buildName is a language id and is localized for the tip.
                    var guildBuild = Common.m_Configs.GetFamilyBybuildType((Data.guildBuildType) arg.notifyArg.buildType);
                    UITool.ShowRollTipMsgBox(string.Format(
                        LanguageUtil.GetLanguageMsgByID(10000367),
                        LanguageUtil.GetLanguageMsgByID(guildBuild.buildName),
                        arg.notifyArg.level));
                }
                break;
            case SystemNotify.GUILD_TASK_LIMIT_COUNT:
                {
                    // This tip shows the configured buildTaskCount of the building, not a value
                    // sent with the notice.
                    var guildBuild = Common.m_Configs.GetFamilyBybuildType((Data.guildBuildType) arg.notifyArg.buildType);
                    UITool.ShowRollTipMsgBox(string.Format(
                        LanguageUtil.GetLanguageMsgByID(10000368),
                        LanguageUtil.GetLanguageMsgByID(guildBuild.buildName),
                        guildBuild.buildTaskCount));
                }
                break;
            case SystemNotify.GUILD_BUILD_ADD_POINT:
                {
                    // The tip shows the building name together with the point value carried by the
                    // notice.
                    var guildBuild = Common.m_Configs.GetFamilyBybuildType((Data.guildBuildType) arg.notifyArg.buildType);
                    UITool.ShowRollTipMsgBox(string.Format(
                        LanguageUtil.GetLanguageMsgByID(10000369),
                        LanguageUtil.GetLanguageMsgByID(guildBuild.buildName),
                        arg.notifyArg.point));
                }
                break;
            case SystemNotify.GUILD_ADD_ACTIVEPOINT:
                UITool.ShowRollTipMsgBox(string.Format(
                    LanguageUtil.GetLanguageMsgByID(10000370),
                    arg.notifyArg.point));
                break;
            case SystemNotify.PET_FULL:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000371));
                break;
            case SystemNotify.ITEM_FULL_TO_MAIL:
                {
                    // Looks up the item config by id and then gets the display name by the
                    // config's ID. An item id missing from the config would leave itemInfo null
                    // here.
                    var itemInfo = Common.m_Configs.GetItemByID(arg.notifyArg.itemId);
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000372),
                        SingletonTemplate<DataManager>.Instance.GetItemNameById(itemInfo.ID)));
                }
                break;
            case SystemNotify.PET_FULL_TO_MAIL:
                {
                    // Here petId is a monster config id. The name comes from DataManager by that
                    // config's ID.
                    var petInfo = Common.m_Configs.GetMonsterByID(arg.notifyArg.petId);
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000373),
                        SingletonTemplate<DataManager>.Instance.GetPetNameById(petInfo.ID)));
                }
                break;
            case SystemNotify.STUDY_RIDE_NOT_ENOUGH:
                // The tip shows the currency's image markup, chosen by casting currency to
                // RewardType, followed by the price.
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000379),
                    Common.GetCurrencyTypeImage((RewardType)arg.notifyArg.currency),
                    arg.notifyArg.price));
                break;
            case SystemNotify.ADD_RIDE_RULE:
                {
                    // For this notice the price field holds the ride id. A ride missing from the
                    // config leaves the switch without any tip.
                    var rideInfo = Common.m_Configs.GetRideByID((int)arg.notifyArg.price);
                    if (rideInfo == null)
                    {
                        break;
                    }
                    string name = SingletonTemplate<DataManager>.Instance.GetRideShowName(rideInfo.ID);
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000223), name));
                }
                break;
            case SystemNotify.PET_BOOK_TIP:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31449));
                break;
            case SystemNotify.NPC_TALK_IN_TEAM:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000382));
                break;
            case SystemNotify.PET_FUSION_ADD_TIME:
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000385),
                    Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex), arg.notifyArg.time.ToString()));
                break;
            case SystemNotify.PET_FUSION_CAN_EAT:
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000386),
                    Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex)));
                break;
            case SystemNotify.PET_FUSION_GROW_MAX:
                // type 1 to 4 selects one of four consecutive message ids; for example, type 3
                // picks 10000396. Any other type shows nothing.
                if (arg.notifyArg.type == 1)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000394),
                        Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex)));
                }
                else if (arg.notifyArg.type == 2)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000395),
                        Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex)));
                }
                else if (arg.notifyArg.type == 3)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000396),
                        Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex)));
                }
                else if (arg.notifyArg.type == 4)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000397),
                        Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex)));
                }
                break;
            // Same mapping as PET_FUSION_GROW_MAX, with ids starting at 10000398; for example,
            // type 2 picks 10000399. Types outside 1 to 4 show nothing.
            case SystemNotify.PET_FUSION_GROW_ADD:
                if (arg.notifyArg.type == 1)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000398),
                        Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex)));
                }
                else if (arg.notifyArg.type == 2)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000399),
                        Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex)));
                }
                else if (arg.notifyArg.type == 3)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000400),
                        Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex)));
                }
                else if (arg.notifyArg.type == 4)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000401),
                        Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex)));
                }
                break;
            case SystemNotify.HAD_HIGHT_LEVEL_BUFF:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000387));
                break;
            case SystemNotify.EGG_HATCH_PET:
                // EGG_HATCH_PET resolves the pet name by petId, not by a pet index like the fusion
                // notices.
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000388),
                    Singleton<PetLogic>.Instance.GetPetNameById(arg.notifyArg.petId)));
                break;
            case SystemNotify.PET_NEW_SKILL:
                {
                    // The battle-skill config key combines id and level as
                    // skillId*1000+skillLevel; for example, skill 12 at level 3 gives 12003.
                    Common.m_Configs.GetSkillBattleByID(arg.notifyArg.skillId * 1000 + arg.notifyArg.skillLevel);

                    var skillInfo = Common.m_Configs.GetSkillByID(arg.notifyArg.skillId);
                    // The tip gets the pet name, the level-specific skill name and the skill's
                    // icon value from the base skill config as its three format arguments.
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000391),
                        Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex), 
                        SingletonTemplate<DataManager>.Instance.GetSkillName(arg.notifyArg.skillId, arg.notifyArg.skillLevel),
                        skillInfo.skillIcon));
                }
                break;
            case SystemNotify.EGG_EAT_WAIT_TIME:
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000403),
                    Singleton<PetLogic>.Instance.GetPetName(arg.notifyArg.petIndex), arg.notifyArg.time));
                break;
            case SystemNotify.MAP_MAX_TEAM_MEMBER:
                {
                    // Looks up the map's name entry by map id and localizes mapName, then adds the
                    // member count from the notice.
                    var mapNameInfo = Common.m_Configs.GetMapNameByID((int)arg.notifyArg.map);
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000413),
                        LanguageUtil.GetLanguageMsgByID(mapNameInfo.mapName), arg.notifyArg.count));
                }
                break;
            case SystemNotify.MANOR_MATCH_WAIT:
                Common.ShowCountDown(LanguageUtil.GetLanguageMsgByID(10000425), -99999, Singleton<Role>.Instance.roleAttr.map, false);
                break;
            case SystemNotify.NEED_HUOBI_NUM:
                // Selects the message by the currency type, and point carries the amount needed. A
                // currency not listed here shows nothing.
                if (arg.notifyArg.currency == (int)PilyerCurrenyTpye.EPCT_STONE)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30581), arg.notifyArg.point));
                }
                else if (arg.notifyArg.currency == (int)PilyerCurrenyTpye.EPCT_GOLD)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30582), arg.notifyArg.point));
                }
                else if (arg.notifyArg.currency == (int)PilyerCurrenyTpye.EPCT_DENAR)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30583), arg.notifyArg.point));
                }
                else if (arg.notifyArg.currency == (int)PilyerCurrenyTpye.EPCT_LOCK_DENAR)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30584), arg.notifyArg.point));
                }
                break;
            case SystemNotify.NEED_ITEM_NUM:
                {
                    // Resolves the item config by itemId before formatting its name with the
                    // required count.
                    var itemInfo = Common.m_Configs.GetItemByID(arg.notifyArg.itemId);
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30585),
                        SingletonTemplate<DataManager>.Instance.GetItemNameById(itemInfo.ID), arg.notifyArg.itemNum));
                }
                break;
            case SystemNotify.NEED_TASKID:
                {
                    // For this notice the itemId field carries a task id, which is resolved
                    // through the task config to get the task name.
                    var taskInfo = Common.m_Configs.GetTaskByID(arg.notifyArg.itemId);
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30586),
                        SingletonTemplate<DataManager>.Instance.GetTaskName(taskInfo.ID)));
                }
                break;
            case SystemNotify.CREATE_ROLE_NUM:
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30612),
                    arg.notifyArg.point));
                break;
            // These notices share one empty case, so this handler shows no tip for them.
            case SystemNotify.STONE_PET_GROW:
            case SystemNotify.RIDE_NOT_RULE:
            case SystemNotify.ROLE_TRANS_ASK:
            case SystemNotify.NEED_PET_NUM:
            case SystemNotify.BAG_FULL:
            case SystemNotify.ROLE_TEACHER_ASK:
                break;
            // For this notice, point is itself the language id of the message. The branches are
            // tried in order: type -1 (item image, name and count), then isStr 1 (three strings),
            // 2 (rid used as a manor id), 3 (petId as a monster id), and otherwise raw rid, itemId
            // and itemNum. Because type is checked first, type -1 wins even when isStr is also
            // set.
            case SystemNotify.LAN_ID_NORMAL:
                if (arg.notifyArg.type == -1)
                {
                    var itemInfo = Common.m_Configs.GetItemByID((int)arg.notifyArg.itemId);
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(arg.notifyArg.point),
                        itemInfo.imageId, SingletonTemplate<DataManager>.Instance.GetItemNameById(itemInfo.ID), arg.notifyArg.itemNum));
                }
                else if (arg.notifyArg.isStr == 1)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(arg.notifyArg.point), arg.notifyArg.str1, arg.notifyArg.str2,
                        arg.notifyArg.str3));
                }
                else if (arg.notifyArg.isStr == 2)
                {
                    // In this branch rid is used as the manor id. An unknown manor shows nothing,
                    // not a partly filled message.
                    var manorInfo = Common.m_Configs.GetFamilyManorByID(arg.notifyArg.rid);
                    if (manorInfo != null)
                    {
                        UITool.ShowRollTipMsgBox(
                            string.Format(
                                LanguageUtil.GetLanguageMsgByID(arg.notifyArg.point),
                                LanguageUtil.GetLanguageMsgByID(manorInfo.name), arg.notifyArg.itemId,
                                arg.notifyArg.itemNum));
                    }
                }
                else if (arg.notifyArg.isStr == 3)
                {
                    var petInfo = Common.m_Configs.GetMonsterByID(arg.notifyArg.petId);
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(arg.notifyArg.point), SingletonTemplate<DataManager>.Instance.GetPetNameById(petInfo.ID)));
                }
                else
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(arg.notifyArg.point), arg.notifyArg.rid, arg.notifyArg.itemId, arg.notifyArg.itemNum));
                }
                break;
        }
    }


    /// <summary>
    /// Replies only when the answer is yes, sending an ANSWER_TEACHER request with "1" as its
    /// string. data has to be a boxed long, because unboxing another type throws
    /// InvalidCastException.
    /// </summary>
    void TeacherAskCallback(bool result, object data)
    {
        if (result)
        {
            var req = new Role_NomalHandle.request()
            {
                type = (long)Role_NomalHandle.type.ANSWER_TEACHER,
                extra = (long)data,
                str = "1"
            };
            Common.SendProtocolMsg<Role_NomalHandle>(req);
        }
    }

    /// <summary>
    /// Unlike the teacher callback, this one sends the result whether it is accept or refuse. data
    /// has to be a boxed long holding the asking role's id.
    /// </summary>
    void TransAskCallback(bool result, object data)
    {
        var req = new Role_TransAskResult.request()
        {
            fromRid = (long)data,
            result = result,
        };
        Common.SendProtocolMsg<Role_TransAskResult>(req);
    }

    /// <summary>
    /// Sends a reply only on acceptance. data has to be a boxed int manor id, because the cast
    /// unboxes it directly.
    /// </summary>
    void ManorCallCallback(bool result, object data)
    {
        if (result)
        {
            var req = new Guild_ManorCallResponse.request()
            {
                manorId = (int)data
            };
            Common.SendProtocolMsg<Guild_ManorCallResponse>(req, true);
        }
    }

    /// <summary>
    /// Reports item gains and losses for the logged-in role. It first requires the role stored
    /// under rid to be logged in, then requires rid to be the current login role, so updates before
    /// login or for other roles are ignored.
    /// </summary>
    void ItemInfoResponse(List<ItemAddInfo> addItems, List<ItemAddInfo> delItems, long rid)
    {
        if (!MultiDataMgr<Role>.GetEx(rid).loginOk)
        {
            return;
        }
        if (rid != Role.curLoginRid)
        {
            return;
        }
        foreach (ItemAddInfo aItem in addItems)
        {
            // An item id missing from the config is logged and skipped, so one bad entry does not
            // stop the rest of the list.
            var item = Common.m_Configs.GetItemByID(aItem.itemId);
            if (item == null)
            {
                Debug.LogError("aItem.itemId:" + aItem.itemId);
                continue;
            }
            // The item name is colored before being formatted into message 70829 together with the
            // count.
            string name = StringUtil.GetItemColor(SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID), "#69B0FF");
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70829, name, aItem.itemNum), false);
            // The same message is sent to chat together with an item-typed TMPLinkSet built from
            // the item id and with the count, so the chat line carries a link that can be clicked.
            TMPLinkSet tmpLinkSet = new TMPLinkSet(0, (int) TextType.Item, -1, aItem.itemId);
            ChatLogic.SendToChatMsg(LanguageUtil.GetLanguageMsgByID(70829), tmpLinkSet, (int) aItem.itemNum);

            //飞图标
            var currencyFlyScreen = SingletonMono<GameUIManager>.Instance.GetUI<UICurrencyFlyScreen>();
            // The fly animation only plays when the fly screen exists and no battle is running
            // (m_battleIndex <= 0).
            if (currencyFlyScreen != null && SingletonTemplate<BattleScene>.Instance.m_battleIndex <= 0)
            {
                currencyFlyScreen.ShowItemFly(aItem.itemId, (int)aItem.itemNum);
            }
        }
        // Removed items follow the same lookup, tip and chat steps with message 70830, but without
        // a fly animation.
        foreach (ItemAddInfo dItem in delItems)
        {
            var item = Common.m_Configs.GetItemByID(dItem.itemId);
            if (item == null)
            {
                Debug.LogError("dItem.itemId:" + dItem.itemId);
                continue;
            }
            string name = StringUtil.GetItemColor(SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID), "#69B0FF");
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70830, name, dItem.itemNum), false);
            TMPLinkSet tmpLinkSet = new TMPLinkSet(0, (int)TextType.Item, -1, dItem.itemId);
            ChatLogic.SendToChatMsg(LanguageUtil.GetLanguageMsgByID(70830), tmpLinkSet, (int)dItem.itemNum);
        }
    }

    void OnTaskFuncHandler(NpcMenuButtonInfo menuButtonInfo)
    {
    }

    /// <summary>
    /// Receives the role objects hit by a raycast. With no hits nothing happens, a single hit is
    /// clicked directly, and several hits open a selector listing them.
    /// </summary>
    void OnShowSelectRole(Dictionary<GameObject, bool> m_RaycastRoleList)
    {
        if (m_RaycastRoleList.Count >= 1)
        {
            if (m_RaycastRoleList.Count > 1)
            {
                RoleNormalEvent roleNormalEvent;
                List<RoleDetailInfo> roles = new List<RoleDetailInfo>();
                foreach (var p in m_RaycastRoleList)
                {
                    // The Unity equality check also treats destroyed GameObjects as null, so stale
                    // hits are left out of the list.
                    if (p.Key != null)
                    {
                        // Takes the RoleNormalEvent from the hit object or one of its parents, so
                        // a hit on a child mesh still resolves to its role.
                        roleNormalEvent = p.Key.GetComponentInParent<RoleNormalEvent>();
                        RoleDetailInfo role = new RoleDetailInfo();
                        role.role = roleNormalEvent.m_Role;
                        role.roleNormalEvent = roleNormalEvent;
                        roles.Add(role);
                    }
                }

                // The layout is chosen by the number of raycast entries, not by the number of
                // roles added to the list. For example, 4 hits with one destroyed object still use
                // UIRoleSelectorTwo with 3 roles, while 2 or 3 hits use UIRoleSelector.
                if (m_RaycastRoleList.Count > 3)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleSelectorScreen>("UIRoleSelectorTwo", new UIRoleSelectorParam(roles));
                }
                else
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleSelectorScreen>("UIRoleSelector", new UIRoleSelectorParam(roles));
                }
            }
            else
            {
                // There is only one entry, so the loop runs once and returns either way. A hit
                // without a RoleNormalEvent in its parents is ignored.
                foreach (var r in m_RaycastRoleList)
                {
                    var roleNormalEvent = r.Key.GetComponentInParent<RoleNormalEvent>();
                    if (roleNormalEvent == null)
                    {
                        return;
                    }
                    roleNormalEvent.ClickRole();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Dispatches on the clicked role's roleType. An NPC opens a dungeon, a configured screen or a
    /// dialog; a player role opens a one-entry selector; a UI role turns by one step. A null
    /// argument is ignored.
    /// </summary>
    void OnClickRole(RoleNormalEvent roleNormalEvent)
    {
        if (roleNormalEvent == null)
        {
            return;
        }
        if (roleNormalEvent.m_Role.roleAttr.roleType == (int)RoleType.NPC)
        {
            // The first dungeon config whose action NPC id equals this NPC's rid opens that
            // dungeon screen and ends the handler. The NPC's rid therefore serves as its NPC
            // config id.
            List<Data.MowangFubenDefine> mowang = Common.m_Configs.MowangFuben;
            if (mowang != null && mowang.Count > 0)
            {
                foreach (var item in mowang)
                {
                    if (roleNormalEvent.m_Role.roleAttr.rid == item.actionNpc.npcId)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIFuBenScreen>(new UIFuBenScreenParameter(item.ID));
                        return;
                    }
                }
            }

            var npcInfo = Common.m_Configs.GetNpcByID(roleNormalEvent.m_Role.roleAttr.rid);
            // An NPC config with a non-empty openUIName opens that screen. Two names need a
            // parameter built from the NPC id, and any other name is opened by name alone.
            if (npcInfo != null && !string.IsNullOrEmpty(npcInfo.openUIName))
            {
                if (npcInfo.openUIName == "UIDuiHuanScreen")
                {
                    var param = new UIDuiHuanScreenParam(npcInfo.ID);
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIDuiHuanScreen>(param);
                }
                else if (npcInfo.openUIName == "UICaiLiaoHeChengScreen")
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UICaiLiaoHeChengScreen>(new UICaiLiaoHeChengScreenParameter(npcInfo.ID));
                }
                else
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI(npcInfo.openUIName);
                }
            }
            else
            {
                // Used when the NPC has no config entry or no screen name. The dialog screen gets
                // the NPC's role attributes.
                SingletonMono<GameUIManager>.Instance.OpenUI<UINPCDialogScreen>(new UINPCDialogScreenParam(roleNormalEvent.m_Role.roleAttr));
            }
        }
        else if (roleNormalEvent.m_Role.roleAttr.roleType == (int)RoleType.ROLE)
        {
            // A single player role is shown through the same selector screen as multiple raycast
            // hits, using a list that holds just that role.
            var role = new RoleDetailInfo();
            role.role = roleNormalEvent.m_Role;
            role.roleNormalEvent = roleNormalEvent;
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleSelectorScreen>("UIRoleSelector", new UIRoleSelectorParam(new List<RoleDetailInfo>() {role}));
        }
        else if (roleNormalEvent.m_Role.roleAttr.roleType == (int)RoleType.UIROLE)
        {
            // Moves the facing direction one step through 0 to 7 and wraps around; for example, 7
            // becomes 8, which is reset to 0. ChangeDir then applies the stored value to the
            // model.
            roleNormalEvent.m_Role.roleAttr.dir = roleNormalEvent.m_Role.roleAttr.dir + 1;
            if (roleNormalEvent.m_Role.roleAttr.dir >= 8)
            {
                roleNormalEvent.m_Role.roleAttr.dir = 0;
            }
            roleNormalEvent.ChangeDir();
        }
    }

    /// <summary>
    /// Each task info push re-runs the static NPC display, so NPC states shown in the world follow
    /// the updated task data.
    /// </summary>
    void TaskInfoResponse(MessageRouteArg arg)
    {
        RefreshNpcState();
    }
    /// <summary>
    /// Casts notifyOperate to TeamNotify and shows the matching tip. Most tips name the first entry
    /// of teamInfos, so those cases need at least one entry. Unknown values show message 70629 with
    /// the raw operation number.
    /// </summary>
    public void TeamNotifyRequest(MessageRouteArg arg)
    {
        switch ((TeamNotify)arg.notifyOperate)
        {
            case TeamNotify.LEADER_DEAL_RESULT:
                // The leader's decision produces a tip only when arg.result is false.
                if (!arg.result)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70609, arg.teamInfos[0].name));
                }
                break;
            case TeamNotify.INVITED_DEAL_RESULT:
                if (arg.result)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70610, arg.teamInfos[0].name));
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70611, arg.teamInfos[0].name));
                }
                break;
            case TeamNotify.MEMBER_KICK:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70612, arg.teamInfos[0].name));
                break;
            case TeamNotify.MEMBER_LEAVE:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70613, arg.teamInfos[0].name));
                break;
            case TeamNotify.DISBAND_TEAM:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70614));
                break;
            case TeamNotify.LEAVE_NEW_LEADER:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70615, arg.teamInfos[0].name));
                break;
            case TeamNotify.NEW_LEADER:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70616, arg.teamInfos[0].name));
                break;
            case TeamNotify.JOIN_TEAM:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70617, arg.teamInfos[0].name));
                break;
            case TeamNotify.APPLY_JOIN_REFUSE:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70618, arg.teamInfos[0].name));
                break;
            case TeamNotify.TEAM_FULL:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(6011));
                break;
            case TeamNotify.APPLY_NOT_LEADER:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70619));
                break;
            case TeamNotify.APPLY_INVALID:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70620));
                break;
            case TeamNotify.RECALL_MEMBER_BATTLE:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70621, arg.teamInfos[0].name));
                break;
            case TeamNotify.MEMBER_RETURN:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70622, arg.teamInfos[0].name));
                break;
            case TeamNotify.RECALL_REFUSE:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70623, arg.teamInfos[0].name));
                break;
            // These operations produce no tip from this handler: invite, leader transfer, return
            // call and leader application.
            case TeamNotify.INVITE_JOIN_TEAM:
                break;
            case TeamNotify.OTHER_APPLY_LEADER:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70624));
                break;
            case TeamNotify.APPLY_LEADER_NOT_TEAM:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70625));
                break;
            case TeamNotify.APPLY_LEADER_REFUSE:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70626));
                break;
            case TeamNotify.LEADER_CAN_NOT_AFK:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70627));
                break;
            case TeamNotify.TRANSFER_LEADER:
                break;
            case TeamNotify.TRANSFER_LEADER_REFUSE:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70628, arg.teamInfos[0].name));
                break;
            case TeamNotify.RETURN_CALL:
                break;
            case TeamNotify.APPLY_LEADER:
                break;
            default:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70629, (int)arg.notifyOperate));
                break;
        }
    }
    /// <summary>
    /// Ignores updates for roles other than the login role and does nothing while no main role
    /// script exists. The Unity object check also fails for destroyed components.
    /// </summary>
    void RoleInfoResponse(MessageRouteArg arg)
    {
        if (arg.rid != Role.curLoginRid)
        {
            return;
        }
        if (Singleton<MainLogic>.Instance.m_MainRoleScript)
        {
            // The order is transfer or refresh first, then NotifyMessage, which compares against
            // the previous snapshot, then the NPC refresh. Skipping this block also skips all
            // change tips.
            RoleUpdateImpl(Singleton<MainLogic>.Instance.m_MainRoleScript);
            NotifyMessage();
            RefreshNpcState();
        }
    }

    /// <summary>
    /// Ignored until the local role has logged in. Added pets show a colored name tip and, outside
    /// battle, a pet fly animation. Removed pets arrive with their name already as the dictionary
    /// value.
    /// </summary>
    void OnPetAddDelMessage(Dictionary<long, PetInfo> addPetInfo, Dictionary<long, string> delPetInfo)
    {
        if (!Singleton<Role>.Instance.loginOk)
        {
            return;
        }
        if (addPetInfo.Count > 0)
        {
            foreach (var aPet in addPetInfo)
            {
                string name = StringUtil.GetPetColor(SingletonTemplate<DataManager>.Instance.GetPetNameById(aPet.Value.petId), "#20FCF9");
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000190, name));

                var currencyFlyScreen = SingletonMono<GameUIManager>.Instance.GetUI<UICurrencyFlyScreen>();
                if (currencyFlyScreen != null && SingletonTemplate<BattleScene>.Instance.m_battleIndex <= 0)
                {
                    currencyFlyScreen.ShowPetFly(aPet.Value.imageId);
                }
            }
        }
        if (delPetInfo.Count > 0)
        {
            foreach (var dPet in delPetInfo)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70809, StringUtil.GetPetColor(dPet.Value, "#20FCF9")));
            }
        }
    }

    /// <summary>
    /// Opens whatever a clicked chat link points to, chosen by linkSet.type. Items and pets held by
    /// the login role are shown from local data. Links to another role's item or pet with a valid
    /// index are fetched from the server. Links with only a positive id show a config-only detail
    /// screen with null data.
    /// </summary>
    void OnClickTMPLink(TMPLinkSet linkSet)
    {
        if (linkSet.type == (int)TextType.Item)
        {
            ItemInfo itemInfo = null;
            // Local data is used only when the link's rid is the login role and that index exists
            // in the local item map, so a stale index falls through to the other branches.
            if (linkSet.rid == Role.curLoginRid && Singleton<Role>.Instance.itemInfos.ContainsKey(linkSet.index))
            {
                itemInfo = Singleton<Role>.Instance.itemInfos[linkSet.index];
                UITool.OpenUIItemDetailsScreen(linkSet.id, itemInfo, EUIItemMode.Look);
            }
            else
            {
                // An index of -1 means there is no slot to fetch. Such a link falls back to the
                // id-only detail view, and a link with neither a positive rid nor a positive id
                // shows nothing.
                if (linkSet.rid > 0 && linkSet.index != -1)
                {
                    ClientSendProtocolMsg.SendGetRoleItemInfo(linkSet.rid, linkSet.index);
                }
                else if (linkSet.id > 0)
                {
                    UITool.OpenUIItemDetailsScreen(linkSet.id, null, EUIItemMode.Look);
                }
            }
        }
        else if (linkSet.type == (int)TextType.Pet)
        {
            PetInfo petInfo = null;
            if (linkSet.rid == Role.curLoginRid && Singleton<Role>.Instance.petInfos.ContainsKey(linkSet.index))
            {
                petInfo = Singleton<Role>.Instance.petInfos[linkSet.index];
                UITool.OpenUIPetDetailsScreen(linkSet.id, petInfo);
            }
            else
            {
                if (linkSet.rid > 0 && linkSet.index != -1)
                {
                    ClientSendProtocolMsg.SendGetRolePetInfo(linkSet.rid, linkSet.index);
                }
                else if (linkSet.id > 0)
                {
                    UITool.OpenUIPetDetailsScreen(linkSet.id, null);
                }
            }
        }
        else if (linkSet.type == (int)TextType.Role)
        {
            // Clicking your own role link does nothing. For other roles a detail request is sent,
            // and a Role_GetRoleDetail.response reply is handled by OtherRoleDetailResponse.
            if(Role.curLoginRid != linkSet.rid)
            {
                ClientSendProtocolMsg.SendGetRoleDetail(linkSet.rid);
            }
        }
        else if (linkSet.type == (int)TextType.Supply)
        {
            // Supply and random-pk supply links send the same shop request and differ only in the
            // first argument, 1 or 2, together with the link's id and rid.
            ClientSendProtocolMsg.SendGetNewShopGoodByIndex(1, linkSet.id, linkSet.rid);
        }
        else if (linkSet.type == (int)TextType.RandomPkSupply)
        {
            ClientSendProtocolMsg.SendGetNewShopGoodByIndex(2, linkSet.id, linkSet.rid);
        }
    }

    /// <summary>
    /// A single change can show up to three tips: an experience tip (message chosen by isUp), a
    /// rename tip from beforeName to the current name, and an allegiance tip. Zero or empty fields
    /// are skipped.
    /// </summary>
    void OnPetInfoChange(List<PetInfoChange> petInfoChanges)
    {
        Role role = Singleton<Role>.Instance;
        string name = "";
        foreach (var petInfoChange in petInfoChanges)
        {
            // The name is resolved after the change has been applied, so in the rename tip it is
            // the new name next to beforeName.
            name = Singleton<PetLogic>.Instance.GetPetName(petInfoChange.petIndex);
            if (petInfoChange.addExp != 0)
            {
                if (petInfoChange.isUp)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000390, name, petInfoChange.addExp));
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000389, name, petInfoChange.addExp));
                }
            }
            if (!string.IsNullOrEmpty(petInfoChange.beforeName))
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000392, petInfoChange.beforeName, name));
            }
            if (petInfoChange.allegiance != 0)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000393, name, petInfoChange.allegiance));
            }
        }
    }

    /// <summary>
    /// Each string is shown as it was received, in list order, with no localization.
    /// </summary>
    void OnPetTrans(List<string> petTrans)
    {
        foreach (var trans in petTrans)
        {
            UITool.ShowRollTipMsgBox(trans);
        }
    }

    /// <summary>
    /// Shared by task pushes and role updates, so both re-run the static NPC display.
    /// </summary>
    void RefreshNpcState()
    {
        Singleton<RoleLogic>.Instance.ShowStaticNpc();
    }

    /// <summary>
    /// Compares the current role with its m_BeforeRole snapshot and shows a tip for each
    /// difference. It needs a logged-in role and a snapshot; without either it shows nothing. Gains
    /// are reported first, then losses, then experience, reserves, battle attributes and location
    /// data.
    /// </summary>
    void NotifyMessage()
    {
        Role role = Singleton<Role>.Instance;
        if (!role.loginOk)
        {
            return;
        }
        Role oRole = role.m_BeforeRole;
        if (oRole == null)
        {
            return;
        }
        // Amounts are shown as positive differences. For example, stone going from 500 to 800
        // shows 300 and, outside battle, a 300-stone fly animation.
        if (role.roleAttr.stone > oRole.roleAttr.stone)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70820, role.roleAttr.stone - oRole.roleAttr.stone));

            var currencyFlyScreen = SingletonMono<GameUIManager>.Instance.GetUI<UICurrencyFlyScreen>();
            if (currencyFlyScreen != null && SingletonTemplate<BattleScene>.Instance.m_battleIndex <= 0)
            {
                currencyFlyScreen.ShowCurrencyFly(RewardType.STONE, role.roleAttr.stone - oRole.roleAttr.stone);
            }
        }
        // Any HP or MP change broadcasts an event for the role, but only an increase shows a tip.
        if (role.roleAttr.hp != oRole.roleAttr.hp)
        {
            EventManager.OnRoleHpChange.BroadcastMessage(role.roleAttr.rid);
            if (role.roleAttr.hp > oRole.roleAttr.hp)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000206), role.roleAttr.hp - oRole.roleAttr.hp));
            }
        }
        if (role.roleAttr.mp != oRole.roleAttr.mp)
        {
            EventManager.OnRoleMpChange.BroadcastMessage(role.roleAttr.rid);
            if (role.roleAttr.mp > oRole.roleAttr.mp)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000207), role.roleAttr.mp - oRole.roleAttr.mp));
            }
        }
        if (role.roleAttr.cashPoint > oRole.roleAttr.cashPoint)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71261, role.roleAttr.cashPoint - oRole.roleAttr.cashPoint));
        }
        // A change of the auto flag shows the "on" message when the new value is 1 and the "off"
        // message for any other value, then broadcasts the change.
        if (role.roleAttr.isAuto != oRole.roleAttr.isAuto)
        {
            if (role.roleAttr.isAuto == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(40000000122));
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(40000000123));
            }
            EventManager.OnRoleAutoBattleChange.BroadcastMessage(role.roleAttr.rid);
        }
        if (role.roleAttr.gold > oRole.roleAttr.gold)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70818, role.roleAttr.gold - oRole.roleAttr.gold));

            var currencyFlyScreen = SingletonMono<GameUIManager>.Instance.GetUI<UICurrencyFlyScreen>();
            if (currencyFlyScreen != null && SingletonTemplate<BattleScene>.Instance.m_battleIndex <= 0)
            {
                currencyFlyScreen.ShowCurrencyFly(RewardType.GOLD, role.roleAttr.gold - oRole.roleAttr.gold);
            }
        }
        if (role.roleAttr.denar > oRole.roleAttr.denar)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70817, role.roleAttr.denar - oRole.roleAttr.denar));

            var currencyFlyScreen = SingletonMono<GameUIManager>.Instance.GetUI<UICurrencyFlyScreen>();
            if (currencyFlyScreen != null && SingletonTemplate<BattleScene>.Instance.m_battleIndex <= 0)
            {
                currencyFlyScreen.ShowCurrencyFly(RewardType.DENAR, role.roleAttr.denar - oRole.roleAttr.denar);
            }
        }
        if (role.roleAttr.lockDenar > oRole.roleAttr.lockDenar)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70819, role.roleAttr.lockDenar - oRole.roleAttr.lockDenar));

            var currencyFlyScreen = SingletonMono<GameUIManager>.Instance.GetUI<UICurrencyFlyScreen>();
            if (currencyFlyScreen != null && SingletonTemplate<BattleScene>.Instance.m_battleIndex <= 0)
            {
                currencyFlyScreen.ShowCurrencyFly(RewardType.LOCK_DENAR, role.roleAttr.lockDenar - oRole.roleAttr.lockDenar);
            }
        }
        if (role.roleAttr.springCount > oRole.roleAttr.springCount)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70821, role.roleAttr.springCount - oRole.roleAttr.springCount));
        }
        // Active time is not a plain field. It is read through NetDataManager for both snapshots
        // and compared the same way as the currencies.
        if (NetDataManager.Instance.GetRoleActiveTime(role.roleAttr) > NetDataManager.Instance.GetRoleActiveTime(oRole.roleAttr))
        {
            long change = NetDataManager.Instance.GetRoleActiveTime(role.roleAttr) - NetDataManager.Instance.GetRoleActiveTime(oRole.roleAttr);
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70822, change));

            var currencyFlyScreen = SingletonMono<GameUIManager>.Instance.GetUI<UICurrencyFlyScreen>();
            if (currencyFlyScreen != null && SingletonTemplate<BattleScene>.Instance.m_battleIndex <= 0)
            {
                currencyFlyScreen.ShowCurrencyFly(RewardType.ACTIVE, change);
            }
        }
        if (role.roleAttr.guildDedicationPoint > oRole.roleAttr.guildDedicationPoint)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000203), role.roleAttr.guildDedicationPoint - oRole.roleAttr.guildDedicationPoint));
        }
        if (role.roleAttr.offLineTime > oRole.roleAttr.offLineTime)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30824), role.roleAttr.offLineTime - oRole.roleAttr.offLineTime));
        }
        // Losses subtract new from old so the shown amount is positive. For example, gold going
        // from 800 to 500 shows 300 with message 70824.
        if (role.roleAttr.stone < oRole.roleAttr.stone)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70826, oRole.roleAttr.stone - role.roleAttr.stone));
        }
        if (role.roleAttr.gold < oRole.roleAttr.gold)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70824, oRole.roleAttr.gold - role.roleAttr.gold));
        }
        if (role.roleAttr.denar < oRole.roleAttr.denar)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70823, oRole.roleAttr.denar - role.roleAttr.denar));
        }
        if (role.roleAttr.lockDenar < oRole.roleAttr.lockDenar)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70825, oRole.roleAttr.lockDenar - role.roleAttr.lockDenar));
        }
        if (role.roleAttr.cashPoint < oRole.roleAttr.cashPoint)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71260, oRole.roleAttr.cashPoint - role.roleAttr.cashPoint));
        }
        if (role.roleAttr.guildDedicationPoint < oRole.roleAttr.guildDedicationPoint)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30645), oRole.roleAttr.guildDedicationPoint - role.roleAttr.guildDedicationPoint));
        }
        if (role.roleAttr.offLineTime < oRole.roleAttr.offLineTime)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30825), oRole.roleAttr.offLineTime - role.roleAttr.offLineTime));
        }
        if (NetDataManager.Instance.GetRoleActiveTime(role.roleAttr) < NetDataManager.Instance.GetRoleActiveTime(oRole.roleAttr))
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31666), NetDataManager.Instance.GetRoleActiveTime(oRole.roleAttr) - NetDataManager.Instance.GetRoleActiveTime(role.roleAttr)));
        }
        // Only a positive experience difference is reported. The message depends on whether the
        // level stayed the same (10000204) or changed (10000205).
        long exp = role.roleAttr.exp - oRole.roleAttr.exp;
        if (exp > 0)
        {
            if (oRole.roleAttr.level == role.roleAttr.level)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000204), exp));
            }
            else
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000205),exp));
            }
        }
        if (role.roleAttr.hpReserve > oRole.roleAttr.hpReserve)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000206), role.roleAttr.hpReserve - oRole.roleAttr.hpReserve));
        }
        if (role.roleAttr.mpReserve > oRole.roleAttr.mpReserve)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000207), role.roleAttr.mpReserve - oRole.roleAttr.mpReserve));
        }
        // Attribute changes are only announced while the role's status is not OUT_BATTLE.
        // Decreases pass the raw negative difference; for example, attack dropping from 120 to 100
        // formats -20 into message 10000209.
        if (role.roleAttr.status != (long)RoleStatus.OUT_BATTLE)
        {
            if (role.roleAttr.physicalAttack != oRole.roleAttr.physicalAttack)
            {
                if(role.roleAttr.physicalAttack > oRole.roleAttr.physicalAttack)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000208), role.roleAttr.physicalAttack - oRole.roleAttr.physicalAttack));
                }
                else
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000209), role.roleAttr.physicalAttack - oRole.roleAttr.physicalAttack));
                }
            }
            if (role.roleAttr.physicalDefense != oRole.roleAttr.physicalDefense)
            {
                if(role.roleAttr.physicalDefense > oRole.roleAttr.physicalDefense)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000210), role.roleAttr.physicalDefense - oRole.roleAttr.physicalDefense));
                }
                else
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000211), role.roleAttr.physicalDefense - oRole.roleAttr.physicalDefense));
                }
            }
            if (role.roleAttr.agile != oRole.roleAttr.agile)
            {
                if(role.roleAttr.agile > oRole.roleAttr.agile)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000212), role.roleAttr.agile - oRole.roleAttr.agile));
                }
                else
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000213), role.roleAttr.agile - oRole.roleAttr.agile));
                }
            }
            if (role.roleAttr.hpMax != oRole.roleAttr.hpMax)
            {
                if(role.roleAttr.hpMax > oRole.roleAttr.hpMax)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000214), role.roleAttr.hpMax - oRole.roleAttr.hpMax));
                }
                else
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000215), role.roleAttr.hpMax - oRole.roleAttr.hpMax));
                }
            }
            if (role.roleAttr.mpMax != oRole.roleAttr.mpMax)
            {
                if(role.roleAttr.mpMax > oRole.roleAttr.mpMax)
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000216), role.roleAttr.mpMax - oRole.roleAttr.mpMax));
                }
                else
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000217), role.roleAttr.mpMax - oRole.roleAttr.mpMax));
                }
            }
        }
        // A new respawn map shows the localized map name together with the new born coordinates.
        if (role.roleAttr.bornMap != oRole.roleAttr.bornMap)
        {
            var mapInfo = Common.m_Configs.GetMapNameByID((int)role.roleAttr.bornMap);
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000218),
                LanguageUtil.GetLanguageMsgByID(mapInfo.mapName), role.roleAttr.bornX, role.roleAttr.bornY));
        }
        if (role.roleAttr.itemDepotPlace != oRole.roleAttr.itemDepotPlace)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000219), role.roleAttr.itemDepotPlace));
        }
        if (role.roleAttr.rideLevel != oRole.roleAttr.rideLevel)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000221), role.roleAttr.rideLevel));
        }
        // Reports leaving a guild only when guildId changes to 0. The guild's name is taken from
        // the snapshot because the current role no longer has it.
        if (role.roleAttr.guildId != oRole.roleAttr.guildId && role.roleAttr.guildId == 0L)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000222), oRole.roleAttr.guildName));
        }
    }

    /// <summary>
    /// For the main role with isWarp set, a scene transfer starts. Any other role, or a main role
    /// without the warp flag, is simply refreshed.
    /// </summary>
    void RoleUpdateImpl(RoleNormalEvent rf)
    {
        if (rf.m_Role.isMainRole && rf.m_Role.roleAttr.isWarp)
        {
            // While a battle index is set, the transfer waits until the state machine's current
            // state is Gaming, so a warp received during battle runs only after the battle has
            // ended.
            if (SingletonTemplate<BattleScene>.Instance.m_battleIndex != 0)
            {
                CallWaiter.CallBackByConditios(new CallWaiter.Conditions(() =>
                {
                    return SingletonTemplate<StateMachine>.Instance.CurrentState is Gaming;
                }), () =>
                {
                    Singleton<MainLogic>.Instance.SceneTransfer(false);
                });
            }
            else
            {
                Singleton<MainLogic>.Instance.SceneTransfer(false);
            }
        }
        else
        {
            rf.RefreshRole(false);
        }
    }

    /// <summary>
    /// Shows the returned role info at Vector3.zero.
    /// </summary>
    void OtherRoleDetailResponse(MessageRouteArg arg)
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleInfoScreen>(new UIRoleInfoScreenParam(arg.roleInfo, Vector3.zero));
    }

    /// <summary>
    /// Runs after a map has been drawn and reopens the battle timer screens if the role is still
    /// fighting. Both checks use the role's map and combat state at this moment; the second check
    /// reads the role's current map, not the mapId argument.
    /// </summary>
    void OnMapDrawOk(long mapId)
    {
        Debug.Log("OnMapDrawOk");
        // On a random-pk map, while the client is in the battle state and the role is not
        // OUT_BATTLE, the melee timer screen opens unless it is already open.
        if (Singleton<MapLogic>.Instance.isRandomPkMap(mapId))
        {
            if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
            {
                if (Singleton<Role>.Instance.roleAttr.status != (long)RoleStatus.OUT_BATTLE)
                {
                    if(SingletonMono<GameUIManager>.Instance.GetUI<UIMeleeTimeScreen>() == null)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIMeleeTimeScreen>();
                    }
                }
            }
        }
        // On map 1005 under the same battle conditions, the client asks the server for the
        // random-pk status and OnGetRandomPkRoleStatus decides whether to open the timer screen.
        // In any other case that timer screen is closed.
        if (Singleton<Role>.Instance.roleAttr.map == 1005
            && SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle
            && Singleton<Role>.Instance.roleAttr.status != (long)RoleStatus.OUT_BATTLE)
        {
            ClientSendProtocolMsg.SendNewGetRandomPkRoleStatus();
        } else
        {
            SingletonMono<GameUIManager>.Instance.CloseUI<UILuanDouTimeScreen>();
        }
    }
    /// <summary>
    /// Opens the timer screen only for a START status. It re-checks the map, the battle state and
    /// the role status because these may have changed since the request was sent, and skips opening
    /// when the screen already exists.
    /// </summary>
    void OnGetRandomPkRoleStatus(NewRandomPkRec_GetRandomPkRoleStatus.response response)
    {
        if(response.status == (long)UIMeleeType.START)
        {
            if (Singleton<Role>.Instance.roleAttr.map == 1005)
            {
                if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
                {
                    if (Singleton<Role>.Instance.roleAttr.status != (long)RoleStatus.OUT_BATTLE)
                    {
                        if(SingletonMono<GameUIManager>.Instance.GetUI<UILuanDouTimeScreen>() == null)
                        {
                            SingletonMono<GameUIManager>.Instance.OpenUI<UILuanDouTimeScreen>();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A left-turn-time push from the server opens the same timer screen under the same conditions,
    /// so a client that missed the status reply still gets the screen.
    /// </summary>
    void SendRandomPkLeftTurnTime(NewRandomPkRec_SendRandomPkLeftTurnTime.request request)
    {
        if (Singleton<Role>.Instance.roleAttr.map == 1005)
        {
            if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
            {
                if (Singleton<Role>.Instance.roleAttr.status != (long)RoleStatus.OUT_BATTLE)
                {
                    if(SingletonMono<GameUIManager>.Instance.GetUI<UILuanDouTimeScreen>() == null)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UILuanDouTimeScreen>();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only messages flagged isRoll go to the scrolling bulletin, which is made visible before its
    /// text is set. Other chat messages are ignored here.
    /// </summary>
    void OnGetChatMsg(ChatMsgInfo chatMsgInfo)
    {
        if (chatMsgInfo.isRoll)
        {
            UITool.ShowHideBulletin(true);
            UITool.BulletinString(ChatLogic.GetFinalMsg(chatMsgInfo));
        }
    }
}
