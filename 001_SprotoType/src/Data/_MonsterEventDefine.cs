/*
 * Serializable monster event record: MonsterEventDefine groups trigger ints and one eventParameter
 * with three lists, of conditionType1, conditionParameter1 and summonEventParameter entries, and
 * each list starts empty.
 */
using System;
using System.Collections.Generic;			

namespace Data{
    [Serializable]
    //！ 宠物主人间接使用技能的参数....
    public class eventParameter {
        public int monsterID;     //! 附加技能参数／物品Id
        public int skillID;     //!<  附加技能等级／数量
        public int para1;
        public string model = ""; //放技能特效的挂点
        public string effect = "";        //技能特效id，第0个为放，1为受
    }
    [Serializable]
    //! 触发行动的条件参数...
    public class conditionParameter1 {
        public int para1;     //!< 行动条件参数
        public int para2;     //!<  行动条件参数
    }
    //召唤型参数
    [Serializable]
    public class summonEventParameter {
        public int monsterId;        //召唤boss的的name
        public int para1;     //!< 行动条件参数
        public int odds;            //概率
    }
    [Serializable]
    /// <summary>
    /// 与主人关系定义
    /// </summary>
    public class MonsterEventDefine
    {
        public int ID;          //： 行动的ID
        public int group;      //! 宠物阵型图的编号
        public int eventType;          //！ 事件类型
        public int occasions;     //！ 触发时机................
        public int occasionsParameter;     //! 触发时机的附加参数．．．．．．．．
        public eventParameter eventParameter = new eventParameter();
        /// <summary>
        /// condition and conditionParameter are separate lists, and nothing here keeps their counts
        /// equal, so code pairing them by index must check both lengths.
        /// </summary>
        public List<conditionType1> condition = new List<conditionType1>();
        public List<conditionParameter1> conditionParameter = new List<conditionParameter1>();
        public int odds; //施放概率
        public int dialogID;    //! 跑眼前展示的话语
        /// <summary>
        /// The field and its type share the name summonEventParameter, as eventParameter does
        /// above; C# resolves the name by context, reading it as the field in expressions and as
        /// the class in type positions.
        /// </summary>
        public List<summonEventParameter> summonEventParameter = new List<summonEventParameter>();
    }
}
