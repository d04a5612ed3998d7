public enum ChannelType
{
	MAP = 1,		//地图聊天
	TEAM = 2,		//队伍聊天
	GUILD = 3,		//公会聊
	WORLD = 4,		//世界聊天
	JOB = 5,        //职业公屏
	SYSTEM = 6,		//系统消息
	PRIVATE = 7,		//私聊
    ALL_WORLD = 8,  //喊话
    WORLD_TEAM = 9, //世界组队频道
    Local = 10,  //附近频道
    TOP_ROLL = 100, //top通告
    BOTTOM_TIP = 101 //bottom提示， 服务器未设定，仅供客户端用
}

public enum ChatMode
{
    System = 0,  //系统
    World = 1, //世界
    Family = 2, //宗派 J
    Team = 3,  //组队 Z
    /// <summary>
    /// ChatMode.Local is 4 while ChannelType.Local is 10, so members with matching names do not
    /// share values.
    /// </summary>
    Local = 4, //附近 F
    All = 5, // 全部
}

public enum ChatShowMsgType
{
    LEFT = 1,           //聊天记录样式
    RIGHT = 2          //聊天输入样式
}
