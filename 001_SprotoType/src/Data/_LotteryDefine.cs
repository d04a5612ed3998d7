/*
 * Serializable lottery settings: LotteryDefine holds names, text and two lotteryInfo lists, and
 * LotterySetDefine holds a list of times/addRate pairs. rechargeLotteryInfo and
 * LotteryRechargeEveryDayInfo are entry types, and LotteryRechargeEveryDayDefine carries only an
 * ID.
 */
using System;
using System.Collections.Generic;

namespace Data
{
	[Serializable]
    public class rechargeLotteryInfo {
        public int cash;
        public int addRate;
    }

    /// <summary>
    /// 抽奖机
    /// </summary>
    [Serializable]
	public class LotteryDefine
	{
		// 各字段ID
		public long		ID;		                //编号
        public int imageId;                     //! 形象编号
		public string nameCn = "";					//中文名称
		public string nameTn = "";					//繁文名称
		public string descriptionCn = "";				//中文简介
		public string descriptionTn = "";				//繁文简介
		/// <summary>
		/// diId is a string, unlike the numeric imageId, and defaults to empty.
		/// </summary>
		public string diId="";	                //底图编号
        public List<lotteryInfo> extraRule = new List<lotteryInfo>();		//额外规则
        public List<lotteryInfo> Item = new List<lotteryInfo>();		//额外规则道具

	}
    [Serializable]
    public class LotteryRechargeEveryDayInfo {
        public int cash;
        public int itemId;
        public int itemNum;
        public int hour;
        public int minute;
    }
	[Serializable]
	public class LotteryRechargeEveryDayDefine
	{
        /// <summary>
        /// This is the class's only field; the cash, item and time fields sit in
        /// LotteryRechargeEveryDayInfo, which this class does not reference.
        /// </summary>
        public int    ID;		                //编号

	}
    [Serializable]
    public class LotterySetInfo {
        public int times;       //次数
        public int addRate;     //比例
    }
	[Serializable]
	public class LotterySetDefine
	{
		// 各字段ID
		public int		ID;
        public List<LotterySetInfo> lotterySetInfo = new List<LotterySetInfo>();		//清单内容
	}
}
