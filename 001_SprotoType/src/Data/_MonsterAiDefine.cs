/*
 * Serializable AI data: MonsterAiDefine holds an AI ID and a dialog ID, while commandParameter and
 * conditionParameter are two-int entry types that it does not reference.
 */
using System;

namespace Data{
    //！ 宠物主人间接使用技能的参数....
    [Serializable]
    public class commandParameter {
        public int para1;     //! 附加技能参数／物品Id
        public int para2;     //!<  附加技能等级／数量
    }
    [Serializable]
    //！ 触发行动的条件参数...
    public class conditionParameter {
        public int para1;     //!< 行动条件参数
        public int para2;     //!<  行动条件参数
    }
    [Serializable]
    /**
	 * 在战斗中，该怪物的行为定义
	 */
    public class MonsterAiDefine{
        public int ID;          //! AI的Id
        public int dialogID;    //！ 宠物说话列表的编号
    }
}
