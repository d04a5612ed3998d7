/*
 * Static helpers for a weekend experience bonus tied to buff id 998. IsWeekend checks the local
 * clock for Saturday or Sunday, and the rest build on it. The multiplier is 1 on weekdays and the
 * config's weekExp on weekends, with experience scaled by it. Display requires a weekend, a buff
 * definition for 998 and a multiplier above 1. UIBuffScreen uses ShouldShowWeekendExpBuff and
 * CreateWeekendExpBuffInfo to add a cell, and UIBuffItemScreen uses the description to decide
 * whether a click opens the info screen.
 */
using System;
using UnityEngine;

/// <summary>
/// 周末经验加成Buff工具类
/// 负责判断当前是否是周末，并提供相关加成计算
/// </summary>
public class WeekendExpBuffHelper
{
    // ========== 配置常量 ==========

    /// <summary>
    /// 周末经验加成Buff配置ID
    /// </summary>
    public const long WEEKEND_EXP_BUFF_ID = 998;

    // ========== 判断逻辑 ==========

    /// <summary>
    /// 判断当前是否是周末
    /// </summary>
    /// <returns>true: 周六/周日, false: 周一至周五</returns>
    public static bool IsWeekend()
    {
        // DateTime.Now is the device's local time, so the weekend follows the device clock and
        // time zone.
        DayOfWeek dayOfWeek = DateTime.Now.DayOfWeek;
        return dayOfWeek == DayOfWeek.Saturday || dayOfWeek == DayOfWeek.Sunday;
    }

    // ========== 经验加成计算 ==========

    /// <summary>
    /// 获取周末经验加成倍数
    /// 如果不是周末，返回1.0（无加成）
    /// 如果是周末，从配置表读取加成倍数
    /// </summary>
    /// <returns>经验加成倍数（1.0表示无加成，2.0表示双倍）</returns>
    public static float GetWeekendExpMultiplier()
    {
        if (!IsWeekend())
        {
            return 1.0f;  // 非周末无加成
        }

        // 从配置表获取周末经验加成倍数
        if (Common.m_Configs != null)
        {
            // Returned as configured; a value of 1 or less is rejected later by
            // ShouldShowWeekendExpBuff.
            return Common.m_Configs.GetConfig().weekExp;
        }

        // 如果配置表不可用，返回默认双倍
        return 2.0f;
    }

    /// <summary>
    /// 计算带周末加成的经验值
    /// 根据传入的基础经验值，返回考虑周末加成后的实际经验值
    /// </summary>
    /// <param name="baseExp">基础经验值</param>
    /// <returns>加成后的经验值 = 基础经验 × 周末经验加成倍数</returns>
    public static long CalculateExpWithWeekendBonus(long baseExp)
    {
        float bonusMultiplier = GetWeekendExpMultiplier();
        // The cast truncates toward zero, e.g. 333 × 1.5 = 499.5 becomes 499.
        return (long)(baseExp * bonusMultiplier);
    }

    // ========== Buff配置相关 ==========

    /// <summary>
    /// 获取周末经验加成Buff配置
    /// 从配置表中读取ID=998的Buff定义
    /// </summary>
    /// <returns>RoleBuffDefine实例，如果不存在则返回null</returns>
    public static Data.RoleBuffDefine GetWeekendExpBuffConfig()
    {
        // Reads Common.m_Configs directly, so configs must already be loaded when this is called.
        return Common.m_Configs.GetRoleBuffByID(WEEKEND_EXP_BUFF_ID);
    }

    /// <summary>
    /// 获取周末经验加成Buff描述文本
    /// 用于UI显示和弹窗展示
    /// </summary>
    /// <returns>格式化的描述文本，如果不是周末则返回空字符串</returns>
    public static string GetWeekendExpBuffDescription()
    {
        if (!IsWeekend())
        {
            return "";
        }

        float multiplier = GetWeekendExpMultiplier();
        // The text from language entry 80118 is formatted with the multiplier as its only
        // argument.
        return string.Format(LanguageUtil.GetLanguageMsgByID(80118), multiplier);
    }

    /// <summary>
    /// 获取周几描述文本
    /// </summary>
    /// <returns>如"周日"或"周六"，如果不是周末则返回空字符串</returns>
    public static string GetWeekdayName()
    {
        if (!IsWeekend())
        {
            return "";
        }
        switch (DateTime.Now.DayOfWeek)
        {
            case DayOfWeek.Sunday:
                return "周日";
            case DayOfWeek.Saturday:
                return "周六";
            default:
                return "测试";
        }
    }

    // ========== Buff信息构建 ==========

    /// <summary>
    /// 创建周末经验加成的新Buff信息对象
    /// 用于在UI中动态显示周末Buff
    /// </summary>
    /// <returns>构建好的newRolebuffs实例，包含buffId = 998</returns>
    public static SprotoType.newRolebuffs CreateWeekendExpBuffInfo()
    {
        // Only buffId is set; UIBuffItemScreen reads nothing else from this record.
        return new SprotoType.newRolebuffs
        {
            buffId = WEEKEND_EXP_BUFF_ID
        };
    }

    // ========== 业务判断 ==========

    /// <summary>
    /// 判断是否应该显示周末经验加成Buff
    /// 需要同时满足：是周末 && 存在有效的Buff配置 && 加成倍数大于1
    /// </summary>
    /// <returns>true: 应该显示, false: 不应该显示</returns>
    public static bool ShouldShowWeekendExpBuff()
    {
        if (!IsWeekend())
        {
            return false;
        }

        // 检查是否配置了周末Buff
        Data.RoleBuffDefine buffConfig = GetWeekendExpBuffConfig();
        if (buffConfig == null)
        {
            Debug.LogWarning($"周末经验加成Buff配置不存在，BuffID: {WEEKEND_EXP_BUFF_ID}");
            return false;
        }
        float multiplier = GetWeekendExpMultiplier();
        // Rejects a weekExp of 1.0 or less; e.g. a config of 1 means no bonus, so no icon is shown
        // and a warning is logged.
        if (multiplier <= 1.0f)
        {
            Debug.LogWarning($"周末经验倍数配置异常，当前倍数: {multiplier}");
            return false;
        }
        return true;
    }

    // ========== 调试工具 ==========

    /// <summary>
    /// 输出周末经验加成调试信息到控制台
    /// 包括：当前时间、周几、是否周末、加成倍数等
    /// </summary>
    public static void LogWeekendExpInfo()
    {
        Debug.Log("===== 周末经验加成信息 =====");
        Debug.Log($"当前时间: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
        Debug.Log($"当前星期: {DateTime.Now.DayOfWeek}");
        Debug.Log($"是否是周末: {IsWeekend()}");
        Debug.Log($"周几描述: {GetWeekdayName()}");
        Debug.Log($"经验倍数: {GetWeekendExpMultiplier()}");
        Debug.Log($"描述文本: {GetWeekendExpBuffDescription()}");
        Debug.Log($"是否应该显示Buff: {ShouldShowWeekendExpBuff()}");

        // 示例计算
        long exampleExp = 1000;
        // With a 2.0 multiplier this logs 2000; on weekdays it stays 1000.
        long bonusExp = CalculateExpWithWeekendBonus(exampleExp);
        Debug.Log($"示例: 基础经验{exampleExp} -> 加成后经验{bonusExp}");

        Debug.Log("===========================");
    }
}
