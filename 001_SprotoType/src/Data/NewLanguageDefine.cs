/*
 * Serializable record: a long ID with two string lists, tcn and scn, both starting empty.
 */
using System;
using System.Collections.Generic;

namespace Data
{
	[Serializable]
	public class NewLanguageDefine
	{
		public long		ID;
		public List<string> tcn = new List<string>();
		public List<string> scn = new List<string>();
	}
}
