/*
 * Serializable group record keyed by an int ID: lists of long monster and pet ids, two item ids,
 * and ten rate ints beside ten pet-id lists numbered the same way, every list created empty.
 */
using System;
using System.Collections.Generic;
namespace Data
{
	[Serializable]
	public class GroupDefine
	{
		// 各字段ID
		public int		ID;		// ID(一共500组)
		/// <summary>
		/// Created as an empty list rather than null, so Count can be read on a new record before
		/// any ids are added.
		/// </summary>
		public List<long> monsterIds = new List<long>{};		//对应不能摧毁怪物id（最多四个，不足四个补0)
		public int encountItem;		//遇敌道具ID（0-全敌道具）
		public int unencountItem;		//免遇道具ID（0为无免遇道具）
		public List<long> monsterPetIds = new List<long>{};		//怪物阵型怪物id
		/// <summary>
		/// rate1 to rate10 are plain ints that stay 0 when a record leaves them unset.
		/// </summary>
		public int rate1;		//队长取引时召唤获得宠物机率
		public int rate2;		//随机参战清单总数1为概率1000/1000，2为概率950/1050，以此类推，如果自定义加了一个，就少一个随机，如果全用自定义，总数只要大于1即可
		public int rate3;		
		public int rate4;		
		public int rate5;		
		public int rate6;		
		public int rate7;		
		public int rate8;		
		public int rate9;		
		public int rate10;		
		public List<long> petId1 = new List<long>{};		//一码必出清单
		public List<long> petId2 = new List<long>{};		//参战清单1
		public List<long> petId3 = new List<long>{};		//参战清单2
		public List<long> petId4 = new List<long>{};		//参战清单3
		public List<long> petId5 = new List<long>{};		//参战清单4
		public List<long> petId6 = new List<long>{};		//参战清单5
		public List<long> petId7 = new List<long>{};		//参战清单
		public List<long> petId8 = new List<long>{};		//参战清单2
		public List<long> petId9 = new List<long>{};		//参战清单3
		public List<long> petId10 = new List<long>{};		//参战清单4
	}
}
