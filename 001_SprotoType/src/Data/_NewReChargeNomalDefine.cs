using System;
using System.Collections.Generic;

namespace Data{
    [Serializable]
    public class NewReChargeNomalInfo {
        public int currencyType;		//货币类型	道具时 0：所有道具包，1：胸前，2：骑乘包，3：行囊
        public long currencyValue;	//货币数值	
        public long itemId;			//道具ID
        public int itemNum;		//道具数值/续费次数
        public long buffId;		//Buff编码
        public long buffTime;		//Buff持续时间（14.4小时）
        public int rate;			//整数比例
        public int currencyPercent;		//货币加成百分比
    }
	[Serializable]
	public class NewReChargeNomalDefine
	{
		// 各字段ID
		public long		ID;		//充值项目ID
		public string hbType = "";		//货币类型，值为country
		public string xsollaName = "";		//名字
        public int price;			//价格
        /// <summary>
        /// 0 is regular recharge and 1 long-term, so the int default means regular.
        /// </summary>
        public int rechargeType;		//充值类型，区分是常规充值（0），还是长期充值（1）
        public string explanCn = "";		//说明（简体）继续有效（活动结束后价格将改为15元）
        public string explanTn = "";		//说明（繁体）继续有效（活动结束后价格将改为15元）
        public int getDenar;		//译币            //获得货币
        /// <summary>
        /// Held as a string, so the codes 1 to 6 are text, not ints.
        /// </summary>
        public string payType = "";	//支付方式：1：握手，2：左键每日点击选项，3：右键当日点击选项，4：悬浮框，5:买入buff，6：长期礼包开启面板
        /// <summary>
        /// Daily, recharge and extra rewards share one row shape; each list starts empty.
        /// </summary>
        public List<NewReChargeNomalInfo> getEveryDayReward = new List<NewReChargeNomalInfo> {};		//双击获取的每日奖励列表
        public int order;			//排序编号
        public List<NewReChargeNomalInfo> getItemReward = new List<NewReChargeNomalInfo> {};		//充值后获得道具-列表
        public List<NewReChargeNomalInfo> extraReward = new List<NewReChargeNomalInfo> { };		//额外奖励-列表
        public string img = "";		//资源名
        public string extra_Cn = "";		//额外奖励中文描述
        public string extra_Tn = "";		//额外奖励中文描述
	}
}
