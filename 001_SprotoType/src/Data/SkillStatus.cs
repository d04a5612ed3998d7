/*
 * Serializable config for a skill status keyed by ID: names, descriptions, icon and image strings,
 * a buffType, one buffEffect, and a list of statusEffect rows, each with a type, seven int
 * parameters, an effectCount and a setStandby flag.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    
    /// <summary>
    /// attrNum with a rideFlg flag, an attrNumRule and an attrType string that starts empty.
    /// </summary>
    [Serializable]
    public class attrfix 
    {
        public int attrNum;
        public bool rideFlg;
        public int attrNumRule;
        public string attrType = "";
    }
    
    [Serializable]
    public class statusEffect 
    {
        public statusEffectType statusType;
        public int para1;
        public int para2;
        public int para3;
        public int para4;
        public int para5;
        public int para6;
        public int para7;
        public int effectCount;
        public bool setStandby;
    }
    
    /// <summary>
    /// A rule id with three int parameters.
    /// </summary>
    [Serializable]
    public class statusExtraRule 
    {
        public int rule;
        public int para1;
        public int para2;
        public int para3;
    }
    
    [Serializable]
    public class buffEffect 
    {
        public int effectId;
        public int particlId;
        /// <summary>
        /// type starts as effectType.effectType1 on a new buffEffect, set explicitly rather than
        /// left to the enum default.
        /// </summary>
        public effectType type = effectType.effectType1;
    }
    
    [Serializable]
    public class SkillStatusDefine 
    {
            //ID
            public int ID;      
            //现实含义
            public string nameCn = "";
            //现实含义
            public string nameTn = "";
            //描述
            public string descCn = "";
            //描述
            public string descTn = "";
            //图标
            public string icon = "";
            //图片
            public string imageId = "";
            //buff类型
            public int buffType;
            /// <summary>
            /// effect is created with the define and the statusEffect list starts empty.
            /// </summary>
            public buffEffect effect = new buffEffect();
            public List<statusEffect> statusEffect = new List<statusEffect>();
    }
}
