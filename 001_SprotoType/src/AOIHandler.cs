/*
 * Applies the server's area-of-interest role updates on the client. Incoming RoleAttr records are
 * merged field by field into Role data, and the scene objects that show other players and NPCs are
 * created, refreshed or removed to match. UpdateRoleDatas is a coroutine run for one
 * AOIHandleHelper. It first merges each record through UpdateOneRoleData and FilterRoleData. Then,
 * only when the batch was dispatched for the logged-in role, it syncs scene objects through
 * UpdateRoleStates, UpdateOtherRole, and CreateRole or UpdateRole. The GameObject map and the
 * script map are filled and emptied together, and ClearAllOtherRoles prunes them when the map
 * changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SprotoType;
using Sproto;

public class AOIHandler : SingletonTemplate<AOIHandler>
{
    //其他角色
    public Dictionary<long, GameObject> m_OtherRoleGoMaps = new Dictionary<long, GameObject>();
    //脚本容器roleId,RoleNormal
    public Dictionary<long, RoleNormalEvent> m_OtherRoleScriptMaps = new Dictionary<long, RoleNormalEvent>();
    //NPC列表
    public Dictionary<long, RoleNormalEvent> m_NpcScriptMaps = new Dictionary<long, RoleNormalEvent>();
    /// <summary>
    /// Groups pending helpers by the role id they were dispatched for, so ClearHandleHelper can
    /// stop all work for one role at once.
    /// </summary>
    public Dictionary<long, List<AOIHandleHelper>> helperList = new Dictionary<long, List<AOIHandleHelper>>();
    #region 基本接口
    public override void Init()
    {
    }

    /// <summary>
    /// Only drops the references held in the three role maps. The GameObjects are not pushed back
    /// to the pool here, and helperList is left untouched.
    /// </summary>
    public override void UnInit()
    {
        m_OtherRoleGoMaps.Clear();
        m_OtherRoleScriptMaps.Clear();
        m_NpcScriptMaps.Clear();
    }

    public void Handle()
    {
    }

    /// <summary>
    /// The first helper for a dispatchRid creates its list; later ones append to it. The same
    /// helper added twice appears twice in the list.
    /// </summary>
    public void AddHandleHelper(AOIHandleHelper handleHelper)
    {
        if (!helperList.ContainsKey(handleHelper.dispatchRid))
        {
            helperList[handleHelper.dispatchRid] = new List<AOIHandleHelper>();
            helperList[handleHelper.dispatchRid].Add(handleHelper);
        }
        else
        {
            helperList[handleHelper.dispatchRid].Add(handleHelper);
        }
    }

    /// <summary>
    /// Does nothing for an unknown dispatchRid. A list emptied this way stays in the dictionary
    /// under its key.
    /// </summary>
    public void RomoveHandleHelper(AOIHandleHelper handleHelper)
    {
        if (helperList.ContainsKey(handleHelper.dispatchRid))
        {
            helperList[handleHelper.dispatchRid].Remove(handleHelper);
        }
    }

    /// <summary>
    /// Each helper is told to stop before the whole key is dropped, so no helper for that role
    /// keeps running after it leaves the map. Unknown ids are ignored.
    /// </summary>
    public void ClearHandleHelper(long rid)
    {
        if (helperList.ContainsKey(rid))
        {
            foreach (var helper in helperList[rid])
            {
                helper.StopHandle();
            }
            // Removal comes after the foreach finishes, because removing from the dictionary being
            // enumerated here would fail.
            helperList.Remove(rid);
        }
    }
    #endregion
    /// <summary>
    /// Coroutine that spreads one batch over several frames. Pass one merges data for every record.
    /// Pass two, only for the logged-in role's dispatch, refreshes or creates scene objects. The
    /// callback runs once both passes end.
    /// </summary>
    public IEnumerator UpdateRoleDatas(AOIHandleHelper handleHelper, System.Action complate = null)
    {
        // An empty batch ends the coroutine at once, so complate is not invoked in that case.
        if (handleHelper._req.roleAttr.Count == 0)
        {
            yield break;
        }

        //常规信息更新
        int count = 0;
        // count includes records that CanUpdate rejects, so pausing depends on the record's
        // position in the batch, not on how much work was done.
        foreach (var respRoleAttr in handleHelper._req.roleAttr)
        {
            count++;
            //玩家通知才更新自己的数据
            if (CanUpdate(handleHelper.dispatchRid, respRoleAttr))
            {
                UpdateOneRoleData(handleHelper.dispatchRid, respRoleAttr);
            }
            // Yields one frame after every tenth record. For example, 25 records pause after the
            // 10th and the 20th.
            if (count % 10 == 0)
            {
                yield return null;
            }
        }

        //玩家的角色状态
        if (handleHelper.dispatchRid == Role.curLoginRid)
        {
            // The counter restarts for the second pass. Only the logged-in role's own dispatch
            // drives scene objects, so other dispatched roles update data only.
            count = 0;
            foreach (var respRoleAttr in handleHelper._req.roleAttr)
            {
                // A result of 2 means a role object was, or was tried to be, instantiated. That
                // cost earns its own frame at once and is not counted toward the ten.
                if (UpdateRoleStates(respRoleAttr) == 2)
                {
                    yield return null;
                }
                else
                {
                    // Refreshes and no-ops share the every-tenth-record pause. For example, 12
                    // plain records followed by one creation yield after the 10th and after the
                    // 13th.
                    count++;
                    if (count % 10 == 0)
                    {
                        yield return null;
                    }
                }
            }
        }
        // Reached only when the batch was non-empty. For a non-player dispatch it fires right
        // after the data pass.
        if (complate != null)
        {
            complate();
        }
    }

    /// <summary>
    /// Blocks one case only: a record about the logged-in role arriving in another role's dispatch.
    /// For example, dispatchRid 7 and curLoginRid 3: a record with rid 3 returns false, and a
    /// record with rid 8 returns true.
    /// </summary>
    public bool CanUpdate(long dispatchRid, RoleAttr roleAttr)
    {
        if (dispatchRid != Role.curLoginRid && roleAttr.rid == Role.curLoginRid)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// rid chooses which Role store receives the record. A record about that same role updates it
    /// directly. Any other record goes into that role's otherRoles table as an add, update or AOI
    /// delete.
    /// </summary>
    public void UpdateOneRoleData(long rid, RoleAttr respRoleAttr)
    {
        // Records without a rid cannot be placed in any table, so they are dropped.
        if (!respRoleAttr.HasRid)
        {
            return;
        }

        // The Role for the dispatching id is looked up once and used for both branches below.
        Role role = MultiDataMgr<Role>.GetEx(rid);
        // Self-update branch: the record describes the dispatching role itself.
        if (rid == respRoleAttr.rid)
        {
            // The snapshot must be taken before FilterRoleData overwrites the fields, so
            // m_BeforeRole holds the pre-update values. It is skipped until login has finished.
            if (role.loginOk)
            {
                CopyMainRole(rid);
            }
            FilterRoleData(respRoleAttr, role);
        }
        else
        {
            // A delete needs both the presence flag and a true value. A record carrying
            // aoiDelete=false falls through to the add or update branch.
            if (respRoleAttr.HasAoiDelete && respRoleAttr.aoiDelete)
            {
                if (role.otherRoles.ContainsKey(respRoleAttr.rid))
                {
                    // Removes only when the stored role is on the map named by aoiDelMap. For
                    // example, a delete for map 12 leaves a role that has since moved to map 15.
                    if (role.otherRoles[respRoleAttr.rid].roleAttr != null
                        && role.otherRoles[respRoleAttr.rid].roleAttr.map == respRoleAttr.aoiDelMap)
                    {
                        role.otherRoles.Remove(respRoleAttr.rid);
                    }
                }
            }
            else
            {
                // When true, a role that was not yet known is neither stored nor filled.
                bool ignoreAtt = false;
                Role otherRole = null;
                if (!role.otherRoles.ContainsKey(respRoleAttr.rid))
                {
                    otherRole = new Role();
                    // A new role is stored only if the record brings a positive imageId. Otherwise
                    // the freshly built Role is thrown away.
                    if (respRoleAttr.HasImageId
                        && respRoleAttr.imageId > 0)
                    {
                        role.otherRoles.Add(respRoleAttr.rid, otherRole);
                    }
                    else
                    {
                        ignoreAtt = true;
                    }
                }
                else
                {
                    otherRole = role.otherRoles[respRoleAttr.rid];
                }
                // Writes rid explicitly before the merge, so even a partial record leaves the
                // stored role keyed and identified consistently.
                if (!ignoreAtt)
                {
                    otherRole.roleAttr.rid = respRoleAttr.rid;
                    FilterRoleData(respRoleAttr, otherRole);
                }
            }
        }
    }

    /// <summary>
    /// Snapshots a chosen set of the role's fields into m_BeforeRole. The rid defaults to 0, the id
    /// ClearAllOtherRoles also uses for the main role. It runs just before an update merges new
    /// values.
    /// </summary>
    public void CopyMainRole(long rid=0)
    {
        Role role = MultiDataMgr<Role>.GetEx(rid);
        // Built lazily on first use and then reused, so later snapshots overwrite the same object.
        if (role.m_BeforeRole == null)
        {
            role.m_BeforeRole = new Role();
        }
        // Only these fields are copied. Others on m_BeforeRole keep whatever they held before.
        role.m_BeforeRole.roleAttr.stone = role.roleAttr.stone;
        role.m_BeforeRole.roleAttr.gold = role.roleAttr.gold;
        role.m_BeforeRole.roleAttr.denar = role.roleAttr.denar;
        role.m_BeforeRole.roleAttr.lockDenar = role.roleAttr.lockDenar;
        role.m_BeforeRole.roleAttr.exp = role.roleAttr.exp;
        role.m_BeforeRole.roleAttr.hpReserve = role.roleAttr.hpReserve;
        role.m_BeforeRole.roleAttr.mpReserve = role.roleAttr.mpReserve;
        role.m_BeforeRole.roleAttr.level = role.roleAttr.level;
        role.m_BeforeRole.roleAttr.physicalAttack = role.roleAttr.physicalAttack;
        role.m_BeforeRole.roleAttr.physicalDefense = role.roleAttr.physicalDefense;
        role.m_BeforeRole.roleAttr.agile = role.roleAttr.agile;
        role.m_BeforeRole.roleAttr.hpMax = role.roleAttr.hpMax;
        role.m_BeforeRole.roleAttr.hp = role.roleAttr.hp;
        role.m_BeforeRole.roleAttr.mp = role.roleAttr.mp;
        role.m_BeforeRole.roleAttr.mpMax = role.roleAttr.mpMax;
        role.m_BeforeRole.roleAttr.bagNum = role.roleAttr.bagNum;
        role.m_BeforeRole.roleAttr.bornMap = role.roleAttr.bornMap;
        role.m_BeforeRole.roleAttr.itemDepotPlace = role.roleAttr.itemDepotPlace;
        role.m_BeforeRole.roleAttr.petDepotPlace = role.roleAttr.petDepotPlace;

        role.m_BeforeRole.roleAttr.rideLevel = role.roleAttr.rideLevel;
        role.m_BeforeRole.roleAttr.rideRule = role.roleAttr.rideRule;
        role.m_BeforeRole.roleAttr.guildId = role.roleAttr.guildId;
        role.m_BeforeRole.roleAttr.guildName = role.roleAttr.guildName;

        role.m_BeforeRole.roleAttr.status = role.roleAttr.status;
        role.m_BeforeRole.roleAttr.guildDedicationPoint = role.roleAttr.guildDedicationPoint;
        role.m_BeforeRole.roleAttr.runcount = role.roleAttr.runcount;
        role.m_BeforeRole.roleAttr.offLineTime = role.roleAttr.offLineTime;
        role.m_BeforeRole.roleAttr.isAuto = role.roleAttr.isAuto;
        role.m_BeforeRole.roleAttr.active = role.roleAttr.active;
        role.m_BeforeRole.roleAttr.cashPoint = role.roleAttr.cashPoint;
        // The lists are shared by reference, not cloned. The snapshot still keeps the old contents
        // later, because FilterRoleData replaces the list reference rather than editing it. A
        // missing list becomes an empty one, so the snapshot never holds null here.
        if (role.roleAttr.aruaIds != null)
        {
            role.m_BeforeRole.roleAttr.aruaIds = role.roleAttr.aruaIds;
        }
        else
        {
            role.m_BeforeRole.roleAttr.aruaIds = new List<RoleAttr.aruaInfo>();
        }
        if (role.roleAttr.tileIds != null)
        {
            role.m_BeforeRole.roleAttr.tileIds = role.roleAttr.tileIds;
        }
        else
        {
            role.m_BeforeRole.roleAttr.tileIds = new List<RoleAttr.tileInfo>();
        }
        if (role.roleAttr.trailIds != null)
        {
            role.m_BeforeRole.roleAttr.trailIds = role.roleAttr.trailIds;
        }
        else
        {
            role.m_BeforeRole.roleAttr.trailIds = new List<RoleAttr.trailInfo>();
        }
    }

    /// <summary>
    /// Partial merge: a field is copied only when its Has flag is set. Fields absent from the
    /// message keep their previous values, so a position-only record leaves hp, level and the rest
    /// intact. List and object fields are assigned by reference and shared with the message.
    /// </summary>
    public void FilterRoleData(RoleAttr roleAttr, Role role)
    {
        if (roleAttr.HasRid)
        {
            role.roleAttr.rid = roleAttr.rid;
        }
        if (roleAttr.HasName)
        {
            role.roleAttr.name = roleAttr.name;
        }
        if (roleAttr.HasMap)
        {
            // The incoming map value is narrowed to int when stored.
            role.roleAttr.map = (int)roleAttr.map;
        }
        if (roleAttr.HasNowPos)
        {
            role.roleAttr.nowPos = roleAttr.nowPos;
        }
        if (roleAttr.HasTargetPos)
        {
            role.roleAttr.targetPos = roleAttr.targetPos;
        }
        if (roleAttr.HasImageId)
        {
            role.roleAttr.imageId = roleAttr.imageId;
        }
        if (roleAttr.HasHeadId)
        {
            role.roleAttr.headId = roleAttr.headId;
        }
        if (roleAttr.HasRidePetImage)
        {
            role.roleAttr.ridePetImage = roleAttr.ridePetImage;
        }
        if (roleAttr.HasHp)
        {
            role.roleAttr.hp = roleAttr.hp;
        }
        if (roleAttr.HasMp)
        {
            role.roleAttr.mp = roleAttr.mp;
        }
        if (roleAttr.HasHpMax)
        {
            role.roleAttr.hpMax = roleAttr.hpMax;
        }
        if (roleAttr.HasMpMax)
        {
            role.roleAttr.mpMax = roleAttr.mpMax;
        }
        if (roleAttr.HasExp)
        {
            role.roleAttr.exp = roleAttr.exp;
        }
        if (roleAttr.HasJob)
        {
            role.roleAttr.job = roleAttr.job;
        }
        if (roleAttr.HasVitality)
        {
            role.roleAttr.vitality = roleAttr.vitality;
        }
        if (roleAttr.HasStrength)
        {
            role.roleAttr.strength = roleAttr.strength;
        }
        if (roleAttr.HasStamina)
        {
            role.roleAttr.stamina = roleAttr.stamina;
        }
        if (roleAttr.HasAgile)
        {
            role.roleAttr.agile = roleAttr.agile;
        }
        if (roleAttr.HasPotentialPoint)
        {
            role.roleAttr.potentialPoint = roleAttr.potentialPoint;
        }
        if (roleAttr.HasJob)
        {
            role.roleAttr.job = roleAttr.job;
        }
        if (roleAttr.HasNextExp)
        {
            role.roleAttr.nextExp = roleAttr.nextExp;
        }
        if (roleAttr.HasSpeed)
        {
            role.roleAttr.speed = roleAttr.speed;
        }
        if (roleAttr.HasDir)
        {
            role.roleAttr.dir = roleAttr.dir;
        }
        if (roleAttr.HasAction)
        {
            role.roleAttr.action = roleAttr.action;
        }
        if (roleAttr.HasFinishTasks)
        {
            role.roleAttr.finishTasks = roleAttr.finishTasks;
        }
        if (roleAttr.HasBagNum)
        {
            role.roleAttr.bagNum = roleAttr.bagNum;
        }
        if (roleAttr.HasTrans)
        {
            role.roleAttr.trans = roleAttr.trans;
        }
        if (roleAttr.HasLevel)
        {
            role.roleAttr.level = roleAttr.level;
        }
        if (roleAttr.HasRoleType)
        {
            role.roleAttr.roleType = roleAttr.roleType;
        }
        if (roleAttr.HasTeamStatus)
        {
            role.roleAttr.teamStatus = roleAttr.teamStatus;
        }
        if (roleAttr.HasTeamIndex)
        {
            role.roleAttr.teamIndex = roleAttr.teamIndex;
        }
        if (roleAttr.HasTeamPos)
        {
            role.roleAttr.teamPos = roleAttr.teamPos;
        }
        if (roleAttr.HasIsWarp)
        {
            role.roleAttr.isWarp = roleAttr.isWarp;
        }
        if (roleAttr.HasStatus)
        {
            role.roleAttr.status = roleAttr.status;
        }
        if (roleAttr.HasSkills)
        {
            role.roleAttr.skills = roleAttr.skills;
        }
        if (roleAttr.HasStone)
        {
            role.roleAttr.stone = roleAttr.stone;
        }
        if (roleAttr.HasGold)
        {
            role.roleAttr.gold = roleAttr.gold;
        }
        if (roleAttr.HasDenar)
        {
            role.roleAttr.denar = roleAttr.denar;
        }
        if (roleAttr.HasLockDenar)
        {
            role.roleAttr.lockDenar = roleAttr.lockDenar;
        }
        if (roleAttr.HasRechargeDenar)
        {
            role.roleAttr.rechargeDenar = roleAttr.rechargeDenar;
        }
        if (roleAttr.HasAllActive)
        {
            role.roleAttr.allActive = roleAttr.allActive;
        }
        if (roleAttr.HasEarth)
        {
            role.roleAttr.earth = roleAttr.earth;
        }
        if (roleAttr.HasWater)
        {
            role.roleAttr.water = roleAttr.water;
        }
        if (roleAttr.HasFire)
        {
            role.roleAttr.fire = roleAttr.fire;
        }
        if (roleAttr.HasWind)
        {
            role.roleAttr.wind = roleAttr.wind;
        }
        if (roleAttr.HasGuildId)
        {
            role.roleAttr.guildId = roleAttr.guildId;
        }
        if (roleAttr.HasGuildName)
        {
            role.roleAttr.guildName = roleAttr.guildName;
        }
        if (roleAttr.HasGuildIcon)
        {
            role.roleAttr.guildIcon = roleAttr.guildIcon;
        }
        if (roleAttr.HasManorIdList)
        {
            role.roleAttr.manorIdList = roleAttr.manorIdList;
        }
        if (roleAttr.HasPhysicalAttack)
        {
            role.roleAttr.physicalAttack = roleAttr.physicalAttack;
        }
        if (roleAttr.HasPhysicalDefense)
        {
            role.roleAttr.physicalDefense = roleAttr.physicalDefense;
        }
        if (roleAttr.HasPhysicalCrit)
        {
            role.roleAttr.physicalCrit = roleAttr.physicalCrit;
        }
        if (roleAttr.HasPhysicalHit)
        {
            role.roleAttr.physicalHit = roleAttr.physicalHit;
        }
        if (roleAttr.HasPhysicalResistCrit)
        {
            role.roleAttr.physicalResistCrit = roleAttr.physicalResistCrit;
        }
        if (roleAttr.HasPhysicalCritDamage)
        {
            role.roleAttr.physicalCritDamage = roleAttr.physicalCritDamage;
        }
        if (roleAttr.HasPhysicalPenetrate)
        {
            role.roleAttr.physicalPenetrate = roleAttr.physicalPenetrate;
        }
        if (roleAttr.HasPhysicalDodge)
        {
            role.roleAttr.physicalDodge = roleAttr.physicalDodge;
        }
        if (roleAttr.HasHeal)
        {
            role.roleAttr.heal = roleAttr.heal;
        }
        if (roleAttr.HasTeamInviteFlag)
        {
            role.roleAttr.teamInviteFlag = roleAttr.teamInviteFlag;
        }
        if (roleAttr.HasTeamJoinFlag)
        {
            role.roleAttr.teamJoinFlag = roleAttr.teamJoinFlag;
        }
        if (roleAttr.HasEatMeatFlag)
        {
            role.roleAttr.eatMeatFlag = roleAttr.eatMeatFlag;
        }
        if (roleAttr.HasAutoEncountFlag)
        {
            role.roleAttr.autoEncountFlag = roleAttr.autoEncountFlag;
        }
        if (roleAttr.HasAfkTeamTime)
        {
            role.roleAttr.afkTeamTime = roleAttr.afkTeamTime;
        }
        if (roleAttr.HasSpringCount)
        {
            role.roleAttr.springCount = roleAttr.springCount;
        }
        if (roleAttr.HasSkinUse)
        {
            role.roleAttr.skinUse = roleAttr.skinUse;
        }
        if (roleAttr.HasSkinList)
        {
            // As with the other list fields, the whole list is replaced by the message's list.
            // Entries are never merged item by item.
            role.roleAttr.skinList = roleAttr.skinList;
        }
        if (roleAttr.HasAutoCmd)
        {
            role.roleAttr.autoCmd = roleAttr.autoCmd;
        }
        if (roleAttr.HasAutoCmdArg)
        {
            role.roleAttr.autoCmdArg = roleAttr.autoCmdArg;
        }
        if (roleAttr.HasAutoCmdArgEx)
        {
            role.roleAttr.autoCmdArgEx = roleAttr.autoCmdArgEx;
        }
        if (roleAttr.HasAutoCmdArgTarget)
        {
            role.roleAttr.autoCmdArgTarget = roleAttr.autoCmdArgTarget;
        }
        if (roleAttr.HasPetAutoCmdArg)
        {
            role.roleAttr.petAutoCmdArg = roleAttr.petAutoCmdArg;
        }
        if (roleAttr.HasPetAutoCmdArgEx)
        {
            role.roleAttr.petAutoCmdArgEx = roleAttr.petAutoCmdArgEx;
        }
        if (roleAttr.HasPetAutoCmdArgTarget)
        {
            role.roleAttr.petAutoCmdArgTarget = roleAttr.petAutoCmdArgTarget;
        }
        if (roleAttr.HasPetAutoCmdType)
        {
            role.roleAttr.petAutoCmdType = roleAttr.petAutoCmdType;
        }
        if (roleAttr.HasUid)
        {
            role.roleAttr.uid = roleAttr.uid;
        }
        if (roleAttr.HasSystemPushFlag)
        {
            role.roleAttr.systemPushFlag = roleAttr.systemPushFlag;
        }
        if (roleAttr.HasPvpInviteFlag)
        {
            role.roleAttr.pvpInviteFlag = roleAttr.pvpInviteFlag;
        }
        if (roleAttr.HasGuildInviteFlag)
        {
            role.roleAttr.guildInviteFlag = roleAttr.guildInviteFlag;
        }
        if (roleAttr.HasHpReserve)
        {
            role.roleAttr.hpReserve = roleAttr.hpReserve;
        }
        if (roleAttr.HasMpReserve)
        {
            role.roleAttr.mpReserve = roleAttr.mpReserve;
        }
        if (roleAttr.HasBuffs)
        {
            role.roleAttr.buffs = roleAttr.buffs;
        }
        if (roleAttr.HasItemDepotPlace)
        {
            role.roleAttr.itemDepotPlace = roleAttr.itemDepotPlace;
        }
        if (roleAttr.HasPItemDepotPlace)
        {
            role.roleAttr.pItemDepotPlace = roleAttr.pItemDepotPlace;
        }
        if (roleAttr.HasPPetDepotPlace)
        {
            role.roleAttr.pPetDepotPlace = roleAttr.pPetDepotPlace;
        }
        if (roleAttr.HasRandTaskId)
        {
            role.roleAttr.randTaskId = roleAttr.randTaskId;
        }
        if (roleAttr.HasRandTaskType)
        {
            role.roleAttr.randTaskType = roleAttr.randTaskType;
        }
        if (roleAttr.HasPetDepotPlace)
        {
            role.roleAttr.petDepotPlace = roleAttr.petDepotPlace;
        }
        if (roleAttr.HasRideLevel)
        {
            role.roleAttr.rideLevel = roleAttr.rideLevel;
        }
        if (roleAttr.HasSroleId)
        {
            role.roleAttr.sroleId = roleAttr.sroleId;
        }
        if (roleAttr.HasGuildBuildTaskInfo)
        {
            role.roleAttr.guildBuildTaskInfo = roleAttr.guildBuildTaskInfo;
        }
        if (roleAttr.HasDizzinessResist)
        {
            role.roleAttr.dizzinessResist = roleAttr.dizzinessResist;
        }
        if (roleAttr.HasPoisonResist)
        {
            role.roleAttr.poisonResist = roleAttr.poisonResist;
        }
        if (roleAttr.HasStoneResist)
        {
            role.roleAttr.stoneResist = roleAttr.stoneResist;
        }
        if (roleAttr.HasSleepResist)
        {
            role.roleAttr.sleepResist = roleAttr.sleepResist;
        }
        if (roleAttr.HasChaosResist)
        {
            role.roleAttr.chaosResist = roleAttr.chaosResist;
        }
        if (roleAttr.HasParalysisResist)
        {
            role.roleAttr.paralysisResist = roleAttr.paralysisResist;
        }
        if (roleAttr.HasDrunkResist)
        {
            role.roleAttr.drunkResist = roleAttr.drunkResist;
        }
        if (roleAttr.HasRuncount)
        {
            role.roleAttr.runcount = roleAttr.runcount;
        }
        if (roleAttr.HasOffLineTime)
        {
            role.roleAttr.offLineTime = roleAttr.offLineTime;
        }
        if (roleAttr.HasWeaponEquip)
        {
            role.roleAttr.weaponEquip = roleAttr.weaponEquip;
        }
        if (roleAttr.HasShieldEquip)
        {
            role.roleAttr.shieldEquip = roleAttr.shieldEquip;
        }
        if (roleAttr.HasHeadEquip)
        {
            role.roleAttr.headEquip = roleAttr.headEquip;
        }
        if (roleAttr.HasArmorEquip)
        {
            role.roleAttr.armorEquip = roleAttr.armorEquip;
        }
        if (roleAttr.HasShoesEquip)
        {
            role.roleAttr.shoesEquip = roleAttr.shoesEquip;
        }
        if (roleAttr.HasBeltEquip)
        {
            role.roleAttr.beltEquip = roleAttr.beltEquip;
        }
        if (roleAttr.HasGloveEquip)
        {
            role.roleAttr.gloveEquip = roleAttr.gloveEquip;
        }
        if (roleAttr.HasNecklaceEquip)
        {
            role.roleAttr.necklaceEquip = roleAttr.necklaceEquip;
        }
        if (roleAttr.HasRingEquip)
        {
            role.roleAttr.ringEquip = roleAttr.ringEquip;
        }
        if (roleAttr.HasAmuletEquip)
        {
            role.roleAttr.amuletEquip = roleAttr.amuletEquip;
        }
        if (roleAttr.HasBornMap)
        {
            role.roleAttr.bornMap = roleAttr.bornMap;
        }
        if (roleAttr.HasBornX)
        {
            role.roleAttr.bornX = roleAttr.bornX;
        }
        if (roleAttr.HasBornY)
        {
            role.roleAttr.bornY = roleAttr.bornY;
        }
        if (roleAttr.HasRideRule)
        {
            role.roleAttr.rideRule = roleAttr.rideRule;
        }
        if (roleAttr.HasIsPetNpc)
        {
            role.roleAttr.isPetNpc = roleAttr.isPetNpc;
        }
        if (roleAttr.HasUseWingId)
        {
            role.roleAttr.useWingId = roleAttr.useWingId;
        }
        if (roleAttr.HasNpcExtraId)
        {
            role.roleAttr.npcExtraId = roleAttr.npcExtraId;
        }
        if (roleAttr.HasNpcExtraType)
        {
            role.roleAttr.npcExtraType = roleAttr.npcExtraType;
        }
        if (roleAttr.HasCanSeeRid)
        {
            role.roleAttr.canSeeRid = roleAttr.canSeeRid;
        }
        if (roleAttr.HasWeight)
        {
            role.roleAttr.weight = roleAttr.weight;
        }
        if (roleAttr.HasRoleBattleIndex)
        {
            role.roleAttr.roleBattleIndex = roleAttr.roleBattleIndex;
        }
        if (roleAttr.HasItemAruaUseId)
        {
            role.roleAttr.itemAruaUseId = roleAttr.itemAruaUseId;
        }
        if (roleAttr.HasItemAruaUseIdA)
        {
            role.roleAttr.itemAruaUseIdA = roleAttr.itemAruaUseIdA;
        }
        if (roleAttr.HasWalkSpeedUp)
        {
            role.roleAttr.walkSpeedUp = roleAttr.walkSpeedUp;
        }
        if (roleAttr.HasGuildDedicationPoint)
        {
            role.roleAttr.guildDedicationPoint = roleAttr.guildDedicationPoint;
        }
        if (roleAttr.HasUseAruaId)
        {
            role.roleAttr.useAruaId = roleAttr.useAruaId;
        }
        if (roleAttr.HasAruaIds)
        {
            role.roleAttr.aruaIds = roleAttr.aruaIds;
        }
        if (roleAttr.HasUseTileId)
        {
            role.roleAttr.useTileId = roleAttr.useTileId;
        }
        if (roleAttr.HasTileIds)
        {
            role.roleAttr.tileIds = roleAttr.tileIds;
        }
        if (roleAttr.HasFirstReChargeReward)
        {
            role.roleAttr.firstReChargeReward = roleAttr.firstReChargeReward;
        }
        if (roleAttr.HasMonthCardTime)
        {
            role.roleAttr.monthCardTime = roleAttr.monthCardTime;
        }
        if (roleAttr.HasWeekCardTime)
        {
            role.roleAttr.weekCardTime = roleAttr.weekCardTime;
        }
        if (roleAttr.HasRechargeGrowLv)
        {
            role.roleAttr.rechargeGrowLv = roleAttr.rechargeGrowLv;
        }
        if (roleAttr.HasAddRechargeGet)
        {
            role.roleAttr.addRechargeGet = roleAttr.addRechargeGet;
        }
        if (roleAttr.HasLastMonthCardGet)
        {
            role.roleAttr.lastMonthCardGet = roleAttr.lastMonthCardGet;
        }
        if (roleAttr.HasLastWeekCardGet)
        {
            role.roleAttr.lastWeekCardGet = roleAttr.lastWeekCardGet;
        }
        if (roleAttr.HasYearCardTime)
        {
            role.roleAttr.yearCardTime = roleAttr.yearCardTime;
        }
        if (roleAttr.HasLastYearCardGet)
        {
            role.roleAttr.lastYearCardGet = roleAttr.lastYearCardGet;
        }
        if (roleAttr.HasQuestionTimes)
        {
            role.roleAttr.questionTimes = roleAttr.questionTimes;
        }
        if (roleAttr.HasRandTaskTimes)
        {
            role.roleAttr.randTaskTimes = roleAttr.randTaskTimes;
        }
        if (roleAttr.HasRawImageId)
        {
            role.roleAttr.rawImageId = roleAttr.rawImageId;
        }
        if (roleAttr.HasEveryDayReward)
        {
            role.roleAttr.everyDayReward = roleAttr.everyDayReward;
        }
        if (roleAttr.HasActive)
        {
            role.roleAttr.active = roleAttr.active;
        }
        if (roleAttr.HasActiveList)
        {
            role.roleAttr.activeList = roleAttr.activeList;
        }
        if (roleAttr.HasRandTaskDay)
        {
            role.roleAttr.randTaskDay = roleAttr.randTaskDay;
        }
        if (roleAttr.HasVip)
        {
            role.roleAttr.vip = roleAttr.vip;
        }
        if (roleAttr.HasPointSave)
        {
            role.roleAttr.pointSave = roleAttr.pointSave;
        }
        if (roleAttr.HasCreateRoleNum)
        {
            role.roleAttr.createRoleNum = roleAttr.createRoleNum;
        }
        if (roleAttr.HasAllRideTime)
        {
            role.roleAttr.allRideTime = roleAttr.allRideTime;
        }
        if (roleAttr.HasLuckDrawTimes)
        {
            role.roleAttr.luckDrawTimes = roleAttr.luckDrawTimes;
        }
        if (roleAttr.HasAruaAttrId)
        {
            role.roleAttr.aruaAttrId = roleAttr.aruaAttrId;
        }
        if (roleAttr.HasTitleAttrId)
        {
            role.roleAttr.titleAttrId = roleAttr.titleAttrId;
        }
        if (roleAttr.HasSkinAttrId)
        {
            role.roleAttr.skinAttrId = roleAttr.skinAttrId;
        }
        if (roleAttr.HasExchangeVipLimit)
        {
            role.roleAttr.exchangeVipLimit = roleAttr.exchangeVipLimit;
        }
        if (roleAttr.HasZhanling)
        {
            role.roleAttr.zhanling = roleAttr.zhanling;
        }
        if (roleAttr.HasZhanlingGet)
        {
            role.roleAttr.zhanlingGet = roleAttr.zhanlingGet;
        }
        if (roleAttr.HasEveryDayRecharge)
        {
            role.roleAttr.everyDayRecharge = roleAttr.everyDayRecharge;
        }
        if (roleAttr.HasEveryDayRechargeTime)
        {
            role.roleAttr.everyDayRechargeTime = roleAttr.everyDayRechargeTime;
        }
        if (roleAttr.HasIsAuto)
        {
            role.roleAttr.isAuto = roleAttr.isAuto;
        }
        if (roleAttr.HasTRid)
        {
            role.roleAttr.tRid = roleAttr.tRid;
        }
        if (roleAttr.HasTRidList)
        {
            role.roleAttr.tRidList = roleAttr.tRidList;
        }
        if (roleAttr.HasTRidName)
        {
            role.roleAttr.tRidName = roleAttr.tRidName;
        }
        if (roleAttr.HasZhanlingList)
        {
            role.roleAttr.zhanlingList = roleAttr.zhanlingList;
        }
        if (roleAttr.HasEveryDayRechargeList)
        {
            role.roleAttr.everyDayRechargeList = roleAttr.everyDayRechargeList;
        }
        if (roleAttr.HasManorId)
        {
            role.roleAttr.manorId = roleAttr.manorId;
        }
        if (roleAttr.HasManorPost)
        {
            role.roleAttr.manorPost = roleAttr.manorPost;
        }
        if (roleAttr.HasHideMode)
        {
            role.roleAttr.hideMode = roleAttr.hideMode;
        }
        if (roleAttr.HasTrailAttrId)
        {
            role.roleAttr.trailAttrId = roleAttr.trailAttrId;
        }
        if (roleAttr.HasTrailIds)
        {
            role.roleAttr.trailIds = roleAttr.trailIds;
        }
        if (roleAttr.HasUseTrailId)
        {
            role.roleAttr.useTrailId = roleAttr.useTrailId;
        }
        if (roleAttr.HasTradeInviteFlag)
        {
            role.roleAttr.tradeInviteFlag = roleAttr.tradeInviteFlag;
        }
        if (roleAttr.HasTeamRids)
        {
            role.roleAttr.teamRids = roleAttr.teamRids;
        }

        // The AOI delete markers are stored too. For a role reached through the add or update
        // branch, aoiDelete is false or absent here.
        if (roleAttr.HasAoiDelete)
        {
            role.roleAttr.aoiDelete = roleAttr.aoiDelete;
        }
        if (roleAttr.HasAoiDelMap)
        {
            role.roleAttr.aoiDelMap = roleAttr.aoiDelMap;
        }
        if (roleAttr.HasGiftTime)
        {
            role.roleAttr.giftTime = roleAttr.giftTime;
        }
        if (roleAttr.HasNewGiftList)
        {
            role.roleAttr.newGiftList = roleAttr.newGiftList;
        }
        if (roleAttr.HasMonthYearExtra)
        {
            role.roleAttr.monthYearExtra = roleAttr.monthYearExtra;
        }
        if (roleAttr.HasLightEffectId)
        {
            role.roleAttr.lightEffectId = roleAttr.lightEffectId;
        }
        if (roleAttr.HasIsAfk)
        {
            role.roleAttr.isAfk = roleAttr.isAfk;
        }
        if (roleAttr.HasChangeImageTimeout)
        {
            role.roleAttr.changeImageTimeout = roleAttr.changeImageTimeout;
        }
        if (roleAttr.HasSkillLimitInfo)
        {
            role.roleAttr.skillLimitInfo = roleAttr.skillLimitInfo;
        }
        if (roleAttr.HasChrismaDenar)
        {
            role.roleAttr.chrismaDenar = roleAttr.chrismaDenar;
        }
        if (roleAttr.HasChrismaDenarGet)
        {
            role.roleAttr.chrismaDenarGet = roleAttr.chrismaDenarGet;
        }
        if (roleAttr.HasJiCardTime)
        {
            role.roleAttr.jiCardTime = roleAttr.jiCardTime;
        }
        if (roleAttr.HasLastJiCardGet)
        {
            role.roleAttr.lastJiCardGet = roleAttr.lastJiCardGet;
        }
        if (roleAttr.HasNewRolebuffs)
        {
            role.roleAttr.newRolebuffs = roleAttr.newRolebuffs;
        }
        if (roleAttr.HasTradeDepotFlg)
        {
            role.roleAttr.tradeDepotFlg = roleAttr.tradeDepotFlg;
        }
        if (roleAttr.HasAruaAttrIdList)
        {
            role.roleAttr.aruaAttrIdList = roleAttr.aruaAttrIdList;
        }
        if (roleAttr.HasTitleAttrIdList)
        {
            role.roleAttr.titleAttrIdList = roleAttr.titleAttrIdList;
        }
        if (roleAttr.HasSkinAttrIdList)
        {
            role.roleAttr.skinAttrIdList = roleAttr.skinAttrIdList;
        }
        if (roleAttr.HasTrailAttrIdList)
        {
            role.roleAttr.trailAttrIdList = roleAttr.trailAttrIdList;
        }
        if (roleAttr.HasAddRechargeGetList)
        {
            role.roleAttr.addRechargeGetList = roleAttr.addRechargeGetList;
        }
        if (roleAttr.HasCashPoint)
        {
            role.roleAttr.cashPoint = roleAttr.cashPoint;
        }
        if (roleAttr.HasFastBattleFlg)
        {
            role.roleAttr.fastBattleFlg = roleAttr.fastBattleFlg;
        }
        if (roleAttr.HasAddScriptList)
        {
            role.roleAttr.addScriptList = roleAttr.addScriptList;
        }
        if (roleAttr.HasBattleSetting)
        {
            role.roleAttr.battleSetting = roleAttr.battleSetting;
        }
        if (roleAttr.HasCatchPetSetting)
        {
            role.roleAttr.catchPetSetting = roleAttr.catchPetSetting;
        }
        if (roleAttr.HasWgNomalSetting)
        {
            role.roleAttr.wgNomalSetting = roleAttr.wgNomalSetting;
        }
        if (roleAttr.HasTalkColor)
        {
            role.roleAttr.talkColor = roleAttr.talkColor;
        }
        if (roleAttr.HasBanTrade)
        {
            role.roleAttr.banTrade = roleAttr.banTrade;
        }
        if (roleAttr.HasAutoPointDiyList)
        {
            role.roleAttr.autoPointDiyList = roleAttr.autoPointDiyList;
        }
        if (roleAttr.HasAutoSetPointType)
        {
            role.roleAttr.autoSetPointType = roleAttr.autoSetPointType;
        }
        if (roleAttr.HasAllRoleSetFlg)
        {
            role.roleAttr.allRoleSetFlg = roleAttr.allRoleSetFlg;
        }
        if (roleAttr.HasAutoEatOffLineItem)
        {
            role.roleAttr.autoEatOffLineItem = roleAttr.autoEatOffLineItem;
        }
        if (roleAttr.HasLotteryAllTimes)
        {
            role.roleAttr.lotteryAllTimes = roleAttr.lotteryAllTimes;
        }
    }

    //返回0：代表没有更新任何角色信息，1：更新已存在的Role, 2：出现新的Role:目前的策略是只允许角色在使用地图范围
    public int UpdateOtherRole(long _RoleId, Role role = null,bool resetInitPosFlg=false)
    {
        // A result of 2 is returned whenever creation is attempted, even if CreateRole declines. A
        // result of 1 needs both the GameObject and the script entry. A GameObject without a
        // script entry yields 0.
        int opType = 0;
        // With no role given, the other-role table of Role.Instance is used.
        if(role==null)
        {
            role = Role.Instance;
        }
        // The log does not stop processing. The id is still handled like any other role.
        if (_RoleId == role.roleAttr.rid)
        {
            Debug.LogError("更新其他角色里面包含主角自己");
        }
        //不存在，删除
        if (!role.otherRoles.ContainsKey(_RoleId))
        {
            //删除对象
            if (m_OtherRoleGoMaps.ContainsKey(_RoleId) && role.roleAttr.rid == Role.curLoginRid)
            {

                // Scene objects are torn down only when the table belongs to the logged-in role.
                // The script is unloaded before its GameObject returns to the pool, and then both
                // maps drop the key.
                m_OtherRoleScriptMaps[_RoleId].UnLoad();
                GoManager.Instance.PushGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, m_OtherRoleGoMaps[_RoleId]);
                m_OtherRoleGoMaps.Remove(_RoleId);
                m_OtherRoleScriptMaps.Remove(_RoleId);
            }

            // The role is absent from the data table, so 0 is returned whether or not an object
            // was torn down.
            return 0;
        }

        Role roleInfo = role.otherRoles[_RoleId];
        if (m_OtherRoleGoMaps.ContainsKey(_RoleId))
        {
            if (m_OtherRoleScriptMaps.ContainsKey(_RoleId))
            {
                UpdateRole(m_OtherRoleScriptMaps[_RoleId]);
                // The false argument is passed when the caller asks for a position reset. Callers
                // through UpdateRoleStates never set this flag.
                if (resetInitPosFlg)
                {
                    m_OtherRoleScriptMaps[_RoleId].resetInitPosFlg(false);
                }
                opType = 1;
            }


        }
        else if (StateMachine.Instance.CurrentState is Gaming)
        {
            //实例化创建
            CreateRole(role, _RoleId);
            // Creation is attempted only while the state machine is in Gaming. In any other state
            // nothing is created and 0 comes back.
            opType = 2;
        }
        return opType;
    }
    //创建角色
    private bool CreateRole(Role role, long _RoleId)
    {
        // Runs a series of visibility checks; any failure returns false with nothing instantiated.
        // The checks are missing data, an unset position, another map, private visibility and hide
        // mode. On success the pooled object is initialised and registered.
        Role roleInfo = role.otherRoles[_RoleId];
        if (roleInfo == null)
            return false;

        if (roleInfo.roleAttr == null)
            return false;

        if (roleInfo.roleAttr.nowPos == null)
            return false;

        // A coordinate of -1 is treated as an unplaced role.
        if (roleInfo.roleAttr.nowPos.x == -1 || roleInfo.roleAttr.nowPos.y == -1)
            return false;

        //创建
        //如果主角地图为空，则创建所有地图上的其他角色，否则只创建当前地图的角色
        if (role.roleAttr.map != 0 && roleInfo.roleAttr.map != role.roleAttr.map)
            return false;

        // A positive canSeeRid limits the role to one viewer. For example, canSeeRid 42 is shown
        // only when the main role's rid is 42.
        if (roleInfo.roleAttr.HasCanSeeRid
                && roleInfo.roleAttr.canSeeRid>0
                    && role.roleAttr.rid !=roleInfo.roleAttr.canSeeRid)
        {
            return false;
        }
        // Hide mode 1 hides other player-type roles unless they share the main role's non-zero
        // team index. Example: main teamIndex 3 shows a role with 3 and hides one with 4. With
        // teamIndex 0, every player-type role is hidden. NPCs are never filtered here.
        if (role.roleAttr.HasHideMode && role.roleAttr.hideMode == 1)
        {
            if (roleInfo.roleAttr.roleType == (int)RoleType.ROLE)
            {
                //是否有队伍
                if (role.roleAttr.teamIndex == 0)
                {
                    return false;
                }
                else
                {
                    if (role.roleAttr.teamIndex != roleInfo.roleAttr.teamIndex)
                    {
                        return false;
                    }
                }
            }
        }


        // The object comes from the GoManager pool for the role prefab. Teardown paths return it
        // to the same pool key.
        GameObject _GO = GoManager.Instance.PopGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, new PopGoCallback(GoManager.Instance.PopRoleCallback), "Role");
        RoleNormalEvent _ObjEvent = _GO.GetComponent<RoleNormalEvent>();

        _ObjEvent.Init(roleInfo);

        // Both maps are written together, keeping the pairing the rest of this class depends on.
        m_OtherRoleGoMaps[_RoleId] = _GO;
        m_OtherRoleScriptMaps[_RoleId] = _ObjEvent;
        _GO.SetParent(GameObjectMgr.RoleGoRoot.transform);

        // Static NPCs are also indexed by their own rid. An rid already present keeps its earlier
        // script.
        if (roleInfo.isStaticNpc && !m_NpcScriptMaps.ContainsKey(roleInfo.roleAttr.rid))
        {
            m_NpcScriptMaps.Add(roleInfo.roleAttr.rid, _ObjEvent);
        }
        // Called for every created role. setNpcWall acts only for NPC-type roles.
        setNpcWall(roleInfo);

        return true;
    }

    /// <summary>
    /// Marks an NPC's tile as impassable for pathfinding and records its position in m_npcWallList.
    /// Roles of other types, or with a negative coordinate, are left alone.
    /// </summary>
    private void setNpcWall(Role role)
    {
        if (role.roleAttr.roleType == (int)RoleType.NPC && role.roleAttr.nowPos.x >= 0 && role.roleAttr.nowPos.y >= 0)
        {
            // The tile grid is touched only for points CheckPointValid accepts. A missing node is
            // created already flagged as a wall, and an existing node has its IsWall set.
            if (MapLogic.Instance.CheckPointValid((int)role.roleAttr.nowPos.x, (int)role.roleAttr.nowPos.y))
            {
                if (MapLogic.Instance.m_TilePoint[role.roleAttr.nowPos.x, role.roleAttr.nowPos.y] == null)
                {
                    MapLogic.Instance.m_TilePoint[role.roleAttr.nowPos.x, role.roleAttr.nowPos.y] = new AStarPathNode((int)role.roleAttr.nowPos.x, (int)role.roleAttr.nowPos.y, true);

                }
                else
                {
                    MapLogic.Instance.m_TilePoint[role.roleAttr.nowPos.x, role.roleAttr.nowPos.y].IsWall = true;
                }
            }
            // This record is kept even when the point failed the grid check. It maps x to the list
            // of y values, with duplicates skipped. For example, NPCs at (4,9) and (4,11) give 4 →
            // [9, 11].
            if (!MapLogic.Instance.m_npcWallList.ContainsKey(role.roleAttr.nowPos.x))
            {
                MapLogic.Instance.m_npcWallList[role.roleAttr.nowPos.x] = new List<long>();
            }
            if (!MapLogic.Instance.m_npcWallList[role.roleAttr.nowPos.x].Contains(role.roleAttr.nowPos.y))
            {
                MapLogic.Instance.m_npcWallList[role.roleAttr.nowPos.x].Add(role.roleAttr.nowPos.y);
            }
        }
    }

    //更新其他玩家角色和NPC的状态
    public int UpdateRoleStates(RoleAttr respRoleAttr)
    {
        // Routes one record by whose it is: the logged-in role gets a broadcast, and any other
        // role is synced against Role.Instance.
        long _RoleId = respRoleAttr.rid;
        int preOpType = 0;
        // The main role's own record triggers only the OnUpdateMainRole broadcast and returns 0,
        // so UpdateRoleDatas never yields a creation frame for it.
        if (Role.curLoginRid == respRoleAttr.rid)
        {
            EventManager.OnUpdateMainRole.BroadcastMessage();
        }
        else
        {
            // Passes no Role, so UpdateOtherRole uses Role.Instance's table with no position
            // reset.
            preOpType = UpdateOtherRole(_RoleId);

        }
        return preOpType;
    }
    /// <summary>
    /// A main role flagged as warping first announces its current map id. The script then refreshes
    /// from its Role data either way.
    /// </summary>
    private void UpdateRole(RoleNormalEvent roleNormal)
    {
        // For roles that are not the main role, only the refresh below runs.
        if(roleNormal.m_Role.isMainRole && roleNormal.m_Role.roleAttr.isWarp==true)
        {
            EventManager.OnUpdateMap.BroadcastMessage(roleNormal.m_Role.roleAttr.map);
        }
        roleNormal.RefreshRole();
    }

    /// <summary>
    /// With sameMap false, roles on another map than the main role are cleared. With sameMap true,
    /// roles on the same map are cleared. With noClean, cleared roles are only hidden and stay
    /// registered. Roles not cleared are reset in place.
    /// </summary>
    public void ClearAllOtherRoles(bool sameMap=false,bool noClean = false)
    {
        List<long> removeRoleIds = new List<long>();
        // The main role is read from the store with id 0, and its map is compared against each
        // role.
        var roleMain = MultiDataMgr<Role>.GetEx(0);
        foreach (var role in m_OtherRoleScriptMaps)
        {
            // Entries flagged isMainRole are skipped completely, neither cleared nor reset.
            if (!role.Value.m_Role.isMainRole)
            {
                // Example: the main role is on map 5 and sameMap is false. Roles on map 7 are
                // cleared, and roles on map 5 go to the reset branch below.
                if ((sameMap && role.Value.m_Role.roleAttr.map == roleMain.roleAttr.map)
                    || (!sameMap && role.Value.m_Role.roleAttr.map != roleMain.roleAttr.map))
                {
                    if (m_OtherRoleGoMaps.ContainsKey(role.Key))
                    {
                        // Pooling happens now, but the map removal is queued because the
                        // dictionary is being enumerated.
                        if (!noClean)
                        {
                            GoManager.Instance.PushGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, m_OtherRoleGoMaps[role.Key]);
                            removeRoleIds.Add(role.Key);
                        }
                        else
                        {
                            // A hidden object keeps its entries in both maps, so a later
                            // UpdateOtherRole still finds it and refreshes it instead of creating
                            // a new one.
                            m_OtherRoleGoMaps[role.Key].SetActive(false);
                        }
                    }
                }
                else
                {
                    // Among kept roles, non-NPCs have their position reinitialised and NPCs have
                    // their image data reset.
                    if (m_OtherRoleScriptMaps[role.Key].m_Role.roleAttr.roleType != (int)RoleType.NPC)
                    {
                        m_OtherRoleScriptMaps[role.Key].InitRolePos();
                    }
                    else
                    {
                        m_OtherRoleScriptMaps[role.Key].ResetRoleImageIdData();
                    }

                }
            }
        }
        // Deferred removal happens after the enumeration has finished.
        if (removeRoleIds.Count > 0)
        {
            foreach (long roleId in removeRoleIds)
            {
                m_OtherRoleScriptMaps[roleId].UnLoad();
                m_OtherRoleGoMaps.Remove(roleId);
                m_OtherRoleScriptMaps.Remove(roleId);
                // Role data is dropped from the main role's table only for ids missing from
                // Role.hadLoginRid. Other ids keep their data even though their object is gone.
                if (!Role.hadLoginRid.ContainsKey(roleId))
                {
                    roleMain.otherRoles.Remove(roleId);
                }
            }
        }
    }
}
