/*
 * Serializable pair of ints, vip and rate, both defaulting to 0.
 */
using System;

namespace Data{
    //！ 怪物的属性数据结构
    [Serializable]
        public class monsterattrtype {
            public int vip; //vip等级
            public int rate; //增加比率
        }
}
