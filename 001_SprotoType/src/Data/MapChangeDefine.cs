using System;

namespace Data
{
	[Serializable]
	public class MapChangeDefine
	{
		// 各字段ID
		public long		ID;		//id
        /// <summary>
        /// Maps this ID to changeId, the ID used in its place.
        /// </summary>
        public long changeId;  //替换Id
	}
}
