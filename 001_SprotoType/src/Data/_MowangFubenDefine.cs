using System;
using System.Collections.Generic;			
			
namespace Data
{
    [Serializable]
    //！0-100 是基本的条件要求 0：llevel 1:trans 2: roleCount 3：itemType 4：floor 5：npcId 6：npcScId 
    public class mowangFubenInfo {
        public int level;		//等级要求（魔王讨伐中，0-等级，1-转生数）
        public int trans;		//转生数要求
        public int roleNum;		//角色数要求
        public int itemType;		//需要交出的道具内容（每种道具交出1个）
        public int floor;		//层数
        public int npcId;		//npcId
        public int npcScId;		//sc脚本id
    }
	[Serializable]
	public class MowangFubenDefine
	{
		// 各字段ID
		public long		ID;		//任务编号(难度等级)
		public string nameCn = "";		//中文（魔王讨伐中，魔王大厅001-010）
		public string nameTn = "";		//繁体（魔王讨伐中，魔王大厅001-010）
		public string InfoCn = "";		//中文（魔王讨伐的信息）
		public string InfoTn = "";		//繁体（魔王讨伐的信息）
		public string ShuoMingCn = "";		//中文（魔王讨伐中，0-难度说明，1-信息）
		public string ShuoMingTn = "";		//繁体（魔王讨伐中，0-难度说明，1-信息）
		/// <summary>
		/// condiction, rewardInfo and actionNpc share one row type; actionNpc uses npcId and
		/// npcScId.
		/// </summary>
		public mowangFubenInfo condiction = new mowangFubenInfo();
        public List<mowangFubenInfo> rewardInfo = new List<mowangFubenInfo> { };
        public mowangFubenInfo actionNpc = new mowangFubenInfo();
	}
    [Serializable]
    public class MowangFubenSetInfo {
        public MowangFubenSetcurrencyEnumA currencyType;		//0-保底是付费道具 1-概率抽取
        public int petId;		//宠物ID
        public string petStar = "";		//宠物星级
        public int itemId;		//道具Id
        public string itemNumStr = "";		//道具数值
        /// <summary>
        /// Currency value and item count are strings, unlike the int rate and cash.
        /// </summary>
        public string currencyValue = "";		//货币数值
        public int listId;		//清单id
        public int Rule;		//清单获得形式 1：保底，2：概率
        /// <summary>
        /// Per mille, so 250 means a 25% chance.
        /// </summary>
        public int rate;		//概率（千分比）
        public int cash;
        public int addRate;
    }
	/// <summary>
	/// 魔王讨伐任务设置
	/// </summary>
	[Serializable]
	public class MowangFubenSetDefine
	{
		// 各字段ID
		public long		ID;		//编号
		public int		imageId;			//形象编号
		public string nameCn = "";		//中文名称
		public string descriptionCn = "";		//中文简介
		public string nameTn = "";		//繁文名称
		public string descriptionTn = "";		//繁文简介
	}
}
