/*
 * Holds the root indicator nodes by name and resolves slash-separated paths to nodes in the
 * RedPoint tree. The first path segment picks a root from allRedPoint and each later segment is
 * matched among the children of the node before it. Add, remove and clear requests are routed by
 * path and do nothing when the path does not resolve. A node's URL is set to the path it was
 * registered at.
 */
using System.Collections.Generic;
using UnityEngine.Events;

public class RedPointManager : SingletonMono<RedPointManager>
{
	public Dictionary<string, RedPoint> allRedPoint = new Dictionary<string, RedPoint>();

	public RedPoint CreateRedPoint(string name, RedPoint redPoint)
	{
		if (!allRedPoint.ContainsKey(name))
		{
			allRedPoint.Add(name, redPoint);
		}
		else
		{
			allRedPoint[name] = redPoint;
		}
		// Clearing parentPoint stops this root's count changes at this level, and its URL is the
		// bare name.
		redPoint.parentPoint = null;
		redPoint.URL = name;
		return redPoint;
	}

	public RedPoint CreateRedPoint(string name, UnityAction<bool> result)
	{
		RedPoint redPoint = new RedPoint(result);
		return CreateRedPoint(name, redPoint);
	}

	public RedPoint CreateRedPoint(string URL, string name, RedPoint redPoint)
	{
		// A null or empty URL registers a root; otherwise the node goes under the node at URL, and
		// if that parent is not found it is returned unregistered.
		if (URL != null && !string.IsNullOrEmpty(URL))
		{
			RedPoint parentPoint = GetRedPoint(URL);
			if (parentPoint != null)
			{
				parentPoint.OnCreatePoint(name, redPoint);
			}
		}
		else
		{
			CreateRedPoint(name, redPoint);
		}
		return redPoint;
	}

	private RedPoint GetRedPoint(List<string> name)
	{
		RedPoint result = null;
		// Handles only paths of two or more segments: "bag/pet/skill" finds root bag, drops that
		// segment, then walks to pet and then skill.
		if (name.Count > 1)
		{
			List<string> list = name;
			allRedPoint.TryGetValue(name[0], out var value);
			list.RemoveAt(0);
			if (value != null)
			{
				result = value.GetRedPoint(list);
			}
		}
		return result;
	}

	public RedPoint GetRedPoint(string URL)
	{
		RedPoint value = null;
		if (URL != null && !string.IsNullOrEmpty(URL))
		{
			List<string> list = new List<string>(URL.Split('/'));
			if (list.Count > 1)
			{
				value = GetRedPoint(list);
			}
			else
			{
				// A single segment is a root name, looked up directly.
				allRedPoint.TryGetValue(list[0], out value);
			}
		}
		return value;
	}

	public void OnAdd(string URL)
	{
		RedPoint redPoint = GetRedPoint(URL);
		if (redPoint != null)
		{
			redPoint.OnAdd();
		}
	}

	public void OnRemove(string URL)
	{
		RedPoint redPoint = GetRedPoint(URL);
		if (redPoint != null)
		{
			redPoint.OnRemove();
		}
	}

	public void OnRemoveAll(string URL)
	{
		RedPoint redPoint = GetRedPoint(URL);
		if (redPoint != null)
		{
			redPoint.OnRemoveAll();
		}
	}

	public void OnClose(string name)
	{
		// Removes only the root entry keyed by this exact string; the node and its counts are left
		// as they are.
		if (GetRedPoint(name) != null)
		{
			allRedPoint.Remove(name);
		}
	}
}
