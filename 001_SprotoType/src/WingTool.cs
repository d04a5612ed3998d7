/*
 * Test tool for tuning wing placement. It spawns twelve sample roles and one controlled role from
 * pooled prefabs, keyed by rid in m_testWingRole. It can then change wing, mount, image or action
 * on all of them at once. Updatex lets W, S, A and D nudge a per-direction wing offset by 0.1. The
 * offset dictionary used follows the controlled role's current action, standing or walking.
 * CreateWingRole must run before Updatex, because Updatex reads rid 30000000 directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 测试翅膀工具
/// </summary>
public class WingTool : SingletonTemplate<WingTool>
{
    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
        // Returns all spawned roles to the pool when the tool shuts down.
        clearAll();
    }

    public void reset()
    {
        // Clearing first returns the old roles to the pool before twelve plus one new ones are
        // created.
        clearAll();
        CreateWingRole();
    }
    public void clearAll()
    {
        foreach (var motion in m_testWingRole)
        {
            // Each role is unloaded before its object goes back to GoManager under the same key
            // CreateWingRole pops from.
            motion.Value.GetComponent<RoleNormalEvent>().UnLoad();
            Singleton<GoManager>.Instance.PushGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, motion.Value.gameObject);
        }
        m_testWingRole.Clear();
        // The offset tables are left empty here. CreateWingRole refills directions 0–9 through
        // clearPos before they are read again.
        m_wingExraPos.Clear();
        m_wingExraWalkPos.Clear();
    }

    /// <summary>
    /// Keys are 20000000 to 20000011 for the sample roles and 30000000 for the controlled one.
    /// </summary>
    public Dictionary<Int64, RoleNormalEvent> m_testWingRole = new Dictionary<long, RoleNormalEvent>();
    /// <summary>
    /// Wing offset per direction for standing roles. The walking offsets are kept separately below,
    /// so each action can be tuned on its own.
    /// </summary>
    public Dictionary<Int64, Vector2> m_wingExraPos = new Dictionary<Int64, Vector2>();
    public Dictionary<Int64, Vector2> m_wingExraWalkPos = new Dictionary<Int64, Vector2>();
    /// <summary>
    /// Handles at most one key per call, since W, S and A return. The direction comes from the
    /// controlled role. For example, with direction 2 and standing, W changes m_wingExraPos[2] from
    /// (0,0) to (0,0.1). Directions outside 0–9 have no entry after clearPos, and reading one
    /// throws.
    /// </summary>
    public void Updatex()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            var dir = m_testWingRole[30000000].m_Role.roleAttr.dir;
            if (m_testWingRole[30000000].m_Role.roleAttr.action == (int)ActionEnum.STAND)
            {
                m_wingExraPos[dir] = new Vector2(m_wingExraPos[dir].x, m_wingExraPos[dir].y + 0.1f);
            }
            else
            {
                m_wingExraWalkPos[dir] = new Vector2(m_wingExraWalkPos[dir].x, m_wingExraWalkPos[dir].y + 0.1f);
                Debug.Log("walk w:" + dir + m_wingExraWalkPos[dir].ToString());
            }

            // After an offset changes, every role re-applies its wing position, not only the
            // controlled one.
            UpdateRole();
            return;
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            var dir = m_testWingRole[30000000].m_Role.roleAttr.dir;
            if (m_testWingRole[30000000].m_Role.roleAttr.action == (int)ActionEnum.STAND)
            {
                m_wingExraPos[dir] = new Vector2(m_wingExraPos[dir].x, m_wingExraPos[dir].y - 0.1f);
            }
            else
            {
                m_wingExraWalkPos[dir] = new Vector2(m_wingExraWalkPos[dir].x, m_wingExraWalkPos[dir].y - 0.1f);
                Debug.Log("walk S:" + dir + m_wingExraWalkPos[dir].ToString());
            }
            UpdateRole();
            return;
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            var dir = m_testWingRole[30000000].m_Role.roleAttr.dir;
            if (m_testWingRole[30000000].m_Role.roleAttr.action == (int)ActionEnum.STAND)
            {
                m_wingExraPos[dir] = new Vector2(m_wingExraPos[dir].x - 0.1f, m_wingExraPos[dir].y);
            }
            else
            {
                m_wingExraWalkPos[dir] = new Vector2(m_wingExraWalkPos[dir].x - 0.1f, m_wingExraWalkPos[dir].y);
                Debug.Log("walk a:" + dir + m_wingExraWalkPos[dir].ToString());
            }
            UpdateRole();
            return;
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            var dir = m_testWingRole[30000000].m_Role.roleAttr.dir;
            if (m_testWingRole[30000000].m_Role.roleAttr.action == (int)ActionEnum.STAND)
            {
                m_wingExraPos[dir] = new Vector2(m_wingExraPos[dir].x + 0.1f, m_wingExraPos[dir].y);
            }
            else
            {
                m_wingExraWalkPos[dir] = new Vector2(m_wingExraWalkPos[dir].x + 0.1f, m_wingExraWalkPos[dir].y);
                Debug.Log("walk D:" + dir + m_wingExraWalkPos[dir].ToString());
            }
            UpdateRole();
        }
    }

    /// <summary>
    /// Sets both offset tables to zero for directions 0 to 9, adding any keys that are missing.
    /// </summary>
    private void clearPos()
    {
        for (int i = 0; i < 10; i++)
        {
            m_wingExraPos[i] = Vector2.zero;
        }
        for (int i = 0; i < 10; i++)
        {
            m_wingExraWalkPos[i] = Vector2.zero;
        }
    }

    /// <summary>
    /// Each role reapplies its wing position. Walking roles are switched to STAND and back to WALK,
    /// with ChangeAction after each, so the walk action is applied again.
    /// </summary>
    private void UpdateRole()
    {
        foreach(var motion in m_testWingRole)
        {
            motion.Value.resetWingPos();
            if (motion.Value.m_Role.roleAttr.action == (int)ActionEnum.WALK)
            {
                motion.Value.m_Role.roleAttr.action = (int)ActionEnum.STAND;
                motion.Value.ChangeAction();
                motion.Value.m_Role.roleAttr.action = (int)ActionEnum.WALK;
                motion.Value.ChangeAction();
            }
        }
    }

    public void ChangeWing(Int64 wingId)
    {
        // A wing change resets all offsets to zero. Roles without m_Role are skipped.
        clearPos();
        foreach (var motion in m_testWingRole)
        {
            if (motion.Value.m_Role != null)
            {
                motion.Value.m_Role.roleAttr.useWingId = wingId;
                motion.Value.ChangeWing();
                motion.Value.resetWingPos();
            }
        }
    }

    private int m_rideIndex = 0;
    public void ChangeRidePet(Int64 img)
    {
        clearPos();
        // An img of 0 cycles through the ride config. The index wraps to 0 when it reaches Count,
        // so with three entries successive calls use entries 0, 1, 2, 0. An empty list has no l[0]
        // and throws.
        if (img == 0)
        {
            var l = Common.m_Configs.Ride;
            if (m_rideIndex >= l.Count)
            {
                m_rideIndex = 0;
            }
            img = l[m_rideIndex].ID;
            m_rideIndex++;
        }
        Int64 i = 0;
        foreach (var motion in m_testWingRole)
        {
            // Role images cycle over rows 0–11. With thirteen roles, the thirteenth gets row 0
            // again.
            if (i > 11)
            {
                i = 0;
            }
            motion.Value.m_Role.roleAttr.ridePetImage = img;
            motion.Value.m_Role.roleAttr.imageId = RoleDefine.m_RoleMetamoList[i, 1];
            motion.Value.ChangeImage();
            motion.Value.resetWingPos();
            i++;
        }
    }

    private int m_roleIndex = 0;
    public void ChangeRole(Int64 img)
    {
        clearPos();
        if (img == 0)
        {
            // An img of 0 cycles rows 0–11. After twelve calls the index is 12, so the next call
            // resets it and uses row 0.
            if (m_roleIndex > 11)
            {
                m_roleIndex = 0;
            }
            img = RoleDefine.m_RoleMetamoList[m_roleIndex, 1];
            m_roleIndex++;
        }

        Debug.Log("ChangeRole:" + img);
        foreach (var motion in m_testWingRole)
        {
            motion.Value.m_Role.roleAttr.imageId = img;
            // The ride pet image is set to 0 for every role when the image changes.
            motion.Value.m_Role.roleAttr.ridePetImage = 0;
            motion.Value.ChangeImage();
            motion.Value.resetWingPos();
        }
    }

    /// <summary>
    /// Toggles each role between STAND and WALK. Any action other than STAND becomes STAND.
    /// </summary>
    public void ChangeAction()
    {
        foreach (var motion in m_testWingRole)
        {
            Int64 action = motion.Value.m_Role.roleAttr.action;
            if (action == (int)ActionEnum.STAND)
            {
                action = (int)ActionEnum.WALK;
            }
            else
            {
                action = (int)ActionEnum.STAND;
            }
            motion.Value.m_Role.roleAttr.action = action;
            motion.Value.ChangeAction();
            motion.Value.resetWingPos();
        }
    }

    public void CreateWingRole()
    {
        // Offsets are zeroed first, so Updatex finds entries for directions 0–9.
        clearPos();
        //先生成一些玩家
        for (int i = 0; i < 12; i++)
        {
            Role role = new Role();
            role.roleAttr = new SprotoType.RoleAttr();
            role.roleAttr.imageId = RoleDefine.m_RoleMetamoList[i, 1];
            role.roleAttr.useWingId = 1;
            role.roleAttr.rid = 20000000 + i;
            role.roleAttr.map = 2000;
            role.roleAttr.action = (int)ActionEnum.STAND;
            role.roleAttr.nowPos = new SprotoType.RoleAttr.RolePos();
            role.roleAttr.nowPos.x = 45;
            // Sample roles stand in a column at x 45, three apart in y. For example, i = 11 gives
            // y = 58 + 33 = 91.
            role.roleAttr.nowPos.y = 58 + i * 3;
            role.roleAttr.roleType = (int)RoleType.ROLE;
            var go = Singleton<GoManager>.Instance.PopGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, Singleton<GoManager>.Instance.PopRoleCallback, "Role");
            RoleNormalEvent motion = go.GetComponent<RoleNormalEvent>();
            motion.Init(role);
            // The indexer assignment replaces any entry with the same rid instead of throwing.
            m_testWingRole[role.roleAttr.rid] = motion;
        }
        {
            //生成一个自己的角色
            Role role = new Role();
            role.roleAttr = new SprotoType.RoleAttr();
            role.roleAttr.imageId = RoleDefine.m_RoleMetamoList[0, 1];
            role.roleAttr.useWingId = 1;
            // Updatex reads direction and action from this rid.
            role.roleAttr.rid = 30000000;
            role.roleAttr.map = 2000;
            role.roleAttr.action = (int)ActionEnum.STAND;
            role.roleAttr.nowPos = new SprotoType.RoleAttr.RolePos();
            role.roleAttr.nowPos.x = 58;
            role.roleAttr.nowPos.y = 74;
            role.roleAttr.roleType = (int)RoleType.ROLE;
            var go = Singleton<GoManager>.Instance.PopGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, Singleton<GoManager>.Instance.PopRoleCallback, "Role");
            RoleNormalEvent motion = go.GetComponent<RoleNormalEvent>();
            motion.Init(role);
            m_testWingRole[role.roleAttr.rid] = motion;
        }
    }
}
