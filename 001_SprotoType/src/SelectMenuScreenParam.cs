/*
 * Passes the option strings to the selector screen; the list is held by reference.
 */
using System.Collections.Generic;

public class SelectMenuScreenParam : ScreenParameter
{
	public List<string> contents;

	public SelectMenuScreenParam(List<string> _list)
	{
		contents = _list;
	}
}
