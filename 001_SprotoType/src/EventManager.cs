/*
 * Acts as the client's central registry of publish and subscribe channels. Each sproto message
 * type gets one lazily created FEvent keyed by its exact type, and every other game signal is a
 * public static FEvent field with a fixed payload signature. Network code hands a decoded message
 * to SprotoBroadcastMessage, which looks up or creates the channel for that type and passes the
 * object on. RegSprotoEvent and UnRegSprotoEvent reach that same channel through
 * CreateSprotoEvent, so handlers can be registered before the first message of a type arrives.
 * Publishers and listeners use the static fields directly, and ClearAllEvent strips listeners from
 * whatever instances IResease.eventList holds.
 */
using System;
using System.Collections.Generic;
using Data;
using Sproto;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has only static members, so all of its state lasts for the life of the app domain and is shared
/// by every caller; no instance ever needs to be created or passed around.
/// </summary>
public class EventManager
{
    
    /// <summary>
    /// Maps a sproto message type to its single channel. Values are typed as IResease so channels
    /// with different generic arguments can share one dictionary. The field is private, and only
    /// CreateSprotoEvent writes to it, always storing an FEvent&lt;ST&gt; under typeof(ST). Nothing
    /// here removes entries, so a channel lives on after its listeners are cleared.
    /// </summary>
    private static Dictionary<Type, IResease> sprotoEventList = new Dictionary<Type, IResease>();
    
    /// <summary>
    /// Get-or-create on the exact type ST. Register, unregister and broadcast all pass through
    /// here, so a handler added with RegSprotoEvent&lt;M&gt; and a later
    /// SprotoBroadcastMessage&lt;M&gt; end up on the same FEvent instance. The runtime type of a
    /// message object plays no part in the lookup.
    /// </summary>
    public static FEvent<ST> CreateSprotoEvent<ST>() where ST : SprotoTypeBase
    {
        // Checking the key first keeps Dictionary.Add below from throwing when the same type is
        // requested a second time.
        if (sprotoEventList.ContainsKey(typeof(ST)))
        {
            // This cast cannot fail for entries stored by this class, since the value under
            // typeof(ST) was created as FEvent<ST> in the else branch.
            return (FEvent<ST>)sprotoEventList[typeof(ST)];
        }
        else
        {
            // The first request for a given ST creates the channel, whether that request comes
            // from a subscribe, an unsubscribe or a broadcast.
            var _event = new FEvent<ST>();
            // Storing the instance is what makes later calls return it. Returning a fresh object
            // each time would put subscribers and publishers on different instances, and no
            // handler would ever be reached.
            sprotoEventList.Add(typeof(ST), _event);
            // Returns the stored instance itself, so the caller works on the shared channel rather
            // than on a separate one.
            return _event;
        }
    }
    /// <summary>
    /// The compiler infers ST from the static type of the argument. Example: a message of derived
    /// type M held in a variable typed SprotoTypeBase makes ST equal SprotoTypeBase. That message
    /// then goes to the SprotoTypeBase channel, and handlers registered with
    /// RegSprotoEvent&lt;M&gt; never see it.
    /// </summary>
    public static void SprotoBroadcastMessage<ST>(ST st) where ST : SprotoTypeBase
    {
        // A broadcast for a type with no registrations still creates and stores an empty channel
        // for that type.
        CreateSprotoEvent<ST>().BroadcastMessage(st);
    }

    /// <summary>
    /// A handler lands only on the channel for its exact ST. Base and derived message types have
    /// separate channels, so an Action&lt;SprotoTypeBase&gt; does not hear broadcasts of a derived
    /// type.
    /// </summary>
    public static void RegSprotoEvent<ST>(Action<ST> action) where ST : SprotoTypeBase
    {
        // Adds the handler to the stored channel, so it remains reachable by later broadcasts of
        // the same ST.
        CreateSprotoEvent<ST>().AddEventListener(action);
    }

    /// <summary>
    /// Must be called with the same ST used at registration, or it reaches a different channel.
    /// Calling it for a type that was never used creates and stores an empty channel.
    /// </summary>
    public static void UnRegSprotoEvent<ST>(Action<ST> action) where ST : SprotoTypeBase
    {
        // Removal acts on the shared stored channel, which is the same object that RegSprotoEvent
        // added to.
        CreateSprotoEvent<ST>().RemoveListener(action);
    }
    /// <summary>
    /// Clears the listeners on each entry of IResease.eventList. Channels stay in sprotoEventList
    /// and in the static fields and can be subscribed to again right away. This method adds nothing
    /// to that list, so only instances placed there elsewhere are affected.
    /// </summary>
    public static void ClearAllEvent()
    {
        // The local holds the same list reference, not a snapshot of it.
        var _eventList = IResease.eventList;
        // Count is read again on every pass, so the loop follows the list's current size.
        for (int i = 0; i < _eventList.Count; i++)
        {
            // Each call empties one channel; the channel object itself stays usable.
            _eventList[i].RemoveAllListeners();
        }
    }
    //---------------------------------------------------
    //--------------------网络地址-----------------------
    //---------------------------------------------------


    //网络协议错误
    public static FEvent<string, long> OnNetProtocolError = new FEvent<string, long>();

    //网络异常
    public static FEvent<SocketDriver.E_ConnectState, string> OnNetException = new FEvent<SocketDriver.E_ConnectState, string>();

    /// <summary>
    /// The inline notes are only comments. The declared FEvent&lt;bool,
    /// SocketDriver.E_ConnectState&gt; fixes the argument order, flag first and state second, and a
    /// handler declared the other way round will not compile.
    /// </summary>
    public static FEvent<bool /*True is socket,False is https*/, SocketDriver.E_ConnectState /*连接类型*/> OnLoginAccountResult = new FEvent<bool, SocketDriver.E_ConnectState>();


    //网络底层连接类消息发送
    public static FEvent<SocketDriver.E_ConnectState> OnResponseBaseConnect = new FEvent<SocketDriver.E_ConnectState>();


    //State Machini change
    public static FEvent<IState, IState> OnChangeStateMachine = new FEvent<IState, IState>();


    //传送场景
    public static FEvent<long /*tileMapId*/, long /*cityPointId*/> OnSceneTransfer = new FEvent<long, long>();

    //Map draw ok
    public static FEvent<long /*mapData */> OnMapDrawOk = new FEvent<long>();

    //切换角色规格
    public static FEvent<long, long /*切换角色规格*/> OnSwitchRole = new FEvent<long, long>();

    //角色退出游戏
    public static FEvent<long> OnRoleLogout = new FEvent<long>();

    //Close UI 界面截图 是否完全开启完成
    public static FEvent<bool> OnUIScreenShot = new FEvent<bool>();

    /// <summary>
    /// Carries the ScreenBase object itself rather than an id, so a listener can compare it by
    /// reference with screens it already holds.
    /// </summary>
    public static FEvent<ScreenBase> OnOpenUI = new FEvent<ScreenBase>();

    /// <summary>
    /// Separate channel from OnOpenUI, so a handler registered on one hears nothing raised on the
    /// other.
    /// </summary>
    public static FEvent<ScreenBase /*关闭的界面*/> OnCloseUI = new FEvent<ScreenBase>();

    /// <summary>
    /// Parameterless, so listeners receive no data and must read the main role from wherever it is
    /// kept.
    /// </summary>
    public static FEvent OnCreateMainRole = new FEvent();

    /// <summary>
    /// Also parameterless but a distinct channel from OnCreateMainRole; code that needs both
    /// signals must register on both.
    /// </summary>
    public static FEvent OnUpdateMainRole = new FEvent();

    public static FEvent<long /*mapid*/> OnUpdateMap = new FEvent<long>();

    public static FEvent<bool /*gaming or suspend*/> OnGaming = new FEvent<bool>();

    public static FEvent<bool /*True is start,False is end*/> OnBattle = new FEvent<bool>();

    /// <summary>
    /// Carries a whole List&lt;RoleAttr&gt;, so one broadcast can report several attributes at
    /// once.
    /// </summary>
    public static FEvent<List<RoleAttr> /*updatebaseattr*/> OnUpdateRoleInfo = new FEvent<List<RoleAttr>>();

    /// <summary>
    /// Payload is a RoleBattleEvent.
    /// </summary>
    public static FEvent<RoleBattleEvent> OnEscapeTweenFinish = new FEvent<RoleBattleEvent>();

    /*语音事件-----------------------------------------*/


    /// <summary>
    /// 语音开始录制
    /// </summary>
    public static FEvent OnVoiceRecording = new FEvent();
    /// <summary>
    /// 语音结束返回音频路径
    /// </summary>
    public static FEvent<string> OnVoiceComplete = new FEvent<string>();
    /// <summary>
    /// 语音报错返回错误类型 
    /// 如果服务器出错返回1
    /// 如果在sdk内部出错返回2
    /// </summary>
    public static FEvent<int> OnVoiceError = new FEvent<int>();
    /// <summary>
    /// 删除语音的消息
    /// </summary>
    public static FEvent OnDelVoice = new FEvent();
    /// <summary>
    /// 选择的发送语音频道
    /// </summary>
    public static FEvent<ChannelType> OnVoiceWhere = new FEvent<ChannelType>();
    /// <summary>
    /// 返回语音翻译文本
    /// </summary>
    public static FEvent<string> OnVoiceTranslate = new FEvent<string>();
    /// <summary>
    /// 发送语音
    /// </summary>
    public static FEvent<VoiceInfo> OnSendVoice = new FEvent<VoiceInfo>();
    //------------------------------------------

    //---战斗Ctrl----
    //结束战斗画面
    public static FEvent<long> OnEndBattle = new FEvent<long>();
    //进入了战斗场景
    public static FEvent<long> OnEnterBattleSceneComplate = new FEvent<long>();
    //点击了战斗指令
    public static FEvent<EBattleCmdType /*battlecmd*/> OnSelectBattleCmd = new FEvent<EBattleCmdType>();

    //取消点击了战斗指令
    public static FEvent<EBattleCmdType /*battlecmd*/> OnCancelSelectBattleCmd = new FEvent<EBattleCmdType>();
    //发送都指令完毕Ctrl层循环检测
    public static FEvent<BattleCmd /*战斗指令*/, RoleType /*自己队友敌人宠物*/> OnSendBattleCmdComplate = new FEvent<BattleCmd, RoleType>();
    //发送指令完毕网络cb
    public static FEvent<long /*唯一角色Id*/, RoleType /*自己队友敌人宠物*/> OnSendBattleCmdComplateForUI = new FEvent<long, RoleType>();
    // 技能选择完毕
    public static FEvent<long /*skillID*/, RoleType /*自己队友敌人宠物*/> OnSelectSkillComplate = new FEvent<long, RoleType>();
    //点击了战斗道具
    public static FEvent<long /*itemId*/, long /*uniqueId*/> OnSelectItem = new FEvent<long, long>();

    // 选择了某个宝石
    public static FEvent<long ,long, ItemInfo > OnSelectGem = new FEvent<long, long, ItemInfo>();

    /// <summary>
    /// Payload is the UIStoreItemScreen component itself.
    /// </summary>
    public static FEvent<UIStoreItemScreen> OnSelectLuaItem = new FEvent<UIStoreItemScreen>();
    //战斗指令选择1次完毕 第二次指令准备开始 {isPlayer}  false 是敌方指令  true是 player指令
    public static FEvent<bool,bool/*是否过滤死亡单位  对外修行的时候不过滤*/> BattleCmdBegin = new FEvent<bool,bool>();  //死亡单位是否参与指令计算

    //快捷队伍添加()
    public static FEvent<FastTeamItemScreen /*目前快捷队伍选中的那个这里指的是隐藏入口*/, bool /*目前快捷队伍是否点击显示*/> OnFastTeamSelectItem = new FEvent<FastTeamItemScreen, bool>(); public static FEvent<FastTeamItemScreen /*目前快捷队伍选中的那个这里指的是隐藏入口*/, bool /*目前快捷队伍是否点击显示*/> OnFastTeamCancelSelectItem = new FEvent<FastTeamItemScreen, bool>();
    //调出技能栏
    public static FEvent<BattleSelectSkillItemScreen/*技能栏index*/> OnShowSkillItem = new FEvent<BattleSelectSkillItemScreen>();
    //选择队员
    public static FEvent<TeamPanelItemScreen/*队员Ui*/> OnSelectMember = new FEvent<TeamPanelItemScreen>();
    //选择队伍下的某个玩家输入框
    public static FEvent<TeamItemScreen/*玩家item*/> OnSelectTeamItem = new FEvent<TeamItemScreen>();
    //选择地址
    public static FEvent<int/*地址*/> OnSelectAddress = new FEvent<int>();
    //选择巡游伙伴
    public static FEvent<PartnerDefine/*伙伴id*/> OnSelectPartner = new FEvent<PartnerDefine>();
    //选择角色头像
    public static FEvent<UICreateRoleHeadScreen/*头像item*/> OnSelectCreateRoleHead = new FEvent<UICreateRoleHeadScreen>();
    /// <summary>
    /// Uses UINewCreateRoleHeadScreen, while the OnSelectCreateRoleHead channel above uses
    /// UICreateRoleHeadScreen. The two are separate, and a listener on one hears nothing from the
    /// other.
    /// </summary>
    public static FEvent<UINewCreateRoleHeadScreen/*头像item*/> OnSelectNewCreateRoleHead = new FEvent<UINewCreateRoleHeadScreen>();
    //增加和减少属加点
    public static FEvent<UIRoleAttrScreen, EAttrProgressType /*ui开始界面和点击加点的类型*/> OnAddEleAttr = new FEvent<UIRoleAttrScreen, EAttrProgressType>(), OnSubEleAttr = new FEvent<UIRoleAttrScreen, EAttrProgressType /*ui开始界面和点击加点的类型*/>();
    //增加和减少基础属加点
    public static FEvent<UIRoleBaseAttrScreen, EBaseAttrType /*ui开始界面和点击加点的类型*/> OnAddBaseAttr = new FEvent<UIRoleBaseAttrScreen, EBaseAttrType>(), OnSubBaseAttr = new FEvent<UIRoleBaseAttrScreen, EBaseAttrType /*ui开始界面和点击加点的类型*/>();

    //选择任务详情界面
    public static FEvent<long> OnSelectTaskDetails = new FEvent<long /*传递的任务类型*/>();

    //战斗指令编辑刷新
    public static FEvent<Battle_BattleCmdSeq.request /*回合制指令*/, int /*回合Id*/, bool> OnUpdateBattleCmdSeq = new FEvent<Battle_BattleCmdSeq.request, int, bool>();
    //外观界面按钮
    public static FEvent<UIRoleShowDressItemScreen> OnSelectRoleShowItem = new FEvent<UIRoleShowDressItemScreen>();
    //初始化观战
    public static FEvent<long> OnInitWatchBattle = new FEvent<long>();
    //结束观战
    public static FEvent<long> OnEndWatchBattle = new FEvent<long>();
    //右侧队伍栏好友刷新队伍回调更新战斗信息
    public static FEvent<long> OnUpdateTeamInfo = new FEvent<long>();
    
    //获取Key down按键
    public static FEvent<KeyCode> OnKeyDown = new FEvent<KeyCode>();

    //获取Key up按键
    public static FEvent<KeyCode> OnKeyUp = new FEvent<KeyCode>();

    //获取Mouse按下的鼠标按键
    public static FEvent<int /*PC:0-LeftMouse.1-RightMouse.2-MiddleMouse*/, Vector2 /*GetPosition*/> OnMouseDown = new FEvent<int, Vector2>();

    //获取Mouse松手的鼠标按键
    public static FEvent<int /*PC:0-LeftMouse.1-RightMouse.2-MiddleMouse*/, Vector2 /*GetPosition*/> OnMouseUp = new FEvent<int, Vector2>();

    //获取鼠标的位置
    public static FEvent<int /*PC:0-LeftMouse.1-RightMouse.2-MiddleMouse*/, Vector2 /*GetPosition*/> OnMouseMove = new FEvent<int, Vector2>();

    //Close UI 界面截图 
    public static FEvent<GameObject> OnPopWindowAnimationComplate = new FEvent<GameObject>();
    /// <summary>
    /// Payload is a Dictionary&lt;GameObject, bool&gt;, so one broadcast covers many objects, each
    /// with its own flag.
    /// </summary>
    public static FEvent<Dictionary<GameObject, bool>> OnShowSelectRole = new FEvent<Dictionary<GameObject, bool>>();
    /// <summary>
    /// Same payload type as OtherRoleCreateByAOI further down, but a separate channel.
    /// </summary>
    public static FEvent<RoleNormalEvent> OnClickRole = new FEvent<RoleNormalEvent>();
    //收到聊天频道信息
    public static FEvent<ChatMsgInfo> OnGetChatMsg = new FEvent<ChatMsgInfo>();
    /// <summary>
    /// Int payload on a channel separate from OnGetChatMsg.
    /// </summary>
    public static FEvent<int> OnGetChatRecyle = new FEvent<int>();

    //收到私聊频道信息
    public static FEvent<ChatMsgInfo> OnGetPrivateChatMsg = new FEvent<ChatMsgInfo>();

    //输入数字
    public static FEvent<long/*number*/> OnInputNumber = new FEvent<long>();
    
    //点击了一次聊天输入框
    public static FEvent<EUIChatInputMode /*聊天输入的类型*/ , string /*键盘输入的信息*/, string /*有含义的json数据*/> OnClickChatInputItem = new FEvent<EUIChatInputMode, string, string>();

    //选择了一个物品
    public static FEvent<long /*itemid*/, ItemBookDefine> OnSelectBagItem = new FEvent<long, ItemBookDefine>();
    //家族任职
    public static FEvent<NewGuildInfo /*家族信息*/, GameObject /*家族item*/> OnClickFamilyItem = new FEvent<NewGuildInfo, GameObject>();
   
    //资源交换(放入，取出，)
    public static FEvent<ItemInfo /*资源信息*/, long /*物品/角色id*/, bool /*放入-true s
    false*/> OnItemSwap = new FEvent<ItemInfo, long, bool>();

    /// <summary>
    /// Takes three arguments in order: the object, a Vector3 and a string. The parent is given as a
    /// string, not a Transform, so a listener has to resolve it itself.
    /// </summary>
    public static FEvent<GameObject /*克隆对象*/
        , Vector3 /*位置 */
        , string /*父物体名称*/> OnGuideInstantiate = new FEvent<GameObject, Vector3, string>();

    //Mail
    //邮件点击
    public static FEvent<EmailInfo/*邮件信息*/, long /*类型*/, GameObject> OnClickMailItem = new FEvent<EmailInfo, long, GameObject>();

    /// <summary>
    /// Its payload type is nested inside the generated NewEmail_GetNewEmailFriendList response, so
    /// a change to that protocol definition changes this field's signature and every handler
    /// attached to it.
    /// </summary>
    public static FEvent<NewEmail_GetNewEmailFriendList.response.friendInfo, UINewMailItemScreen> OnClickNewMailItem = new FEvent<NewEmail_GetNewEmailFriendList.response.friendInfo, UINewMailItemScreen>();
    /// <summary>
    /// Tied in the same way to the nested friendInfo of StrangerEmail_GetStangerList.response.
    /// </summary>
    public static FEvent<StrangerEmail_GetStangerList.response.friendInfo> OnStranger = new FEvent<StrangerEmail_GetStangerList.response.friendInfo>();
    //提取附件
    public static FEvent<long> SendFetchAttach = new FEvent<long>();

    //已捕获列表点击
    public static FEvent<MonsterDefine/*宠物模版*/, PetDataDefine/*宠物数据模版*/, GameObject /*点击的游戏资源*/> OnClickPetItem = new FEvent<MonsterDefine, PetDataDefine, GameObject>();

    //new_top
    public static FEvent<GameObject, newRankGetInfo> OnClickTopItem = new FEvent<GameObject, newRankGetInfo>();
    //任务功能按键点击
    public static FEvent<NpcMenuButtonInfo /*按键信息*/> OnTaskFuncHandler = new FEvent<NpcMenuButtonInfo>();
    
    //新手引导任务
    public static FEvent<int /*GuideId*/, Image /*箭头*/, Image /*提问*/> OnQuestion = new FEvent<int, Image, Image>();

    //宠物按键
    public static FEvent<PetInfo /*宠物信息*/, GameObject /*点击的显示父物体*/, int /*宠物状态*/> OnClickPetHead = new FEvent<PetInfo, GameObject, int>();
    //加点自动分配点击
    public static FEvent<string /*当前选择的属性*/, int /*分配属性的点数*/, bool /*是否传递数值*/, string /*数值*/> OnClickDropDownItem = new FEvent<string, int, bool, string>();
    //点击物品栏按键
    public static FEvent<long /*物品标识*/, long /*物品所在位置 对应 SprotoType.E_ItemPos*/, long /*物品id*/, int> OnClickItemDetailsFunc = new FEvent<long, long, long, int>();

    //点击物品栏按键
    public static FEvent<long /*物品标识*/, long /*物品所在位置 对应 SprotoType.E_ItemPos*/, long /*物品id*/, int> OnClickItemDetailsNewFunc = new FEvent<long, long, long, int>();
    //镶嵌弹出光效
    public static FEvent<UIItemEquipGemScreen, bool  /*true是镶嵌，false是拆除*/, int /*镶嵌index或拆除的index*/> OnClickGem = new FEvent<UIItemEquipGemScreen, bool, int>(); 
    //安装宝石
    public static FEvent<long> /*骑术 - 安装骑术宝箱内宝石*/OnClickInstall = new FEvent<long>();
    //点击仓库宠物回调
    public static FEvent<PetInfo, GameObject, int /*type*/> OnClickPetWarehouse = new FEvent<PetInfo, GameObject, int>();
    //战斗界面使用道具界面刷新
    public static FEvent<EUIBagRespotiMode> OnClickRespotiMode = new FEvent<EUIBagRespotiMode>();
    //背包一些特殊情况不切换模式
    public static FEvent<bool> OnIsNewRespotiMode = new FEvent<bool>();//true is new item 
    //物品合成 等级
    public static FEvent<int> OnClickLevel = new FEvent<int>();
    //NPC熔炼
    public static FEvent<int> OnClickMeltedItem = new FEvent<int>();
    //交易分类tab切换
    public static FEvent<ShopBoothNameDefine> OnClickBourseTabItem = new FEvent<ShopBoothNameDefine>();
    //交易 切换员
    public static FEvent<int /*shopid*/, int /* 交易员index*/> OnClickBourseGoods = new FEvent<int, int>();
    //交易分类
    public static FEvent<int> OnClickBourseCategoryItem = new FEvent<int>();
    //交易购买
    public static FEvent<newshopTypeListInfo, int> OnClickBourseBuyItem = new FEvent<newshopTypeListInfo, int>();
    //index
    public static FEvent<int /*物品类型世界BourseWorldType*/, int /*index 服务器上传的ID*/> OnClickBourseGoodsItem = new FEvent<int, int>();
    //查看交易物品
    public static FEvent<SkillBattleDefine /*宠物技能*/, int /*技能等级*/, GameObject /*父物体*/> OnClickBoursePetInfoSkill = new FEvent<SkillBattleDefine, int, GameObject>();
    //交易转入资源数据
    public static FEvent<ItemInfo /*物品类型世界BourseWorldType*/, long /*指定 上传至交易所的ID*/, GameObject /*指定 上传至交易所的ID*/> OnClickBourseAddItem = new FEvent<ItemInfo, long, GameObject>();
    //点击附件按钮
    public static FEvent<UIMailEnclosurePut> OnClickUIMailEnclosureItem = new FEvent<UIMailEnclosurePut>();
    //放入宠物
    public static FEvent<SprotoType.PetInfo> OnGetMailPet = new FEvent<SprotoType.PetInfo>();
    //放入物品
    public static FEvent<SprotoType.ItemInfo> OnGetMailItem = new FEvent<SprotoType.ItemInfo>();
    //邮件回复
    public static FEvent<long> OnSendmsgUniqueIndex = new FEvent<long>();
    //自动战斗选择 other
    public static FEvent<long> OnRoleAutoBattleChange = new FEvent<long>();
    //发地图附件
    public static FEvent<string> OnSendFujian = new FEvent<string>();

    /// <summary>
    /// Long payload.
    /// </summary>
    public static FEvent<long> OnMailRead = new FEvent<long>(); // 已读
    //弃宠
    public static FEvent<long> OnDiuQiChongWu = new FEvent<long>();
    //捕获刷新宠物信息
    public static FEvent<long /*added petinfo uniqueid*/, long /*输入uniqueid删除宠物的uniqueid，无则传0*/> OnCatchPetFreshDelInfo = new FEvent<long, long>();
    //换称谓
    public static FEvent<long> OnSHuaHuanWei = new FEvent<long>();
    //悬赏点击
    public static FEvent<int /*npcid*/> OnXuanShang = new FEvent<int>();
    //发布悬赏
    public static FEvent<long /*uniqueid*/, long /*赏金*/, long/*reward item id*/> OnFaBuXuanShang = new FEvent<long, long, long>();
    /// <summary>
    /// Three floats with the same type; the compiler cannot catch two of them swapped at a call
    /// site.
    /// </summary>
    public static FEvent<float/*duration*/, float/*strength*/, float/*vibratio*/> OnShuiJiZhenDong = new FEvent<float, float, float>();
    /// <summary>
    /// Two Vector3 values with no note on which is which; order is fixed only by the code that
    /// raises the event.
    /// </summary>
    public static FEvent<Vector3,Vector3> OnFangXianZhengDong = new FEvent<Vector3, Vector3>();
    //选择好友回调
    public static FEvent<Friend_GetFriendList.response.friendInfo /*当前点击的好友*/, bool /*True Select is listen*/> OnSelectGoodFriend = new FEvent<Friend_GetFriendList.response.friendInfo, bool>();
    //交易
    public static FEvent<ItemInfo /*物品类型世界BourseWorldType*/,long /*指定 上传至交易所的ID*/ , GameObject /*父物体*/ /*点击的游戏资源*/> OnClickTradingItem = new FEvent<ItemInfo, long, GameObject>();
    //交易宠物
    public static FEvent<PetInfo /*物品类型世界BourseWorldType*/, long /*玩家唯一ID*/, GameObject> OnClickTradingPet = new FEvent<PetInfo, long, GameObject>();
    /// <summary>
    /// Takes ItemPet, a bool and a GameObject in that order.
    /// </summary>
    public static FEvent<ItemPet, bool /*是否复数*/,GameObject > OnClickMySellItem = new FEvent<ItemPet, bool, GameObject>();
    /// <summary>
    /// Declared as int rather than bool, so any int compiles at a call site.
    /// </summary>
    public static FEvent<int /*0关闭 ,1打开*/ /*确定*/> OnClickInputOk = new FEvent<int>();
    /// <summary>
    /// npcArgs payload, the same type as the first argument of OnSelectNpcItem.
    /// </summary>
    public static FEvent<npcArgs> OnClickLearningSkillItem = new FEvent<npcArgs>();
    /// <summary>
    /// Carries a List&lt;int&gt;.
    /// </summary>
    public static FEvent<List<int>> OnUndoUIGuide = new FEvent<List<int>>();
    /// <summary>
    /// Same signature as OnClickBourseItem on the next line; the two are still separate channels.
    /// </summary>
    public static FEvent<SprotoType.PetInfo, long, GameObject> OnClickBourseBag = new FEvent<SprotoType.PetInfo, long, GameObject>();
    /// <summary>
    /// Separate from OnClickBourseBag despite sharing its signature.
    /// </summary>
    public static FEvent<SprotoType.PetInfo, long, GameObject> OnClickBourseItem = new FEvent<SprotoType.PetInfo, long, GameObject>();
    /// <summary>
    /// Takes PetInfo, int and GameObject.
    /// </summary>
    public static FEvent<PetInfo, int, GameObject> OnClickPutIn = new FEvent<PetInfo, int, GameObject>();
    /// <summary>
    /// Separate channel from OnNewSelectShowRide; both carry RideDefine.
    /// </summary>
    public static FEvent<RideDefine> OnSelectShowRide = new FEvent<RideDefine>();       //old tools scroll view
    /// <summary>
    /// Listeners registered on OnSelectShowRide do not hear this one.
    /// </summary>
    public static FEvent<RideDefine> OnNewSelectShowRide = new FEvent<RideDefine>();       //new tools scroll view
    /// <summary>
    /// Takes a string and a GameObject.
    /// </summary>
    public static FEvent<string /*被选择的的语言*/, GameObject /*父子物体*/> OnClickSelectPetItem = new FEvent<string, GameObject>();
    /// <summary>
    /// Parameterless. As far as this class goes it is not linked to OnSelectLanguage, which carries
    /// the chosen string.
    /// </summary>
    public static FEvent OnChangeLanguage = new FEvent();
    /// <summary>
    /// npcArgs plus a long.
    /// </summary>
    public static FEvent<npcArgs, long /*功能id*/> OnSelectNpcItem = new FEvent<npcArgs, long>();
    /// <summary>
    /// Shares the long second argument with OnSelectNpcItem but takes ExchangeItemDefine first.
    /// </summary>
    public static FEvent<ExchangeItemDefine, long /*功能id*/> OnSelectNpcCompose = new FEvent<ExchangeItemDefine, long>();
    //消息头像
    public static FEvent<long,GameObject,HeadType> OnMessageHead = new FEvent<long, GameObject, HeadType>();

    /// <summary>
    /// Long payload.
    /// </summary>
    public static FEvent<long> OnMessageItem = new FEvent<long>();
  
    /// <summary>
    /// Sends only the currency id and no amount, so listeners must read the new value themselves.
    /// </summary>
    public static FEvent<long /*currency id*/> OnCurrencyChange = new FEvent<long>();

    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnRolePetChange = new FEvent();

    /// <summary>
    /// Parameterless and distinct from OnRolePetChange.
    /// </summary>
    public static FEvent OnRoleImageChange = new FEvent();

    /// <summary>
    /// Argument order is long first, then bool.
    /// </summary>
    public static FEvent<long /*roleid*/, bool /*is active*/> OnFastBattleChange = new FEvent<long, bool>();
    
    /// <summary>
    /// Same long, bool signature as OnFastBattleChange, but a separate channel.
    /// </summary>
    public static FEvent<long, bool> OnTradeDepotFlgChange = new FEvent<long, bool>();

    //选中物品或宠物信息 属性转移用.（int typeFlg 0 宠物 1 物品）
    public static FEvent<object /*SprotoType.PetInfo/SprotoType.ItemInfo*/, int> OnSelectItemInfo = new FEvent<object, int>();
    
    /// <summary>
    /// UnityEngine.Color is a struct, so each handler receives its own copy and cannot change the
    /// publisher's value.
    /// </summary>
    public static FEvent<Color> OnSelectColor = new FEvent<Color>();
    
    /// <summary>
    /// NewGuildMemberInfo plus the GameObject.
    /// </summary>
    public static FEvent<NewGuildMemberInfo,GameObject> OnFamilyBaseClickItem = new FEvent<NewGuildMemberInfo, GameObject>();
    
    /// <summary>
    /// The second argument is an EUIItemCombinMode enum.
    /// </summary>
    public static FEvent<long /*petid　输入信息*/, EUIItemCombinMode /*原料 消耗对象*/> OnItemCombinSelect = new FEvent<long, EUIItemCombinMode>();
    /// <summary>
    /// ItemInfo plus an int.
    /// </summary>
    public static FEvent<SprotoType.ItemInfo, int> OnClickItemCombin = new FEvent<SprotoType.ItemInfo, int>();
    /// <summary>
    /// A Dictionary keyed by int, then a long.
    /// </summary>
    public static FEvent<Dictionary<int, ItemCombinRightDownPet>, long> OnSacrificeInfo = new FEvent<Dictionary<int, ItemCombinRightDownPet>, long>();
    /// <summary>
    /// Long payload.
    /// </summary>
    public static FEvent<long /*传输的宠物唯一id*/> OnFiveOpen = new FEvent<long>();
    
    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*index*/> OnIP = new FEvent<int>();

    /// <summary>
    /// Takes ItemSet, a bool and UINourishItemScreen in that order.
    /// </summary>
    public static FEvent<ItemSet, bool /*true代表打 opentemplate 的类型*/,UINourishItemScreen> OnClickMM = new FEvent<ItemSet, bool, UINourishItemScreen>();

    /// <summary>
    /// Bool payload.
    /// </summary>
    public static FEvent<bool> OnRedPointFamily = new FEvent<bool>();

    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int> OnBoursePriceType = new FEvent<int>();
    /// <summary>
    /// Long payload.
    /// </summary>
    public static FEvent<long> OnGetMail = new FEvent<long>();
    /// <summary>
    /// Takes four arguments; the third is the bool described inline and the last is an Image.
    /// </summary>
    public static FEvent<PetInfo, long, bool /*true的话代表出战状态下的捕捉此要刷新父物体，关闭捕捉界面*/, Image> OnShouJiTiJIao = new FEvent<PetInfo, long, bool, Image>();
    /// <summary>
    /// Role payload.
    /// </summary>
    public static FEvent<Role> OnWaiGuaRole = new FEvent<Role>();

    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*npc id*/> OnXuanShangSj = new FEvent<int>();
    /// <summary>
    /// Int payload, separate from OnXuanShangSj.
    /// </summary>
    public static FEvent<int /*item id*/> OnXiSuiRZ = new FEvent<int>();

    /// <summary>
    /// Order is bool then long, the reverse of OnFastBattleChange's long then bool; handlers for
    /// the two are not interchangeable.
    /// </summary>
    public static FEvent<bool /*true开启循环战斗*/, long /*roleid*/> OnRoleLoopBattleFlg = new FEvent<bool, long>();
    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnREPLACE = new FEvent();
    /// <summary>
    /// diyPointListInfo payload.
    /// </summary>
    public static FEvent<diyPointListInfo> OnSelectJD = new FEvent<diyPointListInfo>();
    
    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int> OnPhbIndex = new FEvent<int>();//排行索引
    /// <summary>
    /// A long followed by an int.
    /// </summary>
    public static FEvent<long /*唯一ID*/, int /*道具ID*/> OnJD = new FEvent<long, int>();//道具索引


    /// <summary>
    /// The payload is the UITaskInfoLeftItemScreen component, not a numeric id.
    /// </summary>
    public static FEvent<UITaskInfoLeftItemScreen> onCliCkTaskId = new FEvent<UITaskInfoLeftItemScreen>();//道具索引

    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*次数*/> OnHuiLuCiShu = new FEvent<int>();
    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*routeArg*/> OnHuiLuIndex = new FEvent<int>();
    
    //聊天界面 0世界 1队伍 2私聊 
    public static FEvent<ChatMode> onLiaoTian = new FEvent<ChatMode>();
    
    //角色上线之后显示界面
    public static FEvent OnShowRole = new FEvent();
    
    //点击钱力参战
    public static FEvent<bool> OnQianLiCZ = new FEvent<bool>();

    /// <summary>
    /// A long followed by an int.
    /// </summary>
    public static FEvent<long /*itemId*/, int /*num*/> OnFuBuRW = new FEvent<long, int>()/*福布斯的任务*/;
    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnDuiHuan = new FEvent()/*兑换*/;
    /// <summary>
    /// Parameterless and separate from OnDuiHuan; each needs its own registration.
    /// </summary>
    public static FEvent OnDuiHuanItem = new FEvent()/*兑换 物品*/;


    /// <summary>
    /// Payload type is nested in a generated response class, so protocol changes alter this
    /// signature.
    /// </summary>
    public static FEvent<RechargeRankProtocl_GetRankDateList.response.RankDateInfo
        > OnGetRankTime = new FEvent<RechargeRankProtocl_GetRankDateList.response.RankDateInfo>();//充值排行榜
    
    
    //新版 按照消息号事件
    
    //刷新物品信息事件
    public static FEvent<MessageRouteArg> OnRefreshMainRoleItemInfo = new FEvent<MessageRouteArg>();


    /// <summary>
    /// MessageRouteArg payload, the same type as OnRefreshMainRoleItemInfo but a separate channel.
    /// </summary>
    public static FEvent<MessageRouteArg> OnRefreshItemGem = new FEvent<MessageRouteArg>();

    /// <summary>
    /// Both lists have type List&lt;ItemAddInfo&gt;, so the compiler cannot catch the first two
    /// arguments swapped at a call site.
    /// </summary>
    public static FEvent<List<ItemAddInfo>,List<ItemAddInfo>, long> OnRefreshItemInfo =
        new FEvent<List<ItemAddInfo>,List<ItemAddInfo>, long>();

    /// <summary>
    /// Long plus a Dictionary&lt;long, ItemDepotInfo&gt;.
    /// </summary>
    public static FEvent<long,Dictionary<long, ItemDepotInfo>> OnRefreshDepot = new FEvent<long,Dictionary<long, ItemDepotInfo>>();//背包历史信息刷新

    /// <summary>
    /// Same signature as OnRefreshDepot but a separate channel.
    /// </summary>
    public static FEvent<long,Dictionary<long, ItemDepotInfo>> OnRefreshPublicDepot = new FEvent<long,Dictionary<long, ItemDepotInfo>>();//交易所背包刷新

    /// <summary>
    /// Long plus a MessageRouteArg.
    /// </summary>
    public static FEvent<long,MessageRouteArg> OnRefreshDepotArg = new FEvent<long,MessageRouteArg>();//背包变动通知

    /// <summary>
    /// Same signature as OnRefreshDepotArg but separate.
    /// </summary>
    public static FEvent<long,MessageRouteArg> OnRefreshPublicDepotArg = new FEvent<long,MessageRouteArg>();//交易所背包变动通知

    /// <summary>
    /// Long plus the generated ItemHandle_GetNewItemDepotInfo.response object.
    /// </summary>
    public static FEvent<long,ItemHandle_GetNewItemDepotInfo.response> OnBagNewDepot = new FEvent<long,ItemHandle_GetNewItemDepotInfo.response>(); //新版本背包改变信息

    /// <summary>
    /// EBagMode enum payload.
    /// </summary>
    public static FEvent<EBagMode> OnClickBagEditor = new FEvent<EBagMode>();

    /// <summary>
    /// Long plus a MessageRouteArg.
    /// </summary>
    public static FEvent<long, MessageRouteArg> upPetStarChange = new FEvent<long,MessageRouteArg>();//宠物升星

    /// <summary>
    /// Has a third bool argument that GetPetPublicDepotInfo lacks, so a handler written for one
    /// signature cannot be attached to the other.
    /// </summary>
    public static FEvent<long /*唯一玩家ID*/, Dictionary<long, PetDepotInfo>, bool> GetPetDepotInfo = new FEvent<long, Dictionary<long, PetDepotInfo>, bool>();//宠物背包

    /// <summary>
    /// Two arguments only.
    /// </summary>
    public static FEvent<long /*唯一玩家ID*/, Dictionary<long, PetDepotInfo>> GetPetPublicDepotInfo = new FEvent<long, Dictionary<long, PetDepotInfo>>();//交易所宠物背包

    
    /// <summary>
    /// Passes the whole NewPet_GetNewPetDepotInfo.response object.
    /// </summary>
    public static FEvent<long /*唯一玩家ID*/, SprotoType.NewPet_GetNewPetDepotInfo.response>  GetNewPetDepotInfo
    = new FEvent<long, SprotoType.NewPet_GetNewPetDepotInfo.response>();//宠物背包

    /// <summary>
    /// Same signature as GetPetPublicDepotInfo but separate.
    /// </summary>
    public static FEvent<long /*唯一玩家ID*/, Dictionary<long, PetDepotInfo> > GetNewPetPublicDepotInfo = new FEvent<long, Dictionary<long, PetDepotInfo>>();//交易所宠物背包

    /// <summary>
    /// Long plus a MessageRouteArg.
    /// </summary>
    public static FEvent<long, MessageRouteArg> petReheatingChange = new FEvent<long,MessageRouteArg>();//宠物还原

    /// <summary>
    /// Long plus a MessageRouteArg.
    /// </summary>
    public static FEvent<long /*宠物id*/, MessageRouteArg> roleNomalFb = new FEvent<long, MessageRouteArg>();//副本npc

    //庄园界面**************
    public static FEvent<manorsetInfo,long> OnClickGiftItem = new FEvent<manorsetInfo, long>();
    /// <summary>
    /// EUIItemCombinMode payload.
    /// </summary>
    public static FEvent<EUIItemCombinMode /*物品合成类型*/> OnClickCombinMode = new FEvent<EUIItemCombinMode>();
    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnClickRefineryItem = new FEvent();
    /// <summary>
    /// Takes KillItemDefine, KillPetDefine and a GameObject.
    /// </summary>
    public static FEvent<KillItemDefine,KillPetDefine, GameObject> OnClickSacrificeItem = new FEvent<KillItemDefine,KillPetDefine, GameObject>();
    /// <summary>
    /// Four arguments; the two PetInfo values share a type, so swapping them still compiles.
    /// </summary>
    public static FEvent<SprotoType.PetInfo, bool /*left or right */,SprotoType.PetInfo/*left 或right的宠物*/, long> OnClickRightPetItem = new FEvent<SprotoType.PetInfo, bool, SprotoType.PetInfo, long>();
    
    /// <summary>
    /// Two ints with the same type; the order is fixed only by convention.
    /// </summary>
    public static FEvent<int /*左侧状态 UItemCombinMainRightCtrl*/,int /*物品或宠物 合成结果，道具或宠物*/> OnClickRidingItem = new FEvent<int, int>();
    /// <summary>
    /// PetInfo plus a GameObject.
    /// </summary>
    public static FEvent<SprotoType.PetInfo, GameObject> OnClickExtractSkillsPetItem = new FEvent<SprotoType.PetInfo, GameObject>();
    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*Material ID*/> OnClockPropertyConvertItem = new FEvent<int>();
    /// <summary>
    /// UIItemCombinRightItemInfoCtrlCtrl payload.
    /// </summary>
    public static FEvent<UIItemCombinRightItemInfoCtrlCtrl> OnGetCombinItem = new FEvent<UIItemCombinRightItemInfoCtrlCtrl>();
    
    //新版本增加,宠物跟新消息推送 消息路由
    public static FEvent<Dictionary<long, SprotoType.PetInfo>,Dictionary<long,string>> OnPetAddDelMessage = new FEvent<Dictionary<long, PetInfo>,Dictionary<long,string>>();

    //新版 宠物改变事件
    public static FEvent<List<PetInfoChange>> OnPetInfoChange = new FEvent<List<PetInfoChange>>();

    /// <summary>
    /// List&lt;string&gt; payload.
    /// </summary>
    public static FEvent < List<string>> OnPetTrans = new FEvent<List<string>>();

    #region 抽奖
    /// <summary>
    /// Int plus a LotteryRewardInfo.
    /// </summary>
    public static FEvent<int, SprotoType.LotteryRewardInfo> OnLottery = new FEvent<int, SprotoType.LotteryRewardInfo>();
    /// <summary>
    /// LotteryRewardInfo plus a Vector3.
    /// </summary>
    public static FEvent<SprotoType.LotteryRewardInfo , Vector3> OnflyLottery = new FEvent<SprotoType.LotteryRewardInfo, Vector3>();
    /// <summary>
    /// Two ints plus a LotteryRewardInfo.
    /// </summary>
    public static FEvent<int ,int, SprotoType.LotteryRewardInfo> OnLotteryLuckey = new FEvent<int, int, SprotoType.LotteryRewardInfo>();
    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int> OnLuckeyNext = new FEvent<int>();
    #endregion
    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int > OnUISourceStop = new FEvent<int>();
    /// <summary>
    /// Bool payload.
    /// </summary>
    public static FEvent<bool > OnHandleAllSond = new FEvent<bool>();
    #region 基础信息 role new_role 角色信息 item 物品信息
    //角色信息刷新
    public static FEvent<long/*role id */> OnRoleInfo = new FEvent<long>();
    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnAccountPasswdChange=new FEvent();
    //物品信息刷新
    public static FEvent<long/*指定刷新*/> OnItemInfo = new FEvent<long>();

    /// <summary>
    /// Two longs in the order noted inline; the compiler cannot check that order.
    /// </summary>
    public static FEvent<long /*唯一性宠物ID*/, long /*玩家唯一ID*/> OnClickPet = new FEvent<long, long>();

    /// <summary>
    /// Carries both an ItemInfo and a PetInfo along with a GameObject.
    /// </summary>
    public static FEvent<ItemInfo, PetInfo, GameObject> OnClickTradingWarehouse = new FEvent<ItemInfo, PetInfo, GameObject>();

    /// <summary>
    /// UIPayPlatformType payload.
    /// </summary>
    public static FEvent<UIPayPlatformType /*类型*/ > OnClickPay =new FEvent<UIPayPlatformType>();

    /// <summary>
    /// ItemInfo payload.
    /// </summary>
    public static FEvent<ItemInfo> OnClickCoupon = new FEvent<ItemInfo>();//优惠券点击

    /// <summary>
    /// Three strings in a fixed order, all the same type, so a swapped pair still compiles.
    /// </summary>
    public static FEvent<string /*第三方Id */,string /*商品Id */ , string /*outorderid */> OnPayInfo = new FEvent<string, string, string>();

    /// <summary>
    /// Email_NewEmailInfo.response plus a long.
    /// </summary>
    public static FEvent<Email_NewEmailInfo.response, long /*邮件处理方式*/> OnMail = new FEvent<Email_NewEmailInfo.response, long>();

    /// <summary>
    /// List&lt;long&gt; plus a Transform.
    /// </summary>
    public static FEvent<List<long>,Transform/* 宠物Id集合*/> OnWeiTuo = new FEvent<List<long>,Transform >();
    /// <summary>
    /// Image payload.
    /// </summary>
    public static FEvent<Image /*图片*/> OnWeiTuoImg = new FEvent<Image>();
    /// <summary>
    /// Int plus an Image.
    /// </summary>
    public static FEvent<int /*0npc 1 个人Id*/, Image /*图片*/> OnMailHead = new FEvent<int, Image>();

    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*0全部 1符文 2材料*/> OnQiangHuaXuan = new FEvent<int /*0全部 1符文 2材料*/>();

    /// <summary>
    /// Names the namespace explicitly, Data.itemUpInfo.
    /// </summary>
    public static FEvent< List<Data.itemUpInfo> /*已选的item 信息*/> OnSelectQZhuangBei = new FEvent<List<Data.itemUpInfo>>();

    /// <summary>
    /// Bool payload.
    /// </summary>
    public static FEvent<bool /*判定是否能移动*/> OnPetSkillStartMove = new FEvent<bool>();//点击宠物技能开始之后

    /// <summary>
    /// Three ints followed by an Image; the ints share a type, so order mistakes are not caught at
    /// compile time.
    /// </summary>
    public static FEvent<int /*0技能 1属性 2种族*/, int /*id*/, int /*压感 0按下 1松手*/, Image/*显示信息的图标*/> OnPetSkillMove =
        new FEvent<int/*0技能 1属性 2种族*/, int /*id*/, int /*压感 0按下 1松手*/, Image/*显示信息的图标*/>();

    #endregion

    /// <summary>
    /// ItemMakeForNewDefine payload.
    /// </summary>
    public static FEvent<ItemMakeForNewDefine /*选择的那个材料 1属性 2种族 3技能*/ /*材料*/> OnCaiLiaoHec = new FEvent<ItemMakeForNewDefine>();

    /// <summary>
    /// UICaiLiaoHeChengPetItemScreen payload.
    /// </summary>
    public static FEvent<UICaiLiaoHeChengPetItemScreen /*放入材料中的信息*/> OnFangRuCaiLiao = new FEvent<UICaiLiaoHeChengPetItemScreen>();

    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*0 重置 1种族 2技能 3属性*/> OnCGL = new FEvent<int>();

    /// <summary>
    /// Two longs with no notes on their meaning.
    /// </summary>
    public static FEvent<long, long> OnWeYangItem = new FEvent<long, long>();
    //---------------------------
    //------------SlgBattle------------
    //隐藏战斗UI
    public static FEvent<object> HideBattleCmdUI = new FEvent<object>();
    //隐藏角色战斗操作UI
    public static FEvent<object> HideBattleRoleCmdUI = new FEvent<object>();
    //隐藏选中提示
    public static FEvent<object> HideBattleSelcetTip = new FEvent<object>();
    //战斗结束处理
    public static FEvent<object> HandleBattleEnd = new FEvent<object>();
    //刷新战场
    public static FEvent<object> RefreshBattleField = new FEvent<object>();
    //隐藏倒计时
    public static FEvent<object> HideBattleCountTime = new FEvent<object>();

    //请求角色战斗指令完成cb
    public static FEvent<MessageRouteArg> BattleCmdBeginResponse = new FEvent<MessageRouteArg>();

    /// <summary>
    /// Same RoleNormalEvent payload as OnClickRole, but a separate channel.
    /// </summary>
    public static FEvent<RoleNormalEvent> OtherRoleCreateByAOI = new FEvent<RoleNormalEvent>();
    //唤起控制小窗口（观战 pk）
    public static FEvent<MessageRouteArg> showControlWin = new FEvent<MessageRouteArg>();
    //战斗时角色点击准备按钮
    public static FEvent<int> BattleReadyStatusChange = new FEvent<int>();
    //打开或关闭Battle右侧UITeam
    public static FEvent<bool> UIBattleTeamHideOrOpen = new FEvent<bool>();//true is open.

    /// <summary>
    /// 其他角色刷新战斗中自动战斗button状态
    /// </summary>
    public static FEvent<long> RefreshAutoBattleBtn = new FEvent<long>();

    /// <summary>
    /// Long payload, separate from RefreshAutoBattleBtn.
    /// </summary>
    public static FEvent<long> RefreshRoleBattleAuto = new FEvent<long>();

    //---------------------
    /*删除角色触发*/
    public static FEvent<long /*人物roleid*/> OnDeleteRole = new FEvent<long>();
    /// <summary>
    /// String payload; not linked here to OnChangeLanguage.
    /// </summary>
    public static FEvent<string /*选择的语言*/> OnSelectLanguage = new FEvent<string>();
    /// <summary>
    /// TMPLinkSet payload.
    /// </summary>
    public static FEvent<TMPLinkSet /*ui下超链接点击调整*/> OnClickTMPLink = new FEvent<TMPLinkSet>();

    /// <summary>
    /// Bool payload.
    /// </summary>
    public static FEvent<bool /*true is open*/> OnShowBagName = new FEvent<bool>();

    //manor
    //manor fight is on 
    public static FEvent OnManorFightNewsPaper = new FEvent();
    
    /// <summary>
    /// Bool payload, separate from the parameterless OnManorFightNewsPaper.
    /// </summary>
    public static FEvent<bool> SendManorFightIsOpen = new FEvent<bool>();

    //Show home Came Effect
    public static FEvent<bool> OnUIhome = new FEvent<bool>();

    //creatRoleSuccess
    public static FEvent<bool> OnCreateRoleSuccess = new FEvent<bool>();

    //guide
    public static FEvent<GameObject> OnGuide = new FEvent<GameObject>();

    #region 宠物收集

    //第一层点击
    public static FEvent<PetDataDefine, petCollectInfo /*服务器端宠物具体信息*/> OnClickShouJiBag = new FEvent<PetDataDefine, petCollectInfo>();
    //第二层点击
    public static FEvent<long /*键*/, smallPetInfo /*服务器端宠物具体信息*/> OnClickShouJiPet = new FEvent<long, smallPetInfo>();
    //第三层点击
    public static FEvent<photoPetInfo /*宠物数据*/, int /*type 界面状态*/, GameObject /*父物体*/> onClickZhaoXiang = new FEvent<photoPetInfo, int, GameObject>();
    #endregion

    //Ctrl层传递协议获取列表信息
    public static FEvent<bool /*是否获取下一页*/> OnRequestNavigate = new FEvent<bool>();

    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnTmodeChange = new FEvent();

    /// <summary>
    /// Long payload.
    /// </summary>
    public static FEvent<long /*上次下线roleid*/> OnRoleLoginOk = new FEvent<long>();

    /// <summary>
    /// A bool followed by a long.
    /// </summary>
    public static FEvent<bool /*是否瞬移*/, long /*自动点唯一id，0标识不用传值*/> OnWarpPointOk = new FEvent<bool, long>();

    /// <summary>
    /// Animator payload.
    /// </summary>
    public static FEvent<Animator /*挖矿捶打状态结束，播放pick动画*/> OnAnimatorOverEvent = new FEvent<Animator>();

    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnMoveKGEnd = new FEvent();

    /// <summary>
    /// KuangGongCtrl payload.
    /// </summary>
    public static FEvent<KuangGongCtrl /*矿工中的那个*/> OnQuqiKGEnd = new FEvent<KuangGongCtrl>();

    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnDiuKGEnd = new FEvent();

    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnKuangDaceMoveEnd = new FEvent();

    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnKuangGongFiveEnd = new FEvent();

    #region 聊天

    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnSystemKickConnect = new FEvent();//System kick user

    /// <summary>
    /// SubScreenBase payload.
    /// </summary>
    public static FEvent<SubScreenBase> OnChatCtrl = new FEvent<SubScreenBase>();//小窗口chat ctrl

    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*type*/> OnChatCount = new FEvent<int>();//小窗口聊天未读 type -1剩余 0 没有 ，其他 具体值

    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*shoptype*/> OnShowHuiLu = new FEvent<int>();

    /// <summary>
    /// UIZhengRongIconScreen payload.
    /// </summary>
    public static FEvent<UIZhengRongIconScreen /*头像*/> OnZhengRong = new FEvent<UIZhengRongIconScreen>();

    /// <summary>
    /// UIZhengRonHuoBiScreen payload, separate from OnZhengRong.
    /// </summary>
    public static FEvent<UIZhengRonHuoBiScreen /*头像*/> OnZhengRongHuoBi = new FEvent<UIZhengRonHuoBiScreen>();

    /// <summary>
    /// UIPiFuItemScreen payload.
    /// </summary>
    public static FEvent<UIPiFuItemScreen /*皮肤*/> OnSelectRolePiFu = new FEvent<UIPiFuItemScreen>();

    #endregion
    //创建角色发送角色名字
    public static FEvent<UIRoleResult /*角色种族信息*/> OnSendUIRole =new FEvent<UIRoleResult>();

    /// <summary>
    /// String payload.
    /// </summary>
    public static FEvent<string> OnAnnounceRand = new FEvent<string>();

    /// <summary>
    /// Parameterless and separate from BattleCmdBegin, which takes two bools.
    /// </summary>
    public static FEvent OnBattleCmdBegin = new FEvent();
    /// <summary>
    /// Parameterless.
    /// </summary>
    public static FEvent OnBattleSeqPlayOver = new FEvent();

    /// <summary>
    /// WaiGua_NomalSettingHandleHeal.response followed by a long.
    /// </summary>
    public static FEvent<WaiGua_NomalSettingHandleHeal.response /*视野信息*/, long /*唯一角色Id*/
        > OnNomalSettingHandleHeal = new FEvent<WaiGua_NomalSettingHandleHeal.response, long>();

    /// <summary>
    /// Two longs.
    /// </summary>
    public static FEvent<long /*角色ID*/, long /*回血值*/> OnHuiXue = new FEvent<long, long>();

    #region 召回 回收
    
    /// <summary>
    /// Int payload.
    /// </summary>
    public static FEvent<int /*联赛*/> onCloseRz = new FEvent<int>();
    
    /// <summary>
    /// A long followed by a bool.
    /// </summary>
    public static FEvent<long, bool /*回收外观宠物 true 回收战斗宠物*/> OnHuiShou = new FEvent<long, bool>();
    #endregion

    /// <summary>
    /// Long payload, separate from OnRoleMpChange.
    /// </summary>
    public static FEvent<long> OnRoleHpChange = new FEvent<long>();
    /// <summary>
    /// Long payload.
    /// </summary>
    public static FEvent<long> OnRoleMpChange = new FEvent<long>();
    
    
    /// <summary>
    /// A long followed by two List&lt;long&gt; of the same type, so swapping the lists still
    /// compiles.
    /// </summary>
    public static FEvent<long /*retID*/, List<long> /*根骨信息*/, List<long> /*技能*/> OnGetRoleMagicInfo = new FEvent<long, List<long>, List<long>>();
}
