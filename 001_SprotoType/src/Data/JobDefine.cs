/*
 * Serializable record: an int ID and an int skills list that starts empty.
 */
using System;
using System.Collections.Generic;

namespace Data
{
	[Serializable]
	public class JobDefine
	{
		public int		ID;		//职业ID
		public List<int> skills = new List<int>{};		//表示skill的等级和Id				
	}
}
