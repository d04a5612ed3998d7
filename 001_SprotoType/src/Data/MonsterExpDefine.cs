/*
 * Serializable record pairing an int ID with an int exp value, both defaulting to 0.
 */
using System;

namespace Data
{
    /*
	 * 怪物endon的奖励
	 */

    //！ 怪物经验的定义类
    [Serializable]
    public class MonsterExpDefine
    {
        public int ID;          //！ 宠物编号................
        public int exp;		//!<  经验值？？？
	}
}
