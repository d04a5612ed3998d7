using System;
using System.Collections.Generic;
namespace Data
{
	/// <summary>
	/// One wide row shape reused for okprice and each needItem entry; fields a row does not use
	/// keep defaults.
	/// </summary>
	[Serializable]
	public class ItemBookInfo {
		public ItemBookInfoEnumA		currencyType;//货币
        public int       currencyValue;

		public long		itemId;	//道具ID
        public int		floor;	//楼层
		public int		sRan;	//探索概率
		public int		x;				//x坐标
		public int		y;				//y坐标
		public int		map;//地图ID
		public int		petStar;	//宠物星
		public int		itemNum;		//道具数
		public long		petId;		//宠物ID
		public int		petNum;	//宠物数
		public int		petLevel;		//宠物等级
		public int		banTrans;		//禁止转生
		public int		petTrans;		//宠物转数
		public int		petImage;		//宠物表像
		public int		rankNum;			//宠物头衔
		public int		petPoint;		//宠物POINT
		public long		lanId;		//多语言表
		/// <summary>
		/// Time is split into separate int fields rather than one date value.
		/// </summary>
		public int hour;
		public int min;
		public int year;
		public int month;
		public int week;
		public int day;
		public int allTime;
		public int waitFightTime;
		public int ranTime;//随机时间
	}
	/// <summary>
	/// 地图宠物探索表
	/// </summary>
	[Serializable]
	public class ItemBookDefine
	{
		// 各字段ID
		public long		ID;		//宠物ID
        public long name;
        public long isMain;
        public int type;
        public long itemId;    //道具ID
        /// <summary>
        /// okprice is a single row that starts non-null, while needItem is a list.
        /// </summary>
        public ItemBookInfo okprice = new ItemBookInfo() ;
        public List<ItemBookInfo> needItem = new List<ItemBookInfo> {};		//payType5类型道具buff时间		
        public List<long> itemList = new List<long> {}; 
	}
}
