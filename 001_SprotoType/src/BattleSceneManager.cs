using System.Collections.Generic;
using SprotoType;
using UnityEngine;

/// <summary>
/// 开启了战场，切换了战斗场景
/// </summary>
public class BattleSceneManager:SingletonTemplate<BattleSceneManager>
{
    public void InitBattleScene(Battle_BattleInit.request req)
    {
        SingletonTemplate<BattleScene>.Instance.Init(req);
    }

    /// <summary>
    /// 获取当前战场所有角色战斗对象 (key : roleBattlePos value:BattleObject)
    /// </summary>
    /// <returns></returns>
    public Dictionary<long, BattleObject> GetAllBattleObject()
    {
        // Builds new BattleObjects on every call. Action controllers are keyed by reference, so
        // these objects get controllers separate from earlier ones.
        Dictionary<long, BattleObject> dic = new Dictionary<long, BattleObject>();
        var battleRoleGo = SingletonTemplate<BattleScene>.Instance.m_battleRoleGo;
        foreach (var it in battleRoleGo)
        {
            BattleObject battleObj = new BattleObject();
            battleObj.go = it.Value;
            battleObj.roleBattlePos = it.Key;
            // Every role GameObject must have a RoleBattleEvent component.
            battleObj.role = it.Value.GetComponent<RoleBattleEvent>().m_Role;
            dic.Add(it.Key, battleObj);
        }

        return dic;

    }
    
    /// <summary>
    /// 获取当前战场敌方所有BattleObject
    /// </summary>
    /// <returns></returns>
    public List<BattleObject> GetAllRivalBattleObject()
    {
        List<BattleObject> list = new List<BattleObject>();
            
        bool has = false;
        foreach (var it in SingletonTemplate<BattleScene>.Instance.m_roleInfos)
        {
            // Positions above 19 and at or below 19 are the two sides. This finds whether the
            // logged-in player's role sits above 19.
            if (it.Value.roleAttr.rid == Role.curLoginRid && it.Key > 19)
            {
                //判断有数据 再取另外一个.
                has = true;
                break;
            }
        }
            
        var battleRoleGo = SingletonTemplate<BattleScene>.Instance.m_battleRoleGo;
        // Enemies are taken from positions 19 and below when the player is above 19;
        // otherwise they are taken from positions above 19.
        {
            foreach (var it in battleRoleGo)
            {
                if (has ? it.Key <= 19 : it.Key > 19)
                {
                    BattleObject battleObj = new BattleObject();
                    battleObj.go = it.Value;
                    battleObj.roleBattlePos = it.Key;
                    battleObj.role = it.Value.GetComponent<RoleBattleEvent>().m_Role;
                    list.Add(battleObj);
                }
            }
        }

        return list;
    }
    
    /// <summary>
    /// 获取当前战场我方队友所有BattleObject
    /// </summary>
    /// <returns></returns>
    public List<BattleObject> GetAllTeamBattleObject()
    {
        List<BattleObject> list = new List<BattleObject>();
            
        bool has = false;
        foreach (var it in SingletonTemplate<BattleScene>.Instance.m_roleInfos)
        {
            if (it.Value.roleAttr.rid == Role.curLoginRid && it.Key > 19)
            {
                has = true;
                break; 
            }
        }

        var battleRoleGo = SingletonTemplate<BattleScene>.Instance.m_battleRoleGo;
        foreach (var it in SingletonTemplate<BattleScene>.Instance.m_roleInfos)
        {
            // Teammates are the other roles on the player's side (above 19 when the player is,
            // otherwise 19 and below), not the player's own. Each key must exist in m_battleRoleGo.
            if ((has ? it.Key > 19 : it.Key <= 19) && it.Value.roleAttr.rid != Role.curLoginRid)
            {
                BattleObject battleObj = new BattleObject();
                battleObj.go = battleRoleGo[it.Key];
                battleObj.roleBattlePos = it.Key;
                // The role comes from m_roleInfos here, not from the RoleBattleEvent component.
                battleObj.role = it.Value;
                list.Add(battleObj);
            }
        }

        return list;
    }
}
