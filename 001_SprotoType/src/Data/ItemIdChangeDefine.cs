using System;	

namespace Data
{
	/// <summary>
	/// 用于物品包重构新增时候的数据替换的处理文件
	/// </summary>
	[Serializable]
	public class ItemIdChangeDefine
	{
		// 各字段ID
		public long		ID;
	}
}
