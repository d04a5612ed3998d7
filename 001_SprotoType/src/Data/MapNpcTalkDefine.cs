/*
 * Serializable record holding a long ID and an int talkLimit that defaults to 0.
 */
using System;

namespace Data
{
	[Serializable]
	public class MapNpcTalkDefine
	{
		// 各字段ID
		public long		ID;
		public int talkLimit;       //相应聊天限制
	}
}
