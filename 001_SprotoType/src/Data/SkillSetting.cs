/*
 * Serializable battle skill config. SkillBattleDefine describes one battle skill by ID with names,
 * display flags, banned maps, time and study limits, a cost range, heal extras, an mp rule and use
 * limit rows. SkillRelevancyDefine links skills by group, priority and type, and holds an
 * incBattleExtraRule list of float-parameter rules and a decBattleExtraRule list of ints. The
 * smaller types are the rows these two hold, and every nested object and list on both defines
 * starts non-null.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    
    /// <summary>
    /// A min and max pair held as two separate ints.
    /// </summary>
    [Serializable]
    public class costNum 
    {
        public int min;
        public int max;
    }
    
    /// <summary>
    /// A statusID with a rate, an isRnd flag and a target string that starts empty.
    /// </summary>
    [Serializable]
    public class status 
    {
        public int statusID;
        public bool isRnd;
        public int rate;
        public string target = "";
    }
    
    /// <summary>
    /// Damage and heal amounts, including realDmg and dmgLimit, plus a type string;
    /// SkillBattleDefine holds one as healEx.
    /// </summary>
    [Serializable]
    public class extraValue 
    {
        public int realDmg;
        public int dmg;
        public int dmgLimit;
        public int mpHeal;
        public int heal;
        public string type = "";
    }
    
    /// <summary>
    /// A rule id with four int parameters and two strings; SkillBattleDefine keeps a list of these
    /// as useLimitTimes.
    /// </summary>
    [Serializable]
    public class extraRuleValue 
    {
        public int rule;
        public int para1;
        public int para2;
        public int para4;
        public int para3;
        public string rndStr = "";
        public string paraString1 = "";
    }
    
    /// <summary>
    /// maxNumber starts at 1 while monsterType starts at 0.
    /// </summary>
    [Serializable]
    public class summonType 
    {
        public int monsterType;
        public int maxNumber = 1;
    }

    /// <summary>
    /// Add and reduce counterparts for number, pro, skill and max number; SkillBattleDefine holds
    /// one as mpRule.
    /// </summary>
    [Serializable]
    public class exRule
    {
        public int addNumber;
        public int addPro;
        public int addSkill;
        public int addMaxNumber;
        public int reduceNumber;
        public int reducePro;
        public int reduceSkill;
        public int reduceMaxNumber;
    }

    /// <summary>
    /// A type, num and day triple; SkillBattleDefine holds two separate instances, limitTime and
    /// limitStudy.
    /// </summary>
    [Serializable]
    public class limitInfo
    {
        public int type;
        public int num;
        public int day;
    }

    /// <summary>
    /// Two string parameters, both empty by default.
    /// </summary>
    [Serializable]
    public class turnBeforeInfo
    {
        public string para1 = "";
        public string para2 = "";
    }

    [Serializable]
    public class SkillBattleDefine
    {
            //ID
            public long ID;
            public string nameCn = "";
            //desInfo
            public string desInfoCn = "";
            //name
            public string nameTn = "";
            //desInfo
            public string desInfoTn = "";
            //alsoShow
            public bool alsoShow;
            //showname
            public bool showName;
            /// <summary>
            /// banMap holds long map ids and starts empty.
            /// </summary>
            public List<long> banMap = new List<long>();
            public limitInfo limitTime = new limitInfo();
            public costNum costNum = new costNum();
            public extraValue healEx = new extraValue();
            public exRule mpRule = new exRule();
            public int banType;
            public int autoActive;
            public int targetEx;
            public int targetExNum;
            public int costRule;
            public limitInfo limitStudy = new limitInfo();
            public List<extraRuleValue> useLimitTimes = new List<extraRuleValue>();
            public int healRule;
            public bool inherited;
    }
    
    /// <summary>
    /// Unlike extraRuleValue, its four parameters are floats, so fractional values can be stored.
    /// </summary>
    [Serializable]
    public class incExtraRule 
    {
        public int rule;
        public float para1;
        public float para2;
        public float para3;
        public float para4;
    }
    
    [Serializable]
    public class SkillRelevancyDefine 
    {
            //ID
            public long ID;  
            //group
            public int group;
            //priority
            public int priority;
            //skillType
            public int skillType;
            //decSkillAttr
            public int decSkillAttr;
            /// <summary>
            /// incBattleExtraRule carries full rule rows, while decBattleExtraRule holds bare int
            /// values.
            /// </summary>
            public List<incExtraRule> incBattleExtraRule = new List<incExtraRule>();
            public List<int> decBattleExtraRule = new List<int>();
    }
}
