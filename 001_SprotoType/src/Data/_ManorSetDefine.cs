/*
 * Serializable manor settings: ManorSetDefine uses one manorsetInfo for warpPoint and a list of
 * the same type for giftInfo, so warp and gift entries share the item, limit and map/x/y fields.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class manorsetInfo {
	    public long		itemId;		//道具
        public long itemNum;		//道具数量
        public long limitTimes;		//每天领取次数
        public int map;		        //传送地图
        public int x;				//x坐标
        public int y;				//y坐标
	}
	[Serializable]
	public class ManorSetDefine
	{
		// 各字段ID
		public int		ID;	        //编号
        public long manorName;     //庄园名字
        public long manorName2;     //庄园名字
        public manorsetInfo warpPoint = new manorsetInfo();
        public List<manorsetInfo> giftInfo = new List<manorsetInfo> {};		//礼物信息
        public string giftImg = "";
	    
	}
}
