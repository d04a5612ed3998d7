using System;

namespace Data
{
	[Serializable]
	public class LuckyStarInfo
	{
        public int   ran;            //概率                    //概率
        public bool  needFinishWtask;           //完成主线任务
        public int level;                      //等级
        public int   trans;          //转数
        public int   needAccountNum; //账号内角色数量
        public bool   needOL;        //角色当前在线
		/// <summary>
		/// Reward is raw text; empty string, not null, when none is set.
		/// </summary>
		public string  itemString="";      //当前在线奖励内容	           
	}
	/// <summary>
	/// 幸运星
	/// </summary>
	[Serializable]
	public class LuckyStarDefine
	{
		// 各字段ID
		public long		ID;		//职业ID
	}
}
