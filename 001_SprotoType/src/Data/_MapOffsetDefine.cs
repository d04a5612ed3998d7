/*
 * Two serializable offset records keyed by a long ID: MapOffsetDefine uses int offsets plus land
 * and walkable fields, and MapOffsetNewDefine uses float offsets only.
 */
using System;

namespace Data
{
	/// <summary>
	/// 地圖offset編輯數據定義
	/// </summary>
	[Serializable]
	public class MapOffsetDefine
	{
		// 各字段ID
		public long		ID;
		public int xoffset;
		public int yoffset;
		public int xland;
		public int yland;
		public int walkable;
	}

    [Serializable]
    public class MapOffsetNewDefine
    {
        // 各字段ID
        public long ID;
        public float xoffset;
        public float yoffset;
    }
}
