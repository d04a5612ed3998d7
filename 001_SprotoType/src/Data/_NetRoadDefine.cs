/*
 * Serializable connection record: NetRoadDefine holds two names and one netRoadInfo giving an ip
 * string and four int ports, each port defaulting to 0.
 */
using System;

namespace Data
{
    [Serializable]
    public class netRoadInfo {
        public int accountPort;
        public string ip = "";
        public int netPort;
        public int gamePort;
        public int downPort;
    }
	[Serializable]
	public class NetRoadDefine
	{
		// 各字段ID
		public int		ID;
		public string nameCn = "";
		public string nameTn = "";
        public netRoadInfo ipInfo = new netRoadInfo();
	}
}
