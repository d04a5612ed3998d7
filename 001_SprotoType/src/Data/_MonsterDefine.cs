using System;
using System.Collections.Generic;			
//怪物数据类

namespace Data{
	/**
	 * 怪物的属性数据.
	 */

    [Serializable]
    public class autoGuardMonster {
        public int monsterId;
        public int autoGuardRate;
    }
    [Serializable]
    public class growArg {
        /// <summary>
        /// Growth per level is a float, while the other growth factors are ints.
        /// </summary>
        public float levelUpArg;        //升取成长  
        public int initArg;     //起始值      
        public int vitArg;      //条件系数    
        public int atkArg;      //攻击系数    
        public int matkArg;     //灵攻系数    
        public int defArg;      //防御系数    
        public int dexArg;      //装备系数
    }
    [Serializable]
    public class skill {
        public int skillId;         //技能号
        public int skillLevel;      //技能等级
    }
    [Serializable]
    public class property {
        public int earth;       //土
        public int water;       //水
        public int fire;        //火
        public int wind;        //风
    }
    [Serializable]
    public class enemyDrop {
        public int item; //物品Id
        public int count; //数量
        public int rate; //概率 
        public int stone; //石坯
        public int denar; //红钻
        public int gold; //金
        /// <summary>
        /// An int cannot hold null, so an unset task reads 0.
        /// </summary>
        public int needTaskId; //完成任务Id 可为null
    }
    [Serializable]
    public class capture {
        public int item;          //物品Id
        public int count;         //数量
        /// <summary>
        /// Starts at 1000, not 0, so an unset capture rate is never zero.
        /// </summary>
        public int rate = 1000;   //概率
    }
    [Serializable]
    public class realArg {
        /// <summary>
        /// Int flag rather than bool; the stat formulas below are kept as strings.
        /// </summary>
        public int isRemote; //是否用远程计算
        public string HP = "";
        public string GJ = ""; //　GJ40 攻击类型为１则，为实际攻击，则为２则为魔攻
        public string FY = "";
        public string MJ = "";
    }
	/// <summary>
	/// 怪物数据结构定义
	/// </summary>
	[Serializable]
	public class MonsterDefine
	{
        public long		ID;
        public int		imageId;	//形象编号
        public int      ridePetImage; //当前宠物可骑乘图ID
        public bool showZf; //是否显示战斗力
        public bool		noLimitTrade;			//是否禁止交易
        public bool		banPubDepot;			//禁止放入公共仓库(true-禁止，false-可以放入)
        /// <summary>
        /// Codes are 0 bound, 1 bound purple, 2 white buff, per the note.
        /// </summary>
        public int bind; //是否绑定 0绑定，1绑紫，2白buff
        public int petType;		//!<  宠物类型 角色宠物/非角色宠物（0/1）
        public int petRankType;         //! 表示该宠物是头衔还是蛋（0-头衔，1-蛋）
        public int quality; //珊瑚等级/珊瑚属性(1--5星珊瑚)
        public int lightEffectId; //光源特效
        public int aruaId; //光芒ID
        public string nameCn = "";        //!< 宠物中文名称
        public string nameTn = "";        //!< 宠物中文名称
        /// <summary>
        /// Nested objects start non-null, so an unset growth or property reads all zeros.
        /// </summary>
        public growArg growArg = new growArg();   //!< 宠物成长
        public property property = new property();              //！ 不同属性倍率
        public List<skill> skills = new List<skill>();       //！ 宠物技能
	}
}
