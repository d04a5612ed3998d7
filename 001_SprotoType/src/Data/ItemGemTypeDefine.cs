/*
 * Serializable class with no fields, so an instance carries no data.
 */
using System;

namespace Data
{
	[Serializable]
	public class ItemGemTypeDefine
	{
	}
}
