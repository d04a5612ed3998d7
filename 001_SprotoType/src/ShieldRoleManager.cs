/*
 * Hides other roles' objects by category. The category bits are kept in CurrentShieldMask, and
 * IsShield tests one role against them. It returns true on the first matching category, checked in
 * the order friend, team, NPC, family, other. ShieldRole and the per-category Shield methods work
 * differently: they sweep the objects GoManager returns for ROLE_NORMAL_PREFAB and pass each match
 * to Shield. Shield either returns the object to the pool and drops its rid from MainLogic's role
 * maps, or only deactivates it. The category tests read shared state from MainLogic, Friend and
 * GuildMemberInfo, so those must be filled before the checks give meaningful answers.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShieldRoleManager : SingletonTemplate<ShieldRoleManager>
{
    /// <summary>
    /// Records each Role passed to Shield, one entry per Role; nothing in this class removes
    /// entries.
    /// </summary>
    private List<Role> shieldRoleList = new List<Role>();

    /// <summary>
    /// Only logs; it makes no change to shield state.
    /// </summary>
    public void OtherRoleInfoResponse(MessageRouteArg arg)
    {
        Debug.Log("OtherRoleInfoResponse");
    }

    /// <summary>
    /// Bit set of ShieldRoleMask values built up by AddShieldMask and read by IsShield through
    /// ContainsMask.
    /// </summary>
    public int CurrentShieldMask { get; private set; }

    public void AddShieldMask(ShieldRoleMask mask)
    {
        CurrentShieldMask |= (int)mask;
    }
    
    public void DelShieldMask(ShieldRoleMask mask)
    {
        // XOR flips the bits of mask in the current value, so a bit that is currently set is
        // cleared.
        CurrentShieldMask ^= (int)mask;
    }
    
    public bool ContainsMask(ShieldRoleMask mask)
    {
        // True if any bit of mask is set here; with a combined mask, one shared bit is enough.
        return (CurrentShieldMask & (int)mask) != 0;
    }

    public bool IsShield(RoleNormalEvent go)
    {
        // The player's own role is never shielded, whatever bits are set.
        if (go.m_Role.isMainRole)
        {
            return false;
        }

        if (ContainsMask(ShieldRoleMask.Friend) && IsFriend(go.m_Role.roleAttr.rid))
        {
            return true;
        }

        if (ContainsMask(ShieldRoleMask.TeamRole) && IsTeam(go))
        {
            return true;
        }

        if (ContainsMask(ShieldRoleMask.Npc) && IsNpc(go))
        {
            return true;
        }

        if (ContainsMask(ShieldRoleMask.Family) && IsFamily(go.m_Role.roleAttr.rid))
        {
            return true;
        }

        // Reached only when no earlier category returned; IsOther itself excludes the four named
        // categories.
        if (ContainsMask(ShieldRoleMask.Other) && IsOther(go))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs the sweep for each category bit set in shieldMask and returns the total number of
    /// Shield calls. Only bits 2, 4, 8, 16 and 32 are tested, mapping to team, NPC, family, friend
    /// and other. Example: shieldMask 6 runs the team and NPC sweeps, and a role matching both is
    /// shielded and counted twice. A mask of 0 returns 0 without sweeping.
    /// </summary>
    public int ShieldRole(int shieldMask,bool isClear)
    {
        if (shieldMask == 0)
        {
            return 0;
        }
        
        int shieldCount = 0;
        if ((shieldMask & 2) != 0)
        {
            shieldCount += ShieldTeamRole(isClear);
        }

        if ((shieldMask & 4) != 0)
        {
            shieldCount += ShieldNpc(isClear);
        }

        if ((shieldMask & 8) != 0)
        {
            shieldCount += ShieldFamilyRole(isClear);
        }

        if ((shieldMask & 16) != 0)
        {
            shieldCount += ShieldFriendRole(isClear);
        }

        if ((shieldMask & 32) != 0)
        {
            shieldCount += ShieldOtherRole(isClear);
        }

        return shieldCount;
    }
    
    public int ShieldNpc(bool isClear)
    {
        var gos = GoManager.Instance.GetUseGameObjectsFromPool(AssetBundleEnum.ROLE_NORMAL_PREFAB);
        var shieldCount = 0;
        foreach (var go in gos)
        {
            if (go == null)
            {
                continue;
            }
            
            var normal = go.GetComponent<RoleNormalEvent>();
            // Unlike the team and other sweeps, there is no main-role check here; IsNpc alone
            // decides.
            if (IsNpc(normal))
            {
                Shield(normal,isClear);
                shieldCount++;
            }
        }

        return shieldCount;
    }
    public int ShieldTeamRole(bool isClear)
    {
        var gos = GoManager.Instance.GetUseGameObjectsFromPool(AssetBundleEnum.ROLE_NORMAL_PREFAB);
        var shieldCount = 0;
        foreach (var go in gos)
        {
            if (go == null)
            {
                continue;
            }
            
            var normal = go.GetComponent<RoleNormalEvent>();
            // The main role is excluded here because IsTeam would match it against its own
            // teamIndex.
            if (!normal.m_Role.isMainRole && IsTeam(normal))
            {
                Shield(normal,isClear);
                shieldCount++;
            }
        }

        return shieldCount;
    }

    public int ShieldFriendRole(bool isClear)
    {
        var gos = GoManager.Instance.GetUseGameObjectsFromPool(AssetBundleEnum.ROLE_NORMAL_PREFAB);
        var shieldCount = 0;
        foreach (var go in gos)
        {
            if (go == null)
            {
                continue;
            }
            
            var normal = go.GetComponent<RoleNormalEvent>();
            if (IsFriend(normal.m_Role.roleAttr.rid))
            {
                Shield(normal,isClear);
                shieldCount++;
            }
        }

        return shieldCount;
    }
    public int ShieldFamilyRole(bool isClear)
    {
        var gos = GoManager.Instance.GetUseGameObjectsFromPool(AssetBundleEnum.ROLE_NORMAL_PREFAB);
        var shieldCount = 0;
        foreach (var go in gos)
        {
            if (go == null)
            {
                continue;
            }
            
            var normal = go.GetComponent<RoleNormalEvent>();
            if (IsFamily(normal.m_Role.roleAttr.rid))
            {
                Shield(normal,isClear);
                shieldCount++;
            }
        }

        return shieldCount;
    }
    public int ShieldOtherRole(bool isClear)
    {
        var gos = GoManager.Instance.GetUseGameObjectsFromPool(AssetBundleEnum.ROLE_NORMAL_PREFAB);
        var shieldCount = 0;
        foreach (var go in gos)
        {
            if (go == null)
            {
                continue;
            }
            
            var normal = go.GetComponent<RoleNormalEvent>();
            // Main role excluded here since IsOther does not test isMainRole.
            if (!normal.m_Role.isMainRole && IsOther(normal))
            {
                Shield(normal,isClear);
                shieldCount++;
            }
        }

        return shieldCount;
    }

    /// <summary>
    /// With isClear true, the object goes back to the pool and its rid leaves both MainLogic role
    /// maps. With false, it stays in those maps and is only deactivated.
    /// </summary>
    public void Shield(RoleNormalEvent go,bool isClear)
    {
        if (isClear)
        {
            GoManager.Instance.PushGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, go.gameObject, null);
            MainLogic.Instance.m_OtherRoleGoMaps.Remove(go.m_Role.roleAttr.rid);
            MainLogic.Instance.m_OtherRoleScriptMaps.Remove(go.m_Role.roleAttr.rid);
        }
        else
        {
            go.gameObject.SetActive(false);
        }

        // The Contains check keeps one entry per Role even when several sweeps shield the same
        // role.
        if (!shieldRoleList.Contains(go.m_Role))
        {
            shieldRoleList.Add(go.m_Role);
        }
    }

    /// <summary>
    /// A role counts as other only when it is none of NPC, team member, friend or family.
    /// </summary>
    public static bool IsOther(RoleNormalEvent other)
    {
        return !ShieldRoleManager.IsNpc(other) && !ShieldRoleManager.IsTeam(other) &&
               !IsFriend(other.m_Role.roleAttr.rid) && !IsFamily(other.m_Role.roleAttr.rid);
    }

    public static bool IsNpc(RoleNormalEvent other)
    {
        return other.m_Role.roleAttr.roleType == (long)RoleType.NPC;
    }
    
    public static bool IsTeam(RoleNormalEvent other)
    {
        // teamIndex 0 on the main role means no team, so nobody matches. Otherwise equal indexes
        // match: main 3 and other 3 gives true.
        if (MainLogic.Instance.m_MainRoleScript.m_Role.roleAttr.teamIndex == 0)
        {
            return false;
        }
        return (MainLogic.Instance.m_MainRoleScript.m_Role.roleAttr.teamIndex ==
                other.m_Role.roleAttr.teamIndex);
    }
      
    public static bool IsFriend(long rid)
    { 
        return Friend.Instance.m_FirendList.ContainsKey(rid);
    }
    
    public static bool IsFamily(long rid)
    { 
        return GuildMemberInfo.Instance.m_GuildMemberInfos.ContainsKey(rid);
    }
}
