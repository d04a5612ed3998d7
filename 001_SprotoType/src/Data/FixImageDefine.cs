/*
 * Serializable record keyed by a long ID, holding a list of FixImageInfo entries that starts
 * empty.
 */
using System;
using System.Collections.Generic;

namespace Data
{
	/// <summary>
	/// 修改图定义
	/// </summary>
	[Serializable]
	public class FixImageDefine
	{
		// 各字段ID
		public long		ID;
		public List<FixImageInfo> fixAttackSound = new List<FixImageInfo> {}; 
	}
}
