using System;
using System.Collections.Generic;

namespace Data
{
	/// <summary>
	/// 画面天气定义
	/// </summary>
    [Serializable]
    public class weatherInfo {
        public int type;    //类型
        public bool selfAoiMode;  //4:地图编辑使用专用AOI
        public int x;				//x坐标
        public int y;				//y坐标
        public string timeSet = "";//时间段信息开始
    }
	/// <summary>
	/// 地圖數據定義
	/// </summary>
	[Serializable]
	public class MapNameDefine{
		// 各字段ID
        public int ID;          //地图ID
        public long mapName;  //地图名字

        /// <summary>
        /// Empty string, not null, when no dynamic map name is given.
        /// </summary>
        public string txName = ""; //动态Call圖名稱，0.bmp
        public int mapBgm;         //此地圖的音樂編號
        public int type;		//地图类型 暂时不用
        public int mapBg;		//此地圖的背景圖片編號,如果没有数据则传输0[warning]表示现阶段不用
        public int fightBg;		//作战背景
        public bool banSpeedUp;		//是否禁止加速
        /// <summary>
        /// specilInfo and banPos reuse the weather row shape; banPos reads y as its note describes.
        /// </summary>
        public weatherInfo specilInfo = new weatherInfo();
        public List<weatherInfo> banPos = new List<weatherInfo> { };      //不可加速区域(y=0为常规禁止加速，y>0为特殊位置禁止加速)
	}
}
