/*
 * Serializable level-up data: MonsterLevelUpDefine keys an UpTimes value and a list of
 * MonsterLevelUpInfo entries by an int ID, and each entry holds a rate, skill id, level, times and
 * a levelStr string.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    //！ 宠物等级提高
    public class MonsterLevelUpInfo {
        public int rate;		    //提高概率
        public int skillId;		    //技能id
        public int skillLevel;		//技能等级
        public int skillTimes;		//生效次数
        public string levelStr = "";   //尝试技能等级；
    }
	/*
      * 宠物升级后学习的技能的概率.
      */
    [Serializable]
    public class MonsterLevelUpDefine{
		// 各字段ID
		public int		ID;		    //宠物ID
        public int UpTimes;		    //第几次升级有效
        public List<MonsterLevelUpInfo> UpInfo = new List<MonsterLevelUpInfo> { };
	}
}
