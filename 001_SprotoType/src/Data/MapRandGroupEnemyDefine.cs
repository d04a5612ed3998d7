/*
 * Serializable record whose only field is a long ID.
 */
using System;

namespace Data
{
    [Serializable]
    public class MapRandGroupEnemyDefine
    {
		// 各字段ID
		public long		ID;		//地图ID
	}
}
