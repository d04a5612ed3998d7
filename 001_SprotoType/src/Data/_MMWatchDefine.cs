using System;

namespace Data
{
    [Serializable]
    public class MMWatchInfo {
        public int map;//地图
        public int x;//x
        public int y;//y
    }
	[Serializable]
	public class MMWatchDefine
	{
		// 各字段ID
		public long		ID;//编号
        /// <summary>
        /// Position is nested and starts non-null, so map, x and y read 0 until set.
        /// </summary>
        public MMWatchInfo WatchInfo = new MMWatchInfo();//位置

        public string MMChatCn = "";//麻麻聊天内容
        public string MMChatTn = "";//麻麻聊天内容
        public string RoleChatCn = "";//角色聊天
        public string RoleChatTn = "";//角色聊天
	}
}
