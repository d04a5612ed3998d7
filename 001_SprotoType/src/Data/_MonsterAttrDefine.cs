using System;

namespace Data{
    //！ 怪物的属性数据结构
    [Serializable]
        public class monsterattrtype {
            /// <summary>
            /// Each row pairs a vip level with its added rate.
            /// </summary>
            public int vip; //vip等级
            public int rate; //增加比率
        }
        [Serializable]
        public class MonsterAttrDefine
        {
            /// <summary>
            /// ID is combined with a monster ID, per its note; stats here are single values.
            /// </summary>
            public int ID;          //编号ID与怪物ID相结合
            public int trajectoryEffect; //轨迹特效编号
            public int hpMax;		//!<  HP最大值
            public int physicalAttack;		//! 物理攻击
            public int physicalDefense;     //！ 物理防御............
            public int agile;		//!<  强攻
        }
}
