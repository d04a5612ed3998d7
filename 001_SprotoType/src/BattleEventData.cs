/*
 * Payload types for passive battle events. InjuredEventData carries the attacker that the injured
 * object may strike back at.
 */
using UnityEngine;
    
    //事件数据
    public class BattleEventData
    {
        
    }

    /// <summary>
    /// 被动受伤事件数据
    /// </summary>
    public class InjuredEventData : BattleEventData
    {
        /// <summary>
        /// 反击的对象
        /// </summary>
        public BattleObject counterattack;

        public InjuredEventData(BattleObject battleObject)
        {
            counterattack = battleObject;
        }
    }
