/*
 * Serializable record: a long ID and two strings that default to empty.
 */
using System;

namespace Data
{
	[Serializable]
	public class NewLanguagePublicDefine
	{
		public long		ID;
		public string StrCn = "";
		public string StrTn = "";
	}
}
