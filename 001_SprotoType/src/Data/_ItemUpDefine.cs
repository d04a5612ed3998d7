/*
 * Serializable equipment rework settings: ItemUpDefine keys a script id and four itemUpInfo lists
 * by a long ID. Every list uses the same entry type, so each entry carries all the cost, rate and
 * PVP/PVE fields whether or not a given list uses them.
 */
using System;
using System.Collections.Generic;

namespace Data{
    [Serializable]
    public class itemUpInfo {
        public long itemId; //改造道具id
        public long needItemNum; //需要道具次数
        public long needItemId; //需要道具id
        public int rate; //成功率
        public int point; //魔力点
        public int stone; //石坯
        public int gold; //金
        public int denar; //红钻
        public int lockdenar;    //绑定钻石
        public int active; //活力
        public bool delReItemFlg; //删材料标识
        public int upLevel; //提高装备等级
        /// <summary>
        /// delLevel is a string, unlike the int upLevel, and defaults to empty rather than null.
        /// </summary>
        public string delLevel = ""; //减少装备
        public int hpPVP;
        public int gjPVP;
        public int fyPVP;
        public int mjPVP;
        public int hpPVE;
        public int gjPVE;
        public int fyPVE;
        public int mjPVE;
    }
    //！ 装备改造配置
	[Serializable]
	public class ItemUpDefine
	{
		// 各字段ID
		public long		ID;		//id
        public long scId; //改造脚本id
        public List<itemUpInfo> upNeedInfo = new List<itemUpInfo> {};
        public List<itemUpInfo> washInfo = new List<itemUpInfo> {};
        public List<itemUpInfo> delInfo = new List<itemUpInfo> {};
        public List<itemUpInfo> downLevelInfo = new List<itemUpInfo> { };
	}
}
