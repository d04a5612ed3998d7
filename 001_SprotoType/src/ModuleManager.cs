/*
 * Decides whether a game module is available, using per-module conditions read from config. Init
 * builds one EnableConditions for each ModuleType value that has a FunctionsDefine entry.
 * IsModuleEnable checks the disable flag first. When both times are set it checks the time window,
 * and otherwise it checks a level requirement.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A startTime or endTime left at default(DateTime) means that bound was not configured.
/// </summary>
public class EnableConditions
{
    public int lv;
    public DateTime startTime;
    public DateTime endTime;
    public bool disable;

    public EnableConditions()
    {

    }
}

public class ModuleManager : SingletonTemplate<ModuleManager>
{
    Dictionary<ModuleType, EnableConditions> conditions = new Dictionary<ModuleType, EnableConditions>();

    public EnableConditions Create(int _lv, string startTime, string endTime, bool disable)
    {
        EnableConditions conditions = new EnableConditions();
        conditions.lv = _lv;
        conditions.disable = disable;
        if (!String.IsNullOrEmpty(startTime))
        {
            // DateTime.Parse throws FormatException on text it cannot read, so a bad config time
            // makes Create fail.
            conditions.startTime = DateTime.Parse(startTime);
        }
        if (!String.IsNullOrEmpty(endTime))
        {
            conditions.endTime = DateTime.Parse(endTime);
        }
        return conditions;
    }
    public EnableConditions Create(Data.FunctionsDefine functionsDefine)
    {
        EnableConditions conditions = new EnableConditions();
        conditions.lv = functionsDefine.level;
        conditions.disable = functionsDefine.disable;
        if (!String.IsNullOrEmpty(functionsDefine.startTime))
        {
            conditions.startTime = DateTime.Parse(functionsDefine.startTime);
        }
        if (!String.IsNullOrEmpty(functionsDefine.endTime))
        {
            conditions.endTime = DateTime.Parse(functionsDefine.endTime);
        }
        return conditions;
    }
    public override void Init()
    {
        base.Init();

        // Init must run only once per instance, because Dictionary.Add throws on a duplicate key;
        // types with no config entry are skipped and so count as enabled.
        foreach (int type in EnumTools.GetEnumValues<ModuleType>())
        {
            Data.FunctionsDefine functions =Common.m_Configs.GetFunctionsByID(type);
            if (functions != null)
            {
                conditions.Add((ModuleType)type, Create(functions));
            }
        }
    }
    /// <summary>
    /// 是否功能已经开启
    /// </summary>
    /// <param name="moduleType"></param>
    /// <returns></returns>
    public bool IsModuleEnable(ModuleType moduleType)
    {
        Role role = Singleton<Role>.Instance;
        if (conditions.ContainsKey(moduleType))
        {
            if (conditions[moduleType].disable)
            {
                return false;
            }
            // The window applies only when both bounds are set, and it replaces the level check;
            // its ends are exclusive, so the exact start or end instant counts as closed, and with
            // only one bound set the level check runs instead.
            if (conditions[moduleType].startTime != default(DateTime) && conditions[moduleType].endTime != default(DateTime))
            {
                if (TimeUtil.Instance.ServerDateTime > conditions[moduleType].startTime && TimeUtil.Instance.ServerDateTime < conditions[moduleType].endTime)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // The level gate is skipped when trans is above 0, e.g. lv 20 with level 15 blocks
                // at trans 0 but passes at trans 1.
                if (role.roleAttr.trans <= 0 && role.roleAttr.level < conditions[moduleType].lv)
                {
                    return false;
                }
            }
        }
        else
        {
            return true;
        }
        return true;
    }
}
