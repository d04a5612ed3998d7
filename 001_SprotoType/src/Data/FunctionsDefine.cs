using System;
using UnityEngine;

namespace Data
{
	/// <summary>
	/// 功能开放
	/// </summary>
	[Serializable]
	public class FunctionsDefine
	{
		public int ID;		//功能ID
		public int level;			//开放等级
		/// <summary>
		/// Both times start as empty strings, not null, when no time is set.
		/// </summary>
		public string startTime = "";	    //开放时间
		public string endTime = ""; 		//结束时间
		public int guideId;		    //引导ID
		public bool disable;    		//功能开放，显示为灰色；功能关闭，图标消失
		public int taskId;  //关联的任务id
	}
}
