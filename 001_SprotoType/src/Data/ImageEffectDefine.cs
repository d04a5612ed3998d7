/*
 * Serializable record pairing a long ID with two int effect ids.
 */
using System;

namespace Data
{
	[Serializable]
	public class ImageEffectDefine
	{
		// 各字段ID
		public long		ID;
		public int bornEffectId;
		public int bornSelfEffectId;
	}
}
