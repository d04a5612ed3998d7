/*
 * Serializable grade record: MonsterBattleGradeDefine holds a level limit, four gradeRound objects
 * of roundMax and reward, and one jobRound job/round pair, all created at construction.
 */
using System;

namespace Data{
    [Serializable]
    public class gradeRound {
        public int roundMax;			//最大回合数
        public int reward;			//奖励
    }
    [Serializable]
        //！ 宠物按职业调整的回合数...
    public class jobRound {
        public int job;
        public int round;      //！ 0 表示不作调整
    }
    /**
	 * 宠物艇赛难度定义
	 */
    [Serializable]
        public class MonsterBattleGradeDefine {
        public int ID;          //! 宠物编号................
        public int levLimit;        //等级范围
        public gradeRound gradeRound1 = new gradeRound();
        public gradeRound gradeRound2 = new gradeRound();
        public gradeRound gradeRound3 = new gradeRound();
        public gradeRound gradeRound4 = new gradeRound();
        /// <summary>
        /// A single jobRound rather than a list, so one record holds only one job adjustment.
        /// </summary>
        public jobRound jobRoundAdd = new jobRound();
    }
}
