using System;

namespace Data
{
	/// <summary>
	/// 地圖Warp編輯數據定義
	/// </summary>
	[Serializable]
	public class MapWarpDefine
	{
		// 各字段ID
		public long		ID;
        /// <summary>
        /// Warp links fMap at fX,fY to tMap at tX,tY; isNotUse flags the entry off.
        /// </summary>
        public bool isNotUse;
        public int fMap;	//！ 来源地图.............................
        public int fX;		//! 来源地图X坐标
        public int fY;		//！ 来源地图Y坐标
        public int tMap;	//！ 目请求地图........
        public int tX;		//! 目标地图X坐标..
        public int tY;		//！ 目标地图Y坐标
	}
}
