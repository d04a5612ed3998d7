using System;

namespace Data
{
	/// <summary>
	/// 道具叠加定义
	/// </summary>
	[Serializable]
	public class ItemOverlaySetDefine
	{
		// 各字段ID
		public long		ID;
		/// <summary>
		/// Per-item stack cap keyed by ID; 0 is the int default when unset.
		/// </summary>
		public int		maxOverlay;		//最大叠加数量
	}
}
