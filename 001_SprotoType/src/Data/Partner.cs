/*
 * Serializable config for a partner: PartnerDefine gathers type, name, attribute group, AI, image
 * and head values, growth arguments, a starting property, a skill list and an autoGuard list.
 */
using System;
using System.Collections.Generic;

namespace Data
{

    /// <summary>
    /// Pairs a partnerID with an autoGuardRate; the autoGuard list on PartnerDefine starts empty.
    /// </summary>
    [Serializable]
    public class autoGuardPartner
    {
        public int partnerID;
        public int autoGuardRate;
    }
    
    [Serializable]
    public class PartnerDefine 
    {
            //ID
            public long ID;    
            //partnerType 
            public int partnerType;
            //partnerName
            public long name;
            //属性组 用于具体伤害计算 
            public int attrGroup;
            //是否是人物属性的系数
            public bool isPlayerAttr;
            //AI
            public int ai;
            //形象
            public int imageId;
            //头像
            public int headId;
            public growArg growArg = new growArg();
            //初始属性
            public property property = new property();
            //技能
            public List<skill> skills = new List<skill>();
            public List<autoGuardPartner> autoGuard = new List<autoGuardPartner>();
    }
}
