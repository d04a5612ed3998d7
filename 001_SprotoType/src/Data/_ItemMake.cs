/*
 * Serializable crafting formula: ItemMakeForNewDefine holds a success rate, one itemMakeForNewInfo
 * as addRate, and four lists of that same entry type, so every requirement slot shares one field
 * layout.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class itemMakeForNewInfo {
        public int itemId;
        public int itemNum;
        public int hpNeed;
        public int gjNeed;
        public int fyNeed;
        public int mjNeed;
        public int rate;
        public int currencyValue;
        public int currencyType;
        
    }
	[Serializable]
	public class ItemMakeForNewDefine
	{
		// 各字段ID
		public int		ID;		//公式
        public int      okRate; //成功率 10000
        public itemMakeForNewInfo addRate = new itemMakeForNewInfo();
        public List<itemMakeForNewInfo> aList = new List<itemMakeForNewInfo> { };
        public List<itemMakeForNewInfo> bList = new List<itemMakeForNewInfo> { };
        public List<itemMakeForNewInfo> cList = new List<itemMakeForNewInfo> { };
        /// <summary>
        /// Starts empty, and its comment treats index 0 as the main item, so code must check Count
        /// before reading element 0.
        /// </summary>
        public List<itemMakeForNewInfo> extraNeed = new List<itemMakeForNewInfo>{ };        //额外增加的消耗 第0个做主物品
	}
}
