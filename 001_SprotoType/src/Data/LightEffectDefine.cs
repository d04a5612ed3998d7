using System;

namespace Data
{
	/// <summary>
	/// 挂靠光源定义
	/// </summary>
	[Serializable]
	public class LightEffectDefine
	{
		// 各字段ID
		public long		ID;
		/// <summary>
		/// stringName is raw text; name and des are long IDs.
		/// </summary>
		public string stringName="";
        public long name;//名字
        public long des;//描述
	}
}
