using System;
using System.Collections.Generic;

namespace Data
{
	[Serializable]
	public class FixWingInfo
	{
		public int dir;		//方向
		public float x;			//x偏移
		public float y;			//y偏移
		public int action;
	}

	/// <summary>
	/// 翅膀修改
	/// </summary>
	[Serializable]
	public class FixWingDefine
	{
		// 各字段ID
		public long		ID;		//影像编号
		public int		ImageId;			//原形象图id
		public int		WingId;			//新翅膀id
		/// <summary>
		/// Each entry pairs a facing with its x/y float offset and action; starts empty.
		/// </summary>
		public List<FixWingInfo> fixWingPos = new List<FixWingInfo> {};
	}
}
