using System;
using System.Collections.Generic;

namespace Data
{
	/// <summary>
	/// Shared row shape for cost, doubleCost and aruaList; columns a row does not use keep their
	/// defaults.
	/// </summary>
	[Serializable]
	public class huiluCost {
		public huiluCostcurrencyEnum  currencyType;		//货币类型
		public int  currencyValue;	//货币数值
		public long itemId;			//道具id或者表象id
		public int itemNum;		//道具数量
		public int star;		//星级
		public int times;			//库存
		public int petId;			//宠物ID
		public int trans;			//宠物转数
		public int level;			//等级
		public int score;			//评分
		public int petDna;		    //绑定域
		public int aruaId;		    //光芒
		/// <summary>
		/// Empty string, not null, when no claim time is given.
		/// </summary>
		public string reheatTime = "";  //光芒领取时间
		public int rate;			//比例
        public int intEx;           // 序号，可以通过序号查找按钮对应属性
	}

	/// <summary>
	/// 回炉熔合
	/// </summary>
	[Serializable]
	public class HuiluDefine
	{
		// 各字段ID
		public long		ID;		//id
		public List<huiluCost> cost = new List<huiluCost>();		//表象|道具Id	道具数量	星级	库存	Id	转数	等级	评分	绑定			精炼比例
		public List<huiluCost> doubleCost = new List<huiluCost>();		//翻倍成本
		public List<huiluCost> aruaList = new List<huiluCost>();		//光芒替换
	}
}
