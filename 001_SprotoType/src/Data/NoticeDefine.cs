using System;

namespace Data
{
	/// <summary>
	/// 通告定义
	/// </summary>
	[Serializable]
	public class NoticeDefine
	{
		// 各字段ID
		public int		ID;			// ID号
		/// <summary>
		/// Message and name in both scripts; each starts empty rather than null.
		/// </summary>
		public string msgCN = "";		// 中文信息
		public string msgTCN = "";		// 繁体中文信息
		public string NameCN = "";		// 中文名称
		public string NameTN = "";		// 繁体中文名称
	}
}
