using System;
using System.Collections.Generic;

namespace Data
{
	[Serializable]
	public class itemSkill {
		public int		skillId;	//技能ID
		public int		skillLevel;	//技能等级
        public int      itemId; //道具ID
        public int      itemNum;    //道具数量
	}
    //装备条件信息 教学装备（gjpoint-mjpoint）：攻击能力值1的装备；绒毛装备（gj-mj）：攻击能力值1000-1999的装备
    [Serializable]
    public class equipLimitInfo {
        /// <summary>
        /// The *point fields and the plain gj/hp/mj/fy fields are two separate requirement sets,
        /// per the note above.
        /// </summary>
        public int gjpoint;
        public int hppoint;
        public int mjpoint;
        public int fypoint;
        public int gj;               
        public int hp;
        public int mj;
        public int fy;
        public int type;                    //神战装备
    }
    [Serializable]
    public class itemljcard {
        /// <summary>
        /// ran and itemString travel together; itemString stays raw text in this type.
        /// </summary>
        public int ran;
        public string itemString = "";
    }
    [Serializable]
    public class petEquipLimitInfo {
        /// <summary>
        /// Per the petEquipLimit note, -1 in a field means that limit does not exist.
        /// </summary>
        public int maxCount;            //! 最大数量限制
        public long petId;              //! 宠物Id
        public long petImage;           //! 宠物Image
        public int petStar;             //! 宠物星级
    }
    [Serializable]
    public class specilFixAddInfo {
        public long num;
        public string name = "";
    }
	/// <summary>
	/// 道具定义
	/// </summary>
	[Serializable]
	public class ItemDefine
	{
		public long		ID;		//道具Id
		public int		imageId;			//原象图
		public int		price;					//价格
		public int		inslay;		//镶嵌孔数
		public bool		noLimitTrade;		//是否禁止非绑定玩家交易
		public int		bind;		//是否绑定
		public bool		banPubDepot;					//禁止放入公共仓库(true-禁止，false-可以放入)
		public int		overlay;	//重叠数量
		public bool		useDelete;		//使用(点击)消耗
		public int		skillBattleId;		//战斗奇能Id
		/// <summary>
		/// Both times are in minutes, so 1440 means one day.
		/// </summary>
		public long		ltime;		//剩余时间(分钟)
		public long		btime;		//附加有效时间(分钟)
		public int		storeExp;		//物品打造经验值
		public string nameCn = "";		//中文名称
		public string nameTn = "";		//繁体名称
		public string descriptionCn = "";		//中文简介
		public string descriptionTn = "";		//繁体简介
		public int		quality;			//品质
		public int		type;			//type
		public int		trajectoryEffect;			//轨迹特效
		public int		level;		//等級
        public int strLimit;        //力量
        public int dexLimit;        //体力
        public int transLimit;      //宠物转数
        public int jobLimit;        //职业限制
        public int suitCode;        //套装Code
		/// <summary>
		/// Stats come as Min/Max pairs bounding a range; blockFix, physicalHitFix and
		/// enemyRateUpFix are single values.
		/// </summary>
		public int		attackCountMin;			//攻击段数
		public int		attackCountMax;			//攻击段数
		public int		physicalAttackMin;			//物攻
		public int		physicalAttackMax;			//物攻
		public int		physicalDefenseMin;	//物防
		public int		physicalDefenseMax;	//物防
		public int		agileMin;			//强攻
		public int		agileMax;			//强攻
		public int		hpMin;				//HP
		public int		hpMax;				//HP
		public int		mpMin;				//MP
		public int		mpMax;				//MP
		public int		spMin;				//SP
		public int		spMax;				//SP
		public int		luckMin;				//幸运
		public int		luckMax;				//幸运
		public int		charmMin;				//魅力
		public int		charmMax;				//魅力
		public int		physicalDodgeMin;				//物理闪躲
		public int		physicalDodgeMax;				//物理闪躲
		public int		blockFix;				//格档
		public int		physicalHitFix;				//物理命中
		public int		physicalCritMin;				//物理暴击
		public int		physicalCritMax;				//物理暴击
		public int		poisonResistMin;				//毒抗(10%)
		public int		poisonResistMax;				//毒抗(10%)
		public int		paralysisResistMin;				//麻痹抗(10%)
		public int		paralysisResistMax;				//麻痹抗(10%)
		public int		sleepResistMin;				//睡眠抗(10%)
		public int		sleepResistMax;				//睡眠抗(10%)
		public int		stoneResistMin;				//石化抗(10%)
		public int		stoneResistMax;				//石化抗(10%)
		public int		drunkResistMin;				//酒醉抗(10%)
		public int		drunkResistMax;				//酒醉抗(10%)
		public int		chaosResistMin;				//混乱抗(10%)
		public int		chaosResistMax;				//混乱抗(10%)
		public int		dizzinessResistMin;				//眩晕抗(10%)
		public int		dizzinessResistMax;				//眩晕抗(10%)
		public int		barrierResistMin;				//咒封抗(10%)
		public int		barrierResistMax;				//咒封抗(10%)
		public int		enemyRateUpFix;				//遇敌提升
		public List<petEquipLimitInfo> petEquipLimit = new List<petEquipLimitInfo>{};		//! 限制宠物装备棒球的情形。-1 表示不存在该限制..............
		 
                                                                                    //条件使用
		public equipLimitInfo equipLimit = new equipLimitInfo();		//装备属性要求              
        public List<itemSkill> ranSkill = new List<itemSkill>{};                //（0技能ID,1技能Level,2技能出现的几率）
		public int		isDropDelete;					//此物品是否会在角色掉落时消失(0-立即掉落，转换为红钱；1-20000分之一概率消失；2-依据最后使用时间消失；3-依概率并依据最后使用时间)
		public List<specilFixAddInfo> specilFixAddList = new List<specilFixAddInfo>{};             //其他属性增加，主要特殊属性增加
		/// <summary>
		/// arg holds the string parameters for the scripts list; both start empty.
		/// </summary>
		public List<string> arg = new List<string>{};			//物品脚本参数
		public List<int> scripts = new List<int>{};		//物品脚本
		public int		isMail;			//此物品是否可以放入邮件栏探险(0-不可放入，1-可放入物品)
		public string equipMsg = "";			//装备限制文字
		public List<itemSkill> skill = new List<itemSkill>{};		//技能
        public List<int> maxInslay = new List<int>{};

        //装备附加属性信息
        public int      earth;                          //! 土属性
        public int      water;                          //！ 水属性
        public int      fire;                           //！火属性
        public int      wind;                           //！ 风属性


        //重生减少属性
        public string physicalDefenseLoss = "";
        public string agileLoss = ""; 
        public string hpMaxLoss = "";

		public bool		isNotDiscarded;				//是否不可丢弃
		public List<int> equipBuffList = new List<int>{};   //装备附加buff
		/// <summary>
		/// Starts empty, so an item with no level limits has zero entries.
		/// </summary>
		public List<int> levelLimit = new List<int>{};			//转质职 的等级限制
		public bool			canUseMuch;				//是否可以连续使用(鉴定卷轴)
	
	}
}
