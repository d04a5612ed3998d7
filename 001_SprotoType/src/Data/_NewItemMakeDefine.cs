/*
 * Serializable crafting formula: NewItemMakeDefine holds three long id lists (aList, bList, cList)
 * and a getRate int list. It also holds NewItemMakerequireInfo entries: three single ones named
 * after those lists, one luckStone, and a needInfo list.
 */
using System;
using System.Collections.Generic;

namespace Data{
    [Serializable]
    public class NewItemMakerequireInfo {
        public NewItemMaketranscurrencyEnum currencyType;		//货币类型 currencyValue 货币数量
        public long itemId;        //道具ID           
        public int currencyValue;    //货币数量
        public int itemNum;        //道具数量
        public int gong;       //攻需求
        public int fang;       //防需求
        public int xue;        //血需求
        public int min;            //石等级需求
        public int kongshu;        //最大镶嵌次数增加
        public long petId;         //宠物ID
        public int petNum;         //宠物头衔
        public int petLevel;       //宠物等级
        public int petTrans;       //宠物转数
        /// <summary>
        /// addRate is a long, like itemId and petId, while the other counts in this entry are int.
        /// </summary>
        public long addRate;    //提高几率
    }
	[Serializable]
	public class NewItemMakeDefine
	{
		// 各字段ID
		public int		ID;		//公式
		public string smCn = "";		//制造师对话内容
		public string smTn = "";		//制造师对话内容
		public List<long> aList = new List<long> { };		//组一原料ID
		public List<long> bList = new List<long> { };		//组二原料ID
        public List<long> cList = new List<long> { };		//组三原料ID
        /// <summary>
        /// getRate is a separate list, and nothing here ties its length to aList, bList or cList,
        /// so code indexing across them must check each Count.
        /// </summary>
        public List<int> getRate = new List<int> { };		//获得道具概率
        public NewItemMakerequireInfo luckStone = new NewItemMakerequireInfo();
        public List<NewItemMakerequireInfo> needInfo = new List<NewItemMakerequireInfo> {};
        public NewItemMakerequireInfo aListInfo = new NewItemMakerequireInfo();
        public NewItemMakerequireInfo bListInfo = new NewItemMakerequireInfo();
        public NewItemMakerequireInfo cListInfo = new NewItemMakerequireInfo();
        public int      needInslayNum;      //服饰精炼需要在精数点
	}
}
