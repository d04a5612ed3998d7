/*
 * Turns battle messages from the server into client battle state and answers position, side,
 * readiness and target queries against that state. Most handlers ignore messages for any rid other
 * than the logged-in one, write into the shared BattleScene singleton and switch the state machine
 * between the Battle and Gaming states. Role entries are keyed by battle number: 0–19 form the
 * lower side and 20–39 the upper side, and checkRolePetHasSendCmd pairs a character at n with a
 * pet at n + 5. The query helpers scan BattleScene.Instance.m_roleInfos, so their answers reflect
 * only the role info received so far for the current battle.
 */
using System;
using System.Collections.Generic;
using Data;
using Sproto;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// One shared instance reached through Instance. It holds the pet logic reference, the enter-scene
/// coroutine for each position and a counter of roles that have finished entering; all battle data
/// lives on BattleScene.Instance.
/// </summary>
public class BattleLogic
{
    /// <summary>
    /// Returns the Singleton&lt;BattleLogic&gt; instance, which the constructor below fills with
    /// PetLogic and an empty coroutine map.
    /// </summary>
    public static BattleLogic Instance { get { return Singleton<BattleLogic>.Instance; } }
    public static int BattleCount = 0;
    /// <summary>
    /// In this class it is read only by GetMonsterByName, to turn a monster's sroleId into a name.
    /// </summary>
    private PetLogic m_PetLogic;
    /// <summary>
    /// Keyed by battle position, so a role re-created at the same position can stop its previous
    /// walk-in first. CleanCoroutineList stops and empties all of them.
    /// </summary>
    private Dictionary<long, Coroutine> m_CoroutineList;
    public static List<int> speceilSkillTarget = new List<int>() { 602 /*帝王的余光*/, 603 /*诏令天下*/, 604 };//烈焰冲击


    /// <summary>
    /// Inclusive start/end pairs of battle-number rows that GetOneRowSideBattleNoList expands. For
    /// example, number 7 falls in 5–9 and yields 5,6,7,8,9, while 12 matches no pair and yields an
    /// empty list.
    /// </summary>
    public static Dictionary<int, int> battleOneRowList = new Dictionary<int, int>() { { 0, 4 }, { 5, 9 }, { 20, 24 }, { 25, 29 } };

    //出现位置 中心为0位置
    public void SetNowPos(BattleScene battleScene)
    {
        // The main role's current position becomes the scene offset. CacleBattleRolePosition also
        // places roles relative to that same main-role position.
        battleScene.m_OffsetPos = new Vector2(Singleton<MainLogic>.Instance.m_MainRoleScript.m_curPos.x, Singleton<MainLogic>.Instance.m_MainRoleScript.m_curPos.y);
    }
    //战斗初始化数据配置
    private static Dictionary<long, Vector2> m_BattleInitPosOffset = new Dictionary<long, Vector2>() {
		{0,    new Vector2(0f,8f)},
		{2,    new Vector2(-2f, 8f)},
		{1,    new Vector2(2f, 8f)},
		{4,    new Vector2(-4f, 8f)},
		{3,    new Vector2(4f, 8f)},

		{5,    new Vector2(-1f, 4f)},
		{7,    new Vector2(-4f, 4f)},
		{6,    new Vector2(2f, 4f)},
		{9,    new Vector2(-7f, 4f)},
		{8,    new Vector2(5f, 4f)},

		{10,   new Vector2(-1f, 2f)},
		{11,   new Vector2(-4f, 2f)},
		{12,   new Vector2(3f, 2f)},
		{13,   new Vector2(-7f, 2f)},
		{14,   new Vector2(5f, 2f)},

		{15,   new Vector2(-1f, 2f)},
		{16,   new Vector2(-4f, 2f)},
		{17,   new Vector2(2f, 2f)},
		{18,   new Vector2(-7f, 2f)},
		{19,   new Vector2(5f, 2f)},

		{20,   new Vector2(-2f, -6f)},
		{22,   new Vector2(-4f, -6f)},
		{21,   new Vector2(0f, -6f)},
		{24,   new Vector2(-6f, -6f)},
		{23,   new Vector2(2f, -6f)},

		{25,   new Vector2(-1f, -2f)},
		{27,   new Vector2(-4f, -2f)},
		{26,   new Vector2(2f, -2f)},
		{29,   new Vector2(-7f, -2f)},
		{28,   new Vector2(5f, -2f)},

		{30,   new Vector2(-1f, 0f)},
		{31,   new Vector2(-4f, 0f)},
		{32,   new Vector2(2f, 0f)},
		{33,   new Vector2(-7f, 0f)},
		{34,   new Vector2(5f, 0f)},

		{35,   new Vector2(-1f, 0f)},
		{36,   new Vector2(-4f, 0f)},
		{37,   new Vector2(2f, 0f)},
		{38,   new Vector2(-7f, 0f)},
		{39,   new Vector2(5f, 0f)},
	};

    /// <summary>
    /// Default-target order for the lower side, 0–19. The band 15–19 is tried first and 0–4 last.
    /// Inside each band of five the order is +4, +2, +0, +1, +3, so for 15–19 it runs
    /// 19,17,15,16,18. GetAttackDefaultBattleNo picks the first living entry.
    /// </summary>
    List<int> downSideORder = new List<int>{ 19, 17, 15, 16, 18,
     14, 12, 10, 11, 13,
     9, 7, 5, 6, 8,
     4, 2, 0, 1, 3};
    /// <summary>
    /// Same pattern for the upper side, 20–39, starting with band 35–39 and ending with 20–24.
    /// </summary>
    List<int> upSideOrder = new List<int>{  39, 37, 35, 36, 38,
     34, 32, 30, 31, 33,
     29, 27, 25, 26, 28,
     24, 22, 20, 21, 23 };

    /// <summary>
    /// Stops every enter-scene coroutine still recorded and empties the map, so none of those
    /// walk-ins can reach EnterSceneCallback afterwards.
    /// </summary>
    public void CleanCoroutineList()
    {
        foreach( KeyValuePair<long,Coroutine> coroutineInfo in  m_CoroutineList)
        {
            // Null entries are skipped rather than passed to StopCoroutine.
            if (coroutineInfo.Value != null)
                CoroutineMgr.Instance.StopCoroutine(coroutineInfo.Value);
        }
        // Clearing after the loop, not inside it, avoids modifying the dictionary while it is
        // being enumerated, which would throw.
        m_CoroutineList.Clear();
    }

    public BattleLogic()
    {
        m_PetLogic = Singleton<PetLogic>.Instance;
        m_CoroutineList = new Dictionary<long, Coroutine>();
    }

    //战斗初始化
    private int enterSceneRoleCount = 0;//需要进入战场的人数
    /// <summary>
    /// Handles the battle start message. It ignores the message before login has finished, for
    /// another rid, or while the role's fast-battle flag is set, and in those cases returns an
    /// empty MessageRouteArg rather than null. Otherwise it resets the entered-role counter,
    /// initialises BattleScene from the request and switches to the Battle state. The battleInit
    /// flag marks that a battle actually started.
    /// </summary>
    public MessageRouteArg OnBattleInitResponse(SprotoTypeBase _req, long rid)
    {
        if (!Role.Instance.loginOk)
        {
            return new MessageRouteArg();
        }
        if (Role.curLoginRid != rid) return new MessageRouteArg();
        if (Role.Instance.roleAttr.fastBattleFlg)
        {
            Debug.Log("快速战斗中");
            return new MessageRouteArg();
        }
        // The counter must be zero before roles are created, so that EnterSceneCallback compares
        // only this battle's arrivals against the role count.
        enterSceneRoleCount = 0;
        var resp = _req as Battle_BattleInit.request;
        BattleScene.Instance.Init(resp);

        // Init runs first, so the scene already holds the request data when the state changes.
        // AddBattleRoleInfo adds roles only while this Battle state is current.
        StateMachine.Instance.ChangeState<Battle>();
        return new MessageRouteArg { battleInit = true };
    }

    //战斗结束
    public MessageRouteArg OnBattleEndResponse(SprotoTypeBase _req, long rid)
    {
        // Unlike the init handler, a foreign rid yields null here.
        if (Role.curLoginRid != rid) return null;

        BattleScene _battleScene = BattleScene.Instance;
        var resp = _req as Battle_BattleEnd.request;
        // The result is recorded only while still in the Battle state. An end message arriving in
        // any other state changes nothing but is still reported with battleEnd set.
        if (StateMachine.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
        {
            _battleScene.m_win = resp.win;

            // A win value of 3 keeps the Battle state; any other value returns to Gaming.
            if (resp.win != 3)
                StateMachine.Instance.ChangeState<Gaming>();
        }
        return new MessageRouteArg { battleEnd = true };
    }

    //从SprotoType.BattleRoleInfo创建角色
    public Role NewRoleFromBattleRoleInfo(BattleRoleInfo battleRoleInfo)
    {
        // Builds a fresh Role from a server battle entry. An entry without roleAttr gives null,
        // which AddBattleRoleInfo treats as nothing to create.
        if (battleRoleInfo.roleAttr == null)
        {
            return null;
        }

        // Required fields are copied unconditionally and optional ones only when their Has flag is
        // set. Unset fields keep whatever the new Role holds by default.
        Role role = new Role();
        role.roleBattlePos = battleRoleInfo.rolePos;
        role.readyStatus = battleRoleInfo.readyStatus;

        role.roleAttr.name = battleRoleInfo.roleAttr.name;
        // Image ids are copied only when positive, so a zero or negative id from the server leaves
        // the Role's default value.
        if (battleRoleInfo.roleAttr.imageId > 0)
        {
            role.roleAttr.imageId = battleRoleInfo.roleAttr.imageId;
        }
        if (battleRoleInfo.roleAttr.ridePetImage > 0)
        {
            role.roleAttr.ridePetImage = battleRoleInfo.roleAttr.ridePetImage;
        }
        role.roleAttr.hp = battleRoleInfo.roleAttr.hp;
        role.roleAttr.hpMax = battleRoleInfo.roleAttr.hpMax;
        role.roleAttr.mp = battleRoleInfo.roleAttr.mp;
        role.roleAttr.mpMax = battleRoleInfo.roleAttr.mpMax;
        role.roleAttr.sp = battleRoleInfo.roleAttr.sp;
        role.roleAttr.spMax = battleRoleInfo.roleAttr.spMax;
        role.roleAttr.rid = battleRoleInfo.roleAttr.rid;
        role.roleAttr.roleType = battleRoleInfo.roleAttr.roleType;
        role.roleAttr.level = battleRoleInfo.roleAttr.level;
        role.shieldAbsorb = battleRoleInfo.shieldAbsorb;
        role.roleAttr.useAruaId = battleRoleInfo.roleAttr.useAruaId;
        role.roleAttr.isRemoteWeapon = battleRoleInfo.roleAttr.isRemoteWeapon;
        role.roleAttr.useTrailId = battleRoleInfo.roleAttr.useTrailId;
        role.roleAttr.lightEffectId = battleRoleInfo.roleAttr.lightEffectId;
        role.roleAttr.useWingId = battleRoleInfo.roleAttr.useWingId;
        role.roleAttr.itemAruaUseId = battleRoleInfo.roleAttr.itemAruaUseId;
        role.roleAttr.itemAruaUseIdA = battleRoleInfo.roleAttr.itemAruaUseIdA;
        if (battleRoleInfo.HasEarthAroundFlg)
        {
            role.earthRound = battleRoleInfo.earthAroundFlg;
        }
        if (battleRoleInfo.HasSkillRoleUseTimesInfo)
        {
            role.skillRoleUseTimesInfo = battleRoleInfo.skillRoleUseTimesInfo;
        }

        // When no ride attributes were sent but a ride pet image is set, an empty RoleAttr is
        // created so that rideAttr is not left unset for a mounted role.
        if (battleRoleInfo.HasRideAttr)
        {
            role.rideAttr = battleRoleInfo.rideAttr;
        }
        else if (role.roleAttr.ridePetImage > 0)
        {
            role.rideAttr = new RoleAttr();
        }
        if (battleRoleInfo.HasRoleSkills)
        {
            role.roleAttr.skills = battleRoleInfo.roleSkills;
        }
        if (battleRoleInfo.roleAttr.HasEarth)
        {
            role.roleAttr.earth = battleRoleInfo.roleAttr.earth;
        }
        if (battleRoleInfo.roleAttr.HasWater)
        {
            role.roleAttr.water = battleRoleInfo.roleAttr.water;
        }
        if (battleRoleInfo.roleAttr.HasFire)
        {
            role.roleAttr.fire = battleRoleInfo.roleAttr.fire;
        }
        if (battleRoleInfo.roleAttr.HasWind)
        {
            role.roleAttr.wind = battleRoleInfo.roleAttr.wind;
        }
        if (battleRoleInfo.roleAttr.HasSroleId)
        {
            role.roleAttr.sroleId = battleRoleInfo.roleAttr.sroleId;
        }
        if (battleRoleInfo.roleAttr.HasSkillLimitInfo)
        {
            role.roleAttr.skillLimitInfo = battleRoleInfo.roleAttr.skillLimitInfo;
        }
        if (battleRoleInfo.roleAttr.HasGuildId)
        {
            role.roleAttr.guildId = battleRoleInfo.roleAttr.guildId;
        }
        if (battleRoleInfo.roleAttr.HasGuildName)
        {
            role.roleAttr.guildName = battleRoleInfo.roleAttr.guildName;
        }
        if (battleRoleInfo.roleAttr.HasTeamIndex)
        {
            role.roleAttr.teamIndex = battleRoleInfo.roleAttr.teamIndex;
        }
        if (battleRoleInfo.roleAttr.HasMap)
        {
            role.roleAttr.map = battleRoleInfo.roleAttr.map;
        }
        if (battleRoleInfo.roleAttr.HasRawImageId)
        {
            role.roleAttr.rawImageId = battleRoleInfo.roleAttr.rawImageId;
        }

        // Existing buffs are cleared only when the entry carries at least one buff; an empty or
        // missing list leaves the new Role's default buffs. Each buff is stored under its server
        // index, so two buffs with the same index leave only the later one.
        if (battleRoleInfo.HasRoleBuffs && battleRoleInfo.roleBuffs.Count > 0)
        {
            role.buffInfos.Clear();
            for (int i = 0; i < battleRoleInfo.roleBuffs.Count; i++)
            {
                Role.RoleBuffInfo buffInfo = new Role.RoleBuffInfo();
                buffInfo.buffType = battleRoleInfo.roleBuffs[i].type;
                buffInfo.buffTurn = battleRoleInfo.roleBuffs[i].turn;
                buffInfo.overlay = battleRoleInfo.roleBuffs[i].overlay;
                buffInfo.level = battleRoleInfo.roleBuffs[i].level;
                role.buffInfos[battleRoleInfo.roleBuffs[i].index] = buffInfo;
            }
        }

        // Halo buffs go into the same buffInfos map, but only those whose type is within
        // 30018–30021 inclusive. They are written after the role's own buffs, so a halo buff
        // reusing an index replaces that buff.
        if (battleRoleInfo.HasHaloBuffs && battleRoleInfo.haloBuffs.Count > 0)
        {
            for (int i = 0; i < battleRoleInfo.haloBuffs.Count; i++)
            {
                if (battleRoleInfo.haloBuffs[i].HasBuffInfo && battleRoleInfo.haloBuffs[i].buffInfo.Count > 0)
                {
                    for (int j = 0; j < battleRoleInfo.haloBuffs[i].buffInfo.Count; j++)
                    {
                        if (battleRoleInfo.haloBuffs[i].buffInfo[j].type >= 30018 && battleRoleInfo.haloBuffs[i].buffInfo[j].type <= 30021)
                        {
                            Role.RoleBuffInfo buffInfo = new Role.RoleBuffInfo();
                            buffInfo.buffType = battleRoleInfo.haloBuffs[i].buffInfo[j].type;
                            buffInfo.buffTurn = battleRoleInfo.haloBuffs[i].buffInfo[j].turn;
                            buffInfo.overlay = battleRoleInfo.haloBuffs[i].buffInfo[j].overlay;
                            buffInfo.level = battleRoleInfo.haloBuffs[i].buffInfo[j].level;
                            role.buffInfos[battleRoleInfo.haloBuffs[i].buffInfo[j].index] = buffInfo;
                        }
                    }
                }
            }
        }

        Role _role = Role.Instance;
        // When the entry is the local player's own character, its battle number is also written to
        // Role.Instance.roleBattlePos.
        if (role.roleAttr.roleType == (long)RoleType.ROLE && role.roleAttr.rid == _role.roleAttr.rid)
        {
            _role.roleBattlePos = role.roleBattlePos;
        }
        return role;
    }

    //战斗角色信息
    public MessageRouteArg OnBattleRoleInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Applies a batch of battle entries keyed by battle number for the logged-in rid. Entries
        // already in the scene are updated, and the rest are added.
        var resp = _req as Battle_BattleRoleInfo.request;
        if (Role.curLoginRid != rid) return null;
        MessageRouteArg _messageRoute = new MessageRouteArg();


        // The first pass handles only the local player's own character. This way
        // NewRoleFromBattleRoleInfo sets Role.Instance.roleBattlePos before any other entry is
        // created or updated.
        foreach (var item in resp.battleRoleInfo)
        {
            if (item.Value.roleAttr != null && item.Value.roleAttr.rid == Role.curLoginRid && item.Value.roleAttr.roleType == (long)RoleType.ROLE)
            {
                long battleNO = item.Key;
                if (BattleScene.Instance.m_roleInfos.ContainsKey(battleNO))
                {
                    UpdateBattleRoleInfo(item.Value, battleNO);
                }
                else
                {
                    AddBattleRoleInfo(item.Value, battleNO);
                }
            }
        }
        // The second pass uses the exact negation of the first pass's test, so every entry is
        // handled exactly once. Entries with no roleAttr also land here; if new, they are stored
        // raw but no Role is created.
        foreach (var item in resp.battleRoleInfo)
        {
            if (item.Value.roleAttr == null || item.Value.roleAttr.rid != Role.curLoginRid || item.Value.roleAttr.roleType != (long)RoleType.ROLE)
            {
                long battleNO = item.Key;
                if (BattleScene.Instance.m_roleInfos.ContainsKey(battleNO))
                {
                    UpdateBattleRoleInfo(item.Value, battleNO);
                }
                else
                {
                    AddBattleRoleInfo(item.Value, battleNO);
                }
            }

        }
        // sendRid carries the request rid back to the router; no other flag is set on the result.
        _messageRoute.sendRid = rid;
        return _messageRoute;
    }

    /// <summary>
    /// Patches an existing scene entry in place instead of replacing the Role. Only fields the
    /// message marks as present are touched.
    /// </summary>
    private void UpdateBattleRoleInfo(BattleRoleInfo battleRoleInfo, long roleBattlePos)
    {
        if (BattleScene.Instance.m_roleInfos.ContainsKey(roleBattlePos))
        {
            if (battleRoleInfo.HasReadyStatus)
            {
                BattleScene.Instance.m_roleInfos[roleBattlePos].readyStatus = battleRoleInfo.readyStatus;
                // Listeners receive the battle number of the entry whose ready status changed.
                EventManager.BattleReadyStatusChange.BroadcastMessage((int)roleBattlePos);
            }

            // New attributes are handed to the role's RoleBattleEvent component rather than
            // written to the Role. If no GameObject exists yet for that number, they are not
            // applied.
            if (battleRoleInfo.HasRoleAttr && BattleScene.Instance.m_battleRoleGo.ContainsKey(roleBattlePos))
            {
                BattleScene.Instance.m_battleRoleGo[roleBattlePos].GetComponent<RoleBattleEvent>().CacheRoleInfo(battleRoleInfo);
            }

            if (battleRoleInfo.HasCanSendCmd)
            {
                BattleScene.Instance.m_canSendCmdList[roleBattlePos] = battleRoleInfo.canSendCmd;
            }
        }
    }

    /// <summary>
    /// Creates the Role and its GameObject only while the Battle state is current. Outside that
    /// state, the entry is still stored raw in m_callBattleRoleInfos.
    /// </summary>
    private void AddBattleRoleInfo(BattleRoleInfo battleRoleInfo, long roleBattlePos)
    {
        Role role = NewRoleFromBattleRoleInfo(battleRoleInfo);
        if (role != null && StateMachine.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
        {
            // Dictionary.Add throws if the number is already present. The caller's ContainsKey
            // check uses the message key, while this key is the rolePos inside the entry, so both
            // are expected to agree.
            BattleScene.Instance.m_roleInfos.Add(role.roleBattlePos, role);
            if (battleRoleInfo.HasCanSendCmd)
            {
                BattleScene.Instance.m_canSendCmdList[role.roleBattlePos] = battleRoleInfo.canSendCmd;
            }
            CreateBattleRole(role);
        }

        // The raw entry is kept for the message key only the first time; a later entry for the
        // same number does not replace it.
        if (!BattleScene.Instance.m_callBattleRoleInfos.ContainsKey(roleBattlePos))
        {
            BattleScene.Instance.m_callBattleRoleInfos.Add(roleBattlePos, battleRoleInfo);
        }
    }

    /// <summary>
    /// Spawns a pooled battle GameObject for a role not yet shown and starts its enter-scene
    /// coroutine. A number that already has a GameObject is left alone.
    /// </summary>
    public void CreateBattleRole(Role role)
    {
        // When the scene has no battle GameObjects yet, this is the first role placed, so the
        // entered counter starts again from zero.
        if (BattleScene.Instance != null && BattleScene.Instance.m_battleRoleGo.Count == 0)
            enterSceneRoleCount = 0;
        BattleScene _battleScene = BattleScene.Instance;
        if (_battleScene != null && !_battleScene.m_battleRoleGo.ContainsKey(role.roleBattlePos))
        {
            RoleBattleEvent _event = BattleRolePoolMange.Instance.getRoleBattleGo(role.roleBattlePos);
            _event.gameObject.SetParent(GameObjectMgr.BattleRoleGoRoot.transform);
            _event.Init(role.roleBattlePos, false, _battleScene.initFlag);
            _battleScene.m_battleRoleGo[role.roleBattlePos] = _event.gameObject;

            Coroutine tmpCoroutine;
            // Any previous enter-scene coroutine for the same number is stopped before the new one
            // replaces it in the map. This keeps at most one walk-in running per position.
            if (m_CoroutineList.TryGetValue(role.roleBattlePos, out tmpCoroutine))
            {
                //走过来的时候被干掉
                if (tmpCoroutine != null)
                    CoroutineMgr.Instance.StopCoroutine(tmpCoroutine);
            }
            // The coroutine runs under the Battle work type, with EnterSceneCallback passed in as
            // its completion callback.
            m_CoroutineList[role.roleBattlePos] = CoroutineMgr.Instance.StartCoroutine(EWorkType.Battle, _event.EnterSceneByCon(EnterSceneCallback));
        }
    }

    private void EnterSceneCallback(long roleBattlePos)
    {
        // Counts arrivals. Once the count reaches the number of roles in m_roleInfos, the
        // completion event is broadcast with 0. For example, with four roles the fourth arrival
        // fires it; because the test is >=, any further arrival in the same battle fires it again.
        enterSceneRoleCount++;
        if (enterSceneRoleCount >= BattleScene.Instance.m_roleInfos.Count)
        {
            EventManager.OnEnterBattleSceneComplate.BroadcastMessage((long)0);
        }
    }
    //指令开始
    public MessageRouteArg OnBattleCmdBeginResponse(SprotoTypeBase _req, long rid)
    {
        // Starts the command phase for rid. Every rid's can-send flags are refreshed, but only the
        // logged-in rid updates the timeout and turn and raises the event; other rids return null.
        var resp = _req as Battle_BattleCmdBegin.request;
        MessageRouteArg _messageRoute = new MessageRouteArg();
        _messageRoute.rid = rid;
        _messageRoute.canSendRole = resp.canRoleSend;
        _messageRoute.canSendPet = resp.canPetSend;
        // Called before the rid check, so the can-send flags of other rids' entries are kept
        // current too.
        AutoSendCmdSwitchRole(rid, _messageRoute.canSendRole, _messageRoute.canSendPet);
        if (rid == Role.curLoginRid)
        {
            BattleScene.Instance.m_cmdTimeOut = resp.cmdTimeOut;
            BattleScene.Instance.m_turn = resp.turn;
            EventManager.BattleCmdBeginResponse.BroadcastMessage(_messageRoute);
        }
        else _messageRoute = null;
        return _messageRoute;
    }

    //指令执行
    private void DelaySendPlayOver(long rid, int turn)
    {
        // A rid in fast-battle mode sends play-over and escape-over immediately, without the
        // delay.
        if (MultiDataMgr<Role>.GetEx(rid).roleAttr.fastBattleFlg)
        {
            ClientSendProtocolMsg.SendBattleBattlePlayOver(rid);
            ClientSendProtocolMsg.SendBattleBattleEscapeOver(rid);

            return;
        }

        //10秒没发送死亡再发
        if (BattleScene.Instance.m_sendPlayOverSc.ContainsKey(rid) && BattleScene.Instance.m_sendPlayOverSc[rid] != null)
            BattleScene.Instance.m_sendPlayOverSc[rid].StopScheduler();
        // Any pending timer for this rid is stopped first, so each rid has at most one play-over
        // scheduled. The new timer fires after the configured autoPlayOverTimeout and sends both
        // messages.
        BattleScene.Instance.m_sendPlayOverSc[rid] = Scheduler.DaleyScheduler(Common.m_Configs.GetConfig().autoPlayOverTimeout,
            () =>
            {
                Debug.LogError("SendBattleBattlePlayOver:" + rid.ToString());
                ClientSendProtocolMsg.SendBattleBattlePlayOver(rid);
                ClientSendProtocolMsg.SendBattleBattleEscapeOver(rid);
            });
    }

    /// <summary>
    /// For a rid other than the logged-in one, nothing is applied locally: only the delayed
    /// play-over is armed, and null is returned. For the logged-in rid, the attack sequence and
    /// scene fields are applied.
    /// </summary>
    public MessageRouteArg OnBattleCmdSeqResponse(SprotoTypeBase _req, long rid)
    {
        var resp = _req as Battle_BattleCmdSeq.request;
        if (Role.curLoginRid != rid)
        {
            DelaySendPlayOver(rid, (int)resp.battleScene.turn);
            return null;
        }

        if (resp.HasBattleSeq)
        {
            // The previous attack sequence is cleared before dispatch, so none of its entries
            // remain when the new sequence is handled.
            BattleScene.Instance.m_BattleAttackSeq.Clear();

            BattleSeqDispatch.Instance.Dispatch(resp.battleSeq);
            // The whole request is also recorded in the watch utility's command list.
            WatchBattleUtillty.Instance.cmdSeqList.Add(resp);
        }

        // Index, timeout and turn are each overwritten only when sent, so missing values keep the
        // last ones received.
        if (resp.HasBattleScene)
        {
            if (resp.battleScene.HasBattleIndex)
            {
                BattleScene.Instance.m_battleIndex = resp.battleScene.battleIndex;
            }
            if (resp.battleScene.HasCmdTimeOut)
            {
                BattleScene.Instance.m_cmdTimeOut = resp.battleScene.cmdTimeOut;
            }
            if (resp.battleScene.HasTurn)
            {
                BattleScene.Instance.m_turn = resp.battleScene.turn;
                Debug.Log("BattleScene.Instance.m_turn:" + BattleScene.Instance.m_turn);
            }
        }
        if (resp.HasPlayTimeOut)
        {
            BattleScene.Instance.m_PlayTimeOut = resp.playTimeOut;
        }
        MessageRouteArg _messageRoute = new MessageRouteArg();
        _messageRoute.rid = rid;

        return _messageRoute;
    }

    //战场打断
    public MessageRouteArg OnBattleWatchInterruptRequest(SprotoTypeBase _req, long rid)
    {
        // Returns an empty argument for the logged-in rid and null otherwise; no scene state
        // changes.
        if (Role.curLoginRid != rid) return null;
        return new MessageRouteArg();
    }

    public MessageRouteArg OnBattleWatchCountRequest(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;
        var resp = _req as Battle_BattleWatchCount.request;
        // The watcher count is stored, and the handler returns null in every case.
        BattleScene.Instance.watchCount = resp.watchCount;
        return null;
    }

    //服务器关闭
    public MessageRouteArg BattleServerCloseRequest(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;
       
        // Leaves the battle only when the local role's status is OUT_BATTLE; otherwise nothing
        // changes.
        if(Role.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
           StateMachine.Instance.ChangeState<Gaming>();
        return null;
       
    }

    //设置自动指令和切换角色宠物
    public void AutoSendCmdSwitchRole(long rid, bool canRoleSend, bool canPetSend)
    {
        // Both battle numbers come from GetBattleNoByRid, which maps rid 0 to the logged-in rid
        // and returns -1 when no entry matches. In that case the flag is stored under key -1.
        int roleNo = GetBattleNoByRid(rid, RoleType.ROLE);
        BattleScene.Instance.m_canSendCmdList[roleNo] = canRoleSend;
        int petNo = GetBattleNoByRid(rid, RoleType.PET);
        BattleScene.Instance.m_canSendCmdList[petNo] = canPetSend;
    }
    //计算初始角色位置
    public Vector3 CacleBattleRolePosition(long roleBattlePos, bool isInit = true)
    {
        Vector3 battlePos = new Vector3();
        // The offset table's keys are 0–39, and the Dictionary indexer throws KeyNotFoundException
        // for any other number. Offsets are added to the main role's position: with the main role
        // at (10,20), number 0 with offset (0,8) gives (10,28).
        Vector2 offset = m_BattleInitPosOffset[roleBattlePos];
        //根据相机偏移计算出位置
        BattleScene _battleScene = BattleScene.Instance;
        battlePos.x = Singleton<MainLogic>.Instance.m_MainRoleScript.m_curPos.x + offset.x;
        battlePos.y = Singleton<MainLogic>.Instance.m_MainRoleScript.m_curPos.y + offset.y;
        // On initial placement, numbers 0 to 13 start 10 units higher and numbers 14 and above
        // start 10 units lower. Continuing the example, number 0 starts at (10,38).
        if (isInit)
        {
            if (roleBattlePos <= 13)
            {
                battlePos.y += 10;
            }
            else
            {
                battlePos.y -= 10;
            }
        }

        return battlePos;
    }

    /// <summary>
    /// Chooses one of eight directions after truncating both positions' coordinates to int. For
    /// example, from (5,3) to (2,3) x is greater and y equal, giving LEFT_DOWN. If both truncate to
    /// the same point, no branch matches and MAX is returned.
    /// </summary>
    public DirEnum GetDirWithPos(Vector3 from, Vector3 to, bool onlyFight = false)
    {
        DirEnum dir = DirEnum.MAX;

        int x = (int)from.x;
        int y = (int)from.y;
        int tarX = (int)to.x;
        int tarY = (int)to.y;

        if (x > tarX && y < tarY)
            dir = DirEnum.DOWN;
        else if (x > tarX && y == tarY)
            dir = DirEnum.LEFT_DOWN;
        else if (x > tarX && y > tarY)
            dir = DirEnum.LEFT;

        else if (x == tarX && y > tarY)
            dir = DirEnum.LEFT_UP;
        else if (x < tarX && y > tarY)
            dir = DirEnum.UP;

        else if (x < tarX && y == tarY)
            dir = DirEnum.RIGHT_UP;
        else if (x < tarX && y < tarY)
            dir = DirEnum.RIGHT;

        else if (x == tarX && y < tarY)
            dir = DirEnum.RIGHT_DOWN;

        // With onlyFight the result collapses to two facings. A direction whose integer value is 1
        // through 4 becomes LEFT_UP, and any other, including MAX, becomes RIGHT_DOWN.
        if (onlyFight)
        {
            if ((int)dir >= 1 && (int)dir <= 4)
                dir = DirEnum.LEFT_UP;
            else
                dir = DirEnum.RIGHT_DOWN;
        }

        return dir;
    }

    /// <summary>
    /// Returns where an attacker should stand to strike a defender. It starts from the defender's
    /// target position if set, else its current one, and shifts y one unit toward the attacker. The
    /// attacker's entry must exist, since its indexer is read without a check.
    /// </summary>
    public Vector3 GetBattleMoveToPos(int attackNo, int defenseNo)
    {
        BattleScene _battleScene = BattleScene.Instance;
        Vector3 attackPos = _battleScene.m_roleInfos[attackNo].battleNowPos;
        if (!_battleScene.m_roleInfos.ContainsKey(defenseNo))
            defenseNo = attackNo;//目标不存在，取自己位置
        Vector3 defensePos = _battleScene.m_roleInfos[defenseNo].battleNowPos;
        //已知的目标位置
        if (_battleScene.m_roleInfos[defenseNo].battleTargetPos != Vector3.zero)
        {
            defensePos = _battleScene.m_roleInfos[defenseNo].battleTargetPos;
        }
        Vector3 placePos = defensePos;
        //同一列计算 不同列计算
        if (Math.Abs(attackPos.y - defensePos.y) == 1)
        {
            placePos.y = attackPos.y;
        }
        else if (attackPos.y > defensePos.y)
        {
            placePos.y += 1;
        }
        else if (attackPos.y < defensePos.y)
        {
            placePos.y -= 1;
        }
        return placePos;
    }

    /// <summary>
    /// Steps back from the role's current position according to its roleAttr.dir value 0–7. Only
    /// dir 3 and 7 move by posNum; the other listed values move one unit, and any other dir returns
    /// the position unchanged.
    /// </summary>
    public Vector3 GetBackPos(int battleNo, int posNum = 1)
    {
        BattleScene _battleScene = BattleScene.Instance;
        Vector3 pos = _battleScene.m_roleInfos[battleNo].battleNowPos;
        long _dir = _battleScene.m_roleInfos[battleNo].roleAttr.dir;
        // Example from (5,5): dir 2 gives (6,6), dir 3 with posNum 2 gives (5,7), and dir 7 with
        // posNum 2 gives (5,3).
        if (_dir == 2)
        {
            pos.x += 1;
            pos.y += 1;
        }
        else if (_dir == 3)
        {
            pos.y = pos.y + posNum;
        }
        else if (_dir == 1)
        {
            pos.x += 1;
        }
        else if (_dir == 4)
        {
            pos.x -= 1;
            pos.y += 1;
        }
        else if (_dir == 0)
        {
            pos.x += 1;
            pos.y -= 1;
        }

        if (_dir == 6)
        {
            pos.x -= 1;
            pos.y -= 1;
        }
        else if (_dir == 5)
        {
            pos.x -= 1;
        }
        else if (_dir == 7)
        {
            pos.y = pos.y - posNum;
        }
        return pos;
    }

    //根据有效位置获取方向
    public int GetRawDirByPos(int battleNo)
    {
        // Upper-side numbers (above 19) get 7 and lower-side numbers get 3. These are the two dir
        // values that GetBackPos moves along y by posNum.
        return battleNo > 19 ? 7 : 3;
    }

    //是否有宠物存活
    public bool CheckPetLive(bool checkExist = false, long _rid = 0)
    {
        //1.检测方法修改为通过rid进行检测
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            // _rid is resolved through MultiDataMgr<Role>.GetEx, and the first pet entry with that
            // role's rid decides the result. With checkExist true, its presence alone gives true;
            // otherwise hp above 0 does. No matching entry gives false.
            if (item.Value.roleAttr.rid == MultiDataMgr<Role>.GetEx(_rid).roleAttr.rid
                && item.Value.roleAttr.roleType == (long)RoleType.PET)
            {
                return checkExist ? true : item.Value.roleAttr.hp > 0;
            }
        }

        return false;
    }

    //是否有角色存活
    public bool CheckRoleLive(bool checkExist = false, long _rid = 0)
    {
        //1.检测方法修改为通过rid进行检测
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            // Same rule as CheckPetLive, applied to the character entry of that rid.
            if (item.Value.roleAttr.rid == MultiDataMgr<Role>.GetEx(_rid).roleAttr.rid
                && item.Value.roleAttr.roleType == (long)RoleType.ROLE)
            {
                return checkExist ? true : item.Value.roleAttr.hp > 0;
            }
        }

        return false;
    }

    //某编号是否存活
    public bool CheckBattleNoIsAlive(int battleNo)
    {
        // True only when the number has both a battle GameObject and a Role entry with hp above 0.
        foreach (var item in BattleScene.Instance.m_battleRoleGo)
        {
            if (item.Key == battleNo
                && BattleScene.Instance.m_roleInfos.ContainsKey(item.Key)
                && BattleScene.Instance.m_roleInfos[item.Key].roleAttr.hp > 0)
            {
                return true;
            }
        }
        return false;
    }



    //角色是否指令完成
    public bool CheckRoleSendCmd(long _rid = 0)
    {
        // Returns true when the rid has no living character in the scene, so a dead or missing
        // character counts as done. Otherwise the living character must be BATTLEREADYOK.
        Role _role=MultiDataMgr<Role>.GetEx(_rid);
        foreach(var item in BattleScene.Instance.m_roleInfos)
        {
            if(item.Value.roleAttr.rid==_role.roleAttr.rid
                &&item.Value.roleAttr.roleType==(long)RoleType.ROLE
                &&item.Value.roleAttr.hp>0)
            {
                return item.Value.readyStatus==(int)BattleRoleAction.BATTLEREADYOK;
            }
        }
        return true;
    }

    //宠物是否指令完成
    public bool CheckPetSendCmd(long _rid = 0)
    {
        // Same rule for the rid's living pet: having no living pet counts as done.
        Role _role = MultiDataMgr<Role>.GetEx(_rid);
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            if (item.Value.roleAttr.rid == _role.roleAttr.rid
                && item.Value.roleAttr.roleType == (long)RoleType.PET
                && item.Value.roleAttr.hp > 0)
            {
                return item.Value.readyStatus == (int)BattleRoleAction.BATTLEREADYOK;
            }
        }
        return true;
    }

    //自己是上方还是下方
    public BattleSide ThisSide(int battleNo)
    {
        // The lower side is 0–19; every other value, including negatives and numbers above 39,
        // reports SIDE_UP.
        if (battleNo >= 0 && battleNo <= 19)
        {
            return BattleSide.SIDE_DOWN;
        }
        else
        {
            return BattleSide.SIDE_UP;
        }
    }

    //返回对方的方位
    public BattleSide FilpSide(int battleNo)
    {
        // Inverts the side's integer value and keeps the lowest bit, so 0 becomes 1 and 1 becomes
        // 0. This gives the opposite side only when the two sides are 0 and 1.
        return (BattleSide)((~(int)ThisSide(battleNo)) & 1);
    }

    //获取某边的布置范围
    public void GetSideBattleRange(BattleSide side, out int from, out int to)
    {
        // For a side with integer value s, from is 20s and to is 20s + 19, so 0 yields 0–19 and 1
        // yields 20–39.
        from = ((int)side + 1) * 20 - 20;
        to = ((int)side + 1) * 20 - 1;
    }

    /// <summary>
    /// Collects the GameObjects of living roles on a side. Each living number must also have an
    /// entry in m_battleRoleGo, since that indexer is read without a check.
    /// </summary>
    public List<GameObject> GetSideAllLive(BattleSide side)
    {
        List<GameObject> allLive = new List<GameObject>();
        int from, to;
        GetSideBattleRange(side, out from, out to);
        for (int i = from; i <= to; ++i)
        {
            if (!IsDie(i))
                allLive.Add(BattleScene.Instance.m_battleRoleGo[i]);
        }
        return allLive;
    }

    /// <summary>
    /// Returns the full row containing battleNo from battleOneRowList, stopping at the first
    /// matching pair.
    /// </summary>
    public List<int> GetOneRowSideBattleNoList(int battleNo)
    {
        List<int> battleNoList = new List<int>();
        foreach (KeyValuePair<int, int> item in battleOneRowList)
        {
            if (battleNo >= item.Key && battleNo <= item.Value)
            {
                for (int i = item.Key; i <= item.Value; i++)
                {
                    battleNoList.Add(i);
                }
                break;
            }
        }
        return battleNoList;
    }

    //某编号是否已经死亡
    public bool IsDie(int battleNo)
    {
        // A number with no Role entry counts as dead, as does one with hp of 0 or below.
        BattleScene _battleScene = BattleScene.Instance;
        if (!_battleScene.m_roleInfos.ContainsKey(battleNo)
            || _battleScene.m_roleInfos[battleNo].roleAttr.hp <= 0)
        {
            return true;
        }
        return false;
    }

    //某编号是否飞行
    public bool IsFly(int battleNo)
    {
        // True only when no Role entry exists for the number. In GetBattleNosByTargetType it skips
        // empty positions, and IsDie together with !IsFly means present with hp 0 or below.
        if (!BattleScene.Instance.m_roleInfos.ContainsKey(battleNo))
        {
            return true;
        }
        return false;
    }

    //获取角色ID 一般只有一个角色 
    public int GetRoleBattleNo(long _rid=0)
    {
        //1.检测方法修改为通过rid进行检测
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            // Returns the first character entry whose rid matches the role resolved from _rid, or
            // -1 when none matches. GetEx is called again on each iteration.
            if (item.Value.roleAttr.rid == MultiDataMgr<Role>.GetEx(_rid).roleAttr.rid
                && item.Value.roleAttr.roleType == (long)RoleType.ROLE)
            {
                return (int)item.Key;
            }
        }

        return -1;

    }

    //获取宠物ID 一般会有多个宠物
    public int GetPetBattleNo(long _rid = 0)
    {
        //1.检测方法修改为通过rid进行检测
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            // Returns the first matching pet found while enumerating, or -1 when none matches.
            if (item.Value.roleAttr.rid == MultiDataMgr<Role>.GetEx(_rid).roleAttr.rid
                &&item.Value.roleAttr.roleType == (long)RoleType.PET)
            {
                return (int)item.Key;
            }
        }
        return -1;
    }

    /// <summary>
    /// Looks through the local role's pets; the first pet whose skill list contains skillId
    /// supplies its level. Returns 0 when no pet has the skill.
    /// </summary>
    public long GetPetBattleSkillLevel(long skillId)
    {
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            if (item.Value.roleAttr.rid == Role.Instance.roleAttr.rid
                && item.Value.roleAttr.roleType == (long)RoleType.PET)
            {
                if (item.Value.roleAttr.skills != null)
                {
                    for (int i = 0; i < item.Value.roleAttr.skills.Count; i++)
                    {
                        if (item.Value.roleAttr.skills[i].skillId == skillId)
                            return item.Value.roleAttr.skills[i].skillLevel;
                    }
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Scans all entries for the matching key rather than looking it up directly. True when that
    /// number's skill list contains skillId.
    /// </summary>
    public bool checkBattleSkillExsit(int battleNo, long skillId)
    {
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            if (item.Key == battleNo)
            {
                if (item.Value.roleAttr.skills != null)
                {
                    for (int i = 0; i < item.Value.roleAttr.skills.Count; i++)
                    {
                        if (item.Value.roleAttr.skills[i].skillId == skillId)
                            return true;
                    }
                }
            }
        }
        return false;
    }

    //根据目标类型获取对应编号列表
    public List<int> GetBattleNosByTargetType(int battleNo, BattleTarget targetType)
    {
        // Maps a target type to candidate battle numbers as seen from battleNo. A target type not
        // handled below returns null rather than an empty list.
        List<int> battleNoList = new List<int>();

        int from, to;

        // ANY_ENEMY returns every occupied number on the other side, alive or dead. For example,
        // battleNo 3 is on the lower side, so the numbers 20–39 that have a Role entry are
        // returned.
        if (targetType == BattleTarget.ANY_ENEMY)
        {
            GetSideBattleRange(FilpSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (!IsFly(i)) battleNoList.Add(i);
            }
            return battleNoList;
        }
        if (targetType == BattleTarget.ANY_ENEMY_LIVE)
        {
            GetSideBattleRange(FilpSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (!IsDie(i)) battleNoList.Add(i);
            }
            return battleNoList;
        }
        if (targetType == BattleTarget.ANY_SELF)
        {
            GetSideBattleRange(ThisSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (!IsFly(i)) battleNoList.Add(i);
            }
            return battleNoList;
        }
        // ONLY_SELF returns battleNo even if it has no entry.
        if (targetType == BattleTarget.ONLY_SELF)
        {
            battleNoList.Add(battleNo);
            return battleNoList;
        }
        if (targetType == BattleTarget.WITHOUT_SELF)
        {
            GetSideBattleRange(ThisSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (i == battleNo)
                    continue;
                if (!IsFly(i)) battleNoList.Add(i);
            }
            return battleNoList;
        }
        if (targetType == BattleTarget.ANY_SELF_LIVE)
        {
            GetSideBattleRange(ThisSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (!IsDie(i)) battleNoList.Add(i);
            }
            return battleNoList;
        }
        // Dead allies are occupied numbers with hp 0 or below, since !IsFly excludes empty
        // positions.
        if (targetType == BattleTarget.ANY_SELF_DIE)
        {
            GetSideBattleRange(ThisSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (IsDie(i) && !IsFly(i))
                    battleNoList.Add(i);
            }
            return battleNoList;
        }
        if (targetType == BattleTarget.WITHOUT_SELF_LIVE)
        {
            GetSideBattleRange(ThisSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (i == battleNo)
                    continue;
                if (!IsDie(i)) battleNoList.Add(i);
            }
            return battleNoList;
        }
        // ANY_LIVE spans both sides, 0–39.
        if (targetType == BattleTarget.ANY_LIVE)
        {
            for (int i = 0; i <= 39; ++i)
            {
                if (!IsDie(i)) battleNoList.Add(i);
            }
            return battleNoList;
        }
        if (targetType == BattleTarget.ANY_LIVE_NOT_SELF)
        {
            for (int i = 0; i <= 39; ++i)
            {
                if (battleNo == i)
                    continue;
                if (!IsDie(i)) battleNoList.Add(i);
            }
            return battleNoList;
        }
        // The pet filters read roleType, and an empty position reports NONE, so it is never
        // counted as a pet. Combined with IsDie, the dead-pet cases therefore mean a present pet
        // with hp 0 or below.
        if (targetType == BattleTarget.ANY_ENEMY_LIVE_PET)
        {
            GetSideBattleRange(FilpSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (!IsDie(i) && GetRoleTypeByBattleNo(i) == RoleType.PET)
                    battleNoList.Add(i);
            }
            return battleNoList;
        }
        if (targetType == BattleTarget.ANY_ENEMY_DIE_PET)
        {
            GetSideBattleRange(FilpSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (IsDie(i) && GetRoleTypeByBattleNo(i) == RoleType.PET)
                    battleNoList.Add(i);
            }
            return battleNoList;
        }
        if (targetType == BattleTarget.ANY_SELF_DIE_PET)
        {
            GetSideBattleRange(ThisSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (IsDie(i) && GetRoleTypeByBattleNo(i) == RoleType.PET)
                    battleNoList.Add(i);
            }
            return battleNoList;
        }
        if (targetType == BattleTarget.ANY_SELF_PET)
        {
            GetSideBattleRange(ThisSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (GetRoleTypeByBattleNo(i) == RoleType.PET)
                {
                    battleNoList.Add(i);
                }
            }
            return battleNoList;
        }
        if (targetType == BattleTarget.ANY_ENEMY_PET)
        {
            GetSideBattleRange(FilpSide(battleNo), out from, out to);
            for (int i = from; i <= to; ++i)
            {
                if (GetRoleTypeByBattleNo(i) == RoleType.PET)
                {
                    battleNoList.Add(i);
                }
            }
            return battleNoList;
        }
        return null;
    }

    //根据战场编号获取对应角色类型
    public RoleType GetRoleTypeByBattleNo(long battleNo)
    {
        // Empty positions give RoleType.NONE.
        BattleScene _battleScene = BattleScene.Instance;
        if (_battleScene.m_roleInfos.ContainsKey(battleNo))
        {
            return (RoleType)_battleScene.m_roleInfos[battleNo].roleAttr.roleType;
        }
        return RoleType.NONE;
    }

    //获取默认攻击对象
    public int GetAttackDefaultBattleNo(int battleNo)
    {
        // Picks the priority list of the opposing side and returns the first number in it that has
        // a living Role. If the other side has no living role, 99999 is returned. For example,
        // from number 2 the upper list is used, so 39 is picked if alive, then 37, and so on.
        List<int> downOrder = FilpSide(battleNo) == BattleSide.SIDE_UP ? upSideOrder : downSideORder;
        BattleScene _battleScene = BattleScene.Instance;
        for (int i = 0; i < downOrder.Count; ++i)
        {
            if (_battleScene.m_roleInfos.ContainsKey(downOrder[i]) && _battleScene.m_roleInfos[downOrder[i]].roleAttr.hp > 0)
            {
                return downOrder[i];
            }
        }
        return 99999;
    }

    //判断某编号是否存在DOT效果
    public bool IsExistBuffStatus(int battleNo, statusEffectType type)
    {
        // The buff config id is type * 1000 + level, so type 12 at level 3 looks up 12003. Returns
        // true if any effect of any buff's config has the given status type. The battle number
        // must have a Role entry, since its indexer is read without a check.
        foreach (var buff in BattleScene.Instance.m_roleInfos[battleNo].buffInfos)
        {
            int buffId = (int)buff.Value.buffType * 1000 + (int)buff.Value.level;
            SkillStatusDefine buffconfig = Common.m_Configs.GetSkillStatusByID(buffId);
            if (buffconfig != null && buffconfig.statusEffect != null)
            {
                for (int i = 0; i < buffconfig.statusEffect.Count; ++i)
                {
                    if ((int)type == (int)buffconfig.statusEffect[i].statusType)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Uses the same buff lookup and returns true when any effect is Type20, Type21, Type22, Type24
    /// or Type25. Other types, including Type23, do not count.
    /// </summary>
    public bool IsSealBuffStatus(int battleNo)
    {
        foreach (var buff in BattleScene.Instance.m_roleInfos[battleNo].buffInfos)
        {
            int buffId = (int)buff.Value.buffType * 1000 + (int)buff.Value.level;
            SkillStatusDefine buffconfig = Common.m_Configs.GetSkillStatusByID(buffId);
            if (buffconfig != null && buffconfig.statusEffect != null)
            {
                for (int i = 0; i < buffconfig.statusEffect.Count; ++i)
                {
                    statusEffectType type = buffconfig.statusEffect[i].statusType;
                    if (type == statusEffectType.Type20 ||
                        type == statusEffectType.Type21 ||
                        type == statusEffectType.Type22 ||
                        type == statusEffectType.Type24 ||
                        type == statusEffectType.Type25)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Uses the same buff lookup and returns true only for a Type16 effect.
    /// </summary>
    public bool IsSealMagic(int battleNo)
    {
        foreach (var buff in BattleScene.Instance.m_roleInfos[battleNo].buffInfos)
        {
            int buffId = (int)buff.Value.buffType * 1000 + (int)buff.Value.level;
            SkillStatusDefine buffconfig = Common.m_Configs.GetSkillStatusByID(buffId);
            if (buffconfig != null && buffconfig.statusEffect != null)
            {
                for (int i = 0; i < buffconfig.statusEffect.Count; ++i)
                {
                    if (buffconfig.statusEffect[i].statusType == statusEffectType.Type16)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    //获取怪物编号
    public long GetMonsterByName(string name, int level = -1)
    {
        // Finds a monster whose name, resolved from its sroleId by PetLogic, equals name; a level
        // of -1 accepts any level. Returns the first match found while enumerating, or -1 when
        // none matches.
        BattleScene _battleScene = BattleScene.Instance;
        foreach (var item in _battleScene.m_roleInfos)
        {
            if (item.Value.roleAttr.roleType == (long)RoleType.MONSTER)
            {
                if (m_PetLogic.GetPetNameById(item.Value.roleAttr.sroleId, true) == name)
                {
                    if (level == -1 || item.Value.roleAttr.level == level)
                    {
                        return item.Key;
                    }
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns the first monster at level 1 found while enumerating, or -1 when none exists.
    /// </summary>
    public long GetMonsterByOneLevel()
    {
        BattleScene _battleScene = BattleScene.Instance;
        foreach (var item in _battleScene.m_roleInfos)
        {
            if (item.Value.roleAttr.roleType == (long)RoleType.MONSTER)
            {
                if (item.Value.roleAttr.level == 1)
                {
                    return item.Key;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Searches battle GameObjects rather than Role entries, and checks only character-type roles.
    /// Each GameObject must carry a RoleBattleEvent.
    /// </summary>
    public RoleBattleEvent GetRoleBattleEvent(long rid = 0)
    {
        //1.如果传0，则表示找自己的角色对应的战斗角色。如果传rid，则找rid的战斗对象
        foreach (var item in BattleScene.Instance.m_battleRoleGo)
        {
            RoleBattleEvent battleEvent = item.Value.GetComponent<RoleBattleEvent>();
            if (battleEvent.m_Role.roleAttr.roleType == (int)RoleType.ROLE)
            {
                // With rid 0, the logged-in character is matched; with any other rid, only a
                // character with that exact rid matches.
                if (rid == 0 && battleEvent.m_Role.roleAttr.rid == Role.curLoginRid)
                    return battleEvent;
                else if (battleEvent.m_Role.roleAttr.rid == rid)
                    return battleEvent;
            }
        }
        return null;
    }

    /// <summary>
    /// A number with no recorded flag reads as unable to send.
    /// </summary>
    public bool GetRoleCanSendCmd(long battleNo)
    {
        //查找需要确保数据保存最新
        return BattleScene.Instance.m_canSendCmdList.ContainsKey(battleNo) && BattleScene.Instance.m_canSendCmdList[battleNo];
    }

    /// <summary>
    /// Returns the first entry of the given type owned by rid, with rid 0 or below meaning the
    /// logged-in rid. Returns -1 when none matches.
    /// </summary>
    public int GetBattleNoByRid(long rid, RoleType roleType)
    {
        //1.如果传0，则表示找自己的角色对应的战斗角色。如果传rid，则找rid的战斗对象
        if (rid <= 0)
            rid = Role.curLoginRid;
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            if (item.Value.roleAttr.rid == rid
                && item.Value.roleAttr.roleType == (int)roleType)
            {
                return (int)item.Key;
            }
        }
        return -1;
    }

    /// <summary>
    /// True only when both the character and its pet are BATTLEREADYOK. For a character at n the
    /// pet is read at n + 5 (for example 2 and 7); for a pet at n the character is at n - 5. A
    /// missing partner counts as ready. A number with no entry, or of another type, returns true.
    /// </summary>
    public bool checkRolePetHasSendCmd(int _battleNo)
    {
        bool canSend = true;
        bool canSend2 = true;
        if (BattleScene.Instance.m_roleInfos.ContainsKey(_battleNo))
        {
            if (BattleScene.Instance.m_roleInfos[_battleNo].roleAttr.roleType == (int)RoleType.ROLE)
            {
                if (BattleScene.Instance.m_roleInfos[_battleNo].readyStatus != (int)BattleRoleAction.BATTLEREADYOK)
                    canSend = false;
                if (BattleScene.Instance.m_roleInfos.ContainsKey(_battleNo + 5) && BattleScene.Instance.m_roleInfos[_battleNo + 5].readyStatus != (int)BattleRoleAction.BATTLEREADYOK)
                    canSend2 = false;

            }
            else if (BattleScene.Instance.m_roleInfos[_battleNo].roleAttr.roleType == (int)RoleType.PET)
            {
                if (BattleScene.Instance.m_roleInfos[_battleNo].readyStatus != (int)BattleRoleAction.BATTLEREADYOK)
                    canSend2 = false;
                if (BattleScene.Instance.m_roleInfos.ContainsKey(_battleNo - 5) && BattleScene.Instance.m_roleInfos[_battleNo - 5].readyStatus != (int)BattleRoleAction.BATTLEREADYOK)
                    canSend = false;
            }
        }
        return canSend && canSend2;
    }

    //获取控制指令的角色rid
    public long GetBattleControlRid()
    {
        //1.如果无操作人，则默认自己
        long rid = BattleHandler.Instance.m_NowConTrolRid;
        // A controller rid of zero or below falls back to the logged-in rid.
        if (rid <= 0)
            rid = Role.curLoginRid;
        return rid;
    }

    /// <summary>
    /// When watching a video, the first entry with a positive map id supplies the result. Otherwise
    /// m_battleMap is returned only if the map config knows it. 0 means no map was found.
    /// </summary>
    public long getBattleRealMapId()
    {
        if (BattleScene.Instance.isWatchVideo)
        {
            foreach (var item in BattleScene.Instance.m_roleInfos)
            {
                Debug.Log("item.Value.roleAttr.map:" + item.Value.roleAttr.map);
                if (item.Value.roleAttr.map > 0)
                    return item.Value.roleAttr.map;
            }
        }
        else
        {
            MapNameDefine _map = Common.m_Configs.GetMapNameByID(BattleScene.Instance.m_battleMap);
            if (_map != null)
                return BattleScene.Instance.m_battleMap;
        }

        return 0;
    }

    //1.获取战斗战场，如果为空或者错误显示普通战斗场景，并记录地图id
    public int getBattleMapId()
    {
        // Returns the configured fight background, choosing the map the same way as
        // getBattleRealMapId. Returns 0 when no map or no positive background is found.
        if (BattleScene.Instance.isWatchVideo)
        {
            foreach (var item in BattleScene.Instance.m_roleInfos)
            {
                Debug.Log("item.Value.roleAttr.map:" + item.Value.roleAttr.map);
                if (item.Value.roleAttr.map > 0)
                {
                    MapNameDefine _map = Common.m_Configs.GetMapNameByID((int)item.Value.roleAttr.map);
                    if (_map != null && _map.fightBg > 0)
                        return _map.fightBg;
                }
            }
        }
        else
        {
            MapNameDefine _map = Common.m_Configs.GetMapNameByID(BattleScene.Instance.m_battleMap);
            if (_map != null && _map.fightBg > 0)
                return _map.fightBg;
        }

        return 0;
    }

    /// <summary>
    /// isLeft reads the upper side (20 and above); otherwise the lower side (below 20) is read. The
    /// first non-empty guild name found is returned, or an empty string if there is none.
    /// </summary>
    public string GetSideGuildNameOnlyByManorWar(bool isLeft)
    {
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            if (isLeft)
            {
                if (item.Key >= 20 && !string.IsNullOrEmpty(item.Value.roleAttr.guildName))
                {
                    return  item.Value.roleAttr.guildName;
                }
            }
            else
            {
                if (item.Key < 20 && !string.IsNullOrEmpty(item.Value.roleAttr.guildName))
                {
                    return item.Value.roleAttr.guildName;
                }
            }
        }
        return "";
    }
}
