/*
 * Serializable config for a skill keyed by ID and level: type and class ints, flags for passive,
 * group magic, group physical and once per round, quality and description type ints, three
 * skillEffect slots and a groupPhysicalImage list of long ids. The effect slots and the list are
 * created with the define, so none starts null.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// Pairs a target int with a status int.
    /// </summary>
    [Serializable]
    public class skillHalo 
    {
        public int target;
        public int status;
    }
    
    /// <summary>
    /// Each effect slot names an effectId and a skillEffectType; SkillDefine uses this shape for
    /// beforeEffect, afterEffect and afterEffectDown.
    /// </summary>
    [Serializable]
    public class skillEffect 
    {
        public int effectId;
        public skillEffectType type;
    }
    
    [Serializable]
    public class SkillDefine 
    {
            //ID
            public long ID;  
            //等级
            public int level;  
            //skillType
            public int skillType;
            //skillTypeEx
            public int skillTypeEx;
            //技能类型
            public int skillClass;  
            //name
            public string name = "";
            //是否是被动技能0:主动1:被动
            public bool isPassive;
            //技能释放场景
            public int skillBattle;
            //skillMainMap
            public int skillMainMap;     
            //合体技能时间
            public int skillCombo;
            //技能动画效果
            public string skillIcon = "";
            //技能目标
            public int target;
            //群体性魔法伤害
            public bool groupMagic;
            //群体性物理伤害
            public bool groupPhysical;
            //wether not remote physical
            public long remotePhysical;
            //现实远程武器
            public int remoteWeapon;
            //只回合生效一次
            public bool onceFlag;
            public int quality;
            public int skillTypeDes;
            //使用前效果id
            public skillEffect beforeEffect = new skillEffect();
            //使用后效果id
            public skillEffect afterEffectDown = new skillEffect();
            //技能效果id
            public skillEffect afterEffect = new skillEffect();
            //使用图片ids
            public List<long> groupPhysicalImage = new List<long>();
    }
}
