/*
 * Static helpers that read the player's manor ID list from Role.Instance and turn it into an
 * experience multiplier, a description string and a synthetic buff entry for the buff screens.
 * Every query starts from IsGuildOwnManor or GetManorIdList, and both treat a missing role,
 * attribute block or list as owning no manor. The multiplier is the config's manorExp value, 1.0
 * when no manor is owned, and 2.0 when configs are not loaded. UIBuffInfoScreen calls
 * ShouldShowManorExpBuff and CreateManorExpBuffInfo to append the entry, and UIBuffInfoItemScreen
 * uses MANOR_EXP_BUFF_ID and the description to render it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 庄园经验加成Buff辅助类
/// </summary>
public class ManorExpBuffHelper
{
    /// <summary>
    /// 庄园经验加成Buff的固定ID
    /// </summary>
    public const long MANOR_EXP_BUFF_ID = 999;

    /// <summary>
    /// 玩家所在帮会是否占领了庄园
    /// </summary>
    public static bool IsGuildOwnManor()
    {
        Role role = Role.Instance;
        // A missing role or attribute block counts as owning no manor, so callers get false
        // instead of a null dereference.
        if (role == null || role.roleAttr == null)
        {
            return false;
        }

        // A null list and an empty list both mean no manor; one or more IDs means true.
        return role.roleAttr.manorIdList!=null && role.roleAttr.manorIdList.Count > 0;
    }

    /// <summary>
    /// 获取玩家所在帮会占领的庄园 ID 列表
    /// </summary>
    public static List<long> GetManorIdList()
    {
        Role role = Role.Instance;
        if (role == null || role.roleAttr == null)
        {
            return new List<long>();
        }

        if (role.roleAttr.manorIdList == null)
        {
            return new List<long>();
        }

        // Returns a copy, so callers may change the list without altering the role's own
        // manorIdList; every missing-data path returns a fresh empty list.
        return new List<long>(role.roleAttr.manorIdList);
    }

    /// <summary>
    /// 获取玩家所在帮会占领的庄园数量
    /// </summary>
    public static int GetManorCount()
    {
        return GetManorIdList().Count;
    }

    /// <summary>
    /// 获取玩家所在帮会占领的庄园 ID（如果占领多个庄园，返回第一个）
    /// </summary>
    public static long GetManorId()
    {
        List<long> manors = GetManorIdList();
        // With several manors only the first ID is used, and 0 means none is owned, e.g. [12, 40]
        // gives 12 and [] gives 0.
        return manors.Count > 0 ? manors[0] : 0;
    }

    /// <summary>
    /// 获取庄园经验加成倍数
    /// </summary>
    public static float GetManorExpMultiplier()
    {
        // No manor means no bonus: a multiplier of 1.0 leaves experience unchanged.
        if (!IsGuildOwnManor())
        {
            return 1.0f;
        }

        // 从配置表中读取
        if (Common.m_Configs != null)
        {
            // The configured manorExp is returned as is, so a value of 1.5 means 150%.
            return Common.m_Configs.GetConfig().manorExp;
        }

        // 如果无法读取配置，返回默认值2.0（200%）
        return 2.0f;
    }

    /// <summary>
    /// 计算庄园经验加成后的经验值
    /// </summary>
    public static long CalculateExpWithManorBonus(long baseExp)
    {
        float multiplier = GetManorExpMultiplier();
        // The cast truncates the product toward zero, e.g. baseExp 101 with multiplier 1.5 gives
        // 151.5 and returns 151; without a manor the result equals baseExp.
        return (long)(baseExp * multiplier);
    }

    /// <summary>
    /// 获取庄园经验加成Buff的配置
    /// </summary>
    public static Data.RoleBuffDefine GetManorExpBuffConfig()
    {
        return Common.m_Configs.GetRoleBuffByID(MANOR_EXP_BUFF_ID);
    }

    /// <summary>
    /// 获取庄园经验加成Buff的描述
    /// </summary>
    public static string GetManorExpBuffDescription()
    {
        if (!IsGuildOwnManor())
        {
            // An empty string tells UIBuffInfoItemScreen to fall back to the configured buff
            // description.
            return "";
        }

        float multiplier = GetManorExpMultiplier();
        // The localized text is a format string that receives the multiplier as argument {0}.
        return string.Format(LanguageUtil.GetLanguageMsgByID(80116), multiplier);
    }

    /// <summary>
    /// 获取庄园名称（如果可用）
    /// </summary>
    public static string GetManorName()
    {
        if (!IsGuildOwnManor())
        {
            return "";
        }

        long manorId = GetManorId();
        Data.FamilyManorDefine manorConfig = Common.m_Configs.GetFamilyManorByID(manorId);
        // A text is only returned when the first manor ID has a config row; otherwise the result
        // is empty.
        if (manorConfig != null)
        {
            return "庄园";
        }

        return "";
    }

    /// <summary>
    /// 创建虚拟的 Buff 信息对象（用于 UI 显示）
    /// 将庄园经验 Buff 伪装成 newRolebuffs 格式，以便在 UIBuffInfoScreen 中显示
    /// </summary>
    public static SprotoType.newRolebuffs CreateManorExpBuffInfo()
    {
        SprotoType.newRolebuffs buffInfo = new SprotoType.newRolebuffs();
        // Only buffId is set; UIBuffInfoItemScreen recognizes this ID and sets the description and
        // time text itself instead of reading the other fields.
        buffInfo.buffId = MANOR_EXP_BUFF_ID;
        return buffInfo;
    }

    /// <summary>
    /// 验证庄园经验 Buff 是否应该显示
    /// </summary>
    public static bool ShouldShowManorExpBuff()
    {
        if (!IsGuildOwnManor())
        {
            return false;
        }

        // Owning a manor is not enough: a buff config row for MANOR_EXP_BUFF_ID must also exist,
        // because the item screen reads the buff's name from it.
        Data.RoleBuffDefine buffConfig = GetManorExpBuffConfig();
        if (buffConfig == null)
        {
            Debug.LogWarning(string.Format("庄园经验加成Buff配置不存在，BuffID: {0}", MANOR_EXP_BUFF_ID));
            return false;
        }

        return true;
    }

    /// <summary>
    /// 打印调试信息
    /// </summary>
    public static void LogManorExpInfo()
    {
        Debug.Log("===== 庄园经验加成信息 =====");
        Debug.Log(string.Format("是否占领庄园: {0}", IsGuildOwnManor()));
        
        Role role = Role.Instance;
        // Each stored ID is logged with its index, before the derived values below.
        if (role != null && role.roleAttr != null && role.roleAttr.manorIdList != null)
        {
            Debug.Log(string.Format("占领的庄园数量: {0}", role.roleAttr.manorIdList.Count));
            for (int i = 0; i < role.roleAttr.manorIdList.Count; i++)
            {
                Debug.Log(string.Format("庄园ID[{0}]: {1}", i, role.roleAttr.manorIdList[i]));
            }
        }

        Debug.Log(string.Format("当前显示的庄园ID: {0}", GetManorId()));
        Debug.Log(string.Format("经验倍数: {0}", GetManorExpMultiplier()));
        Debug.Log("庄园名称: " + GetManorName());
        Debug.Log("描述文本: " + GetManorExpBuffDescription());
        Debug.Log(string.Format("是否应该显示Buff: {0}", ShouldShowManorExpBuff()));
        Debug.Log("===========================");
    }
}
