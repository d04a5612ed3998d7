/*
 * Keeps a tree of indicator nodes, each counting its lit sources and showing or hiding an optional
 * object and firing a callback as that count changes. A child reports to its parent only when it
 * turns on or off, so a parent counts its lit children plus its own direct adds. Children are
 * keyed by name and found by walking a path one segment per level.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class RedPoint
{
	public GameObject point;

	public UnityAction<bool> onResult;

	private int pointNum;

	public RedPoint parentPoint;

	public string URL;

	private Dictionary<string, RedPoint> childPoint = new Dictionary<string, RedPoint>();

	public RedPoint(GameObject point, UnityAction<bool> cb = null)
	{
		this.point = point;
		onResult = cb;
	}

	public RedPoint(UnityAction<bool> cb = null)
	{
		onResult = cb;
	}

	public void OnAdd()
	{
		// Every add shows the object and reports true, but only the step from 0 to 1 reaches the
		// parent: three adds leave this count at 3 and the parent's at 1.
		pointNum++;
		if (parentPoint != null && pointNum == 1)
		{
			parentPoint.OnAdd();
		}
		if ((bool)point)
		{
			point.SetActive(true);
		}
		onResult?.Invoke(true);
	}

	public void OnRemove()
	{
		pointNum--;
		// A remove at 0 clamps back to 0 without touching the parent, but still hides the object
		// and reports false.
		bool wasLit = pointNum >= 0;
		if (pointNum < 0)
		{
			pointNum = 0;
		}
		if (pointNum == 0)
		{
			if (parentPoint != null && wasLit)
			{
				parentPoint.OnRemove();
			}
			if ((bool)point)
			{
				point.SetActive(false);
			}
			onResult?.Invoke(false);
		}
	}

	public void OnRemoveAll()
	{
		int oldNum = pointNum;
		pointNum = 0;
		if ((bool)point)
		{
			point.SetActive(false);
		}
		onResult?.Invoke(false);
		// The parent loses one only if this node was lit, matching the single add it got when this
		// node turned on.
		if (parentPoint != null && oldNum > 0)
		{
			parentPoint.OnRemove();
		}
	}

	/// <summary>
	/// Changes the caller's list: each matched segment is removed before recursing, and a missing
	/// segment or an empty list gives null.
	/// </summary>
	public RedPoint GetRedPoint(List<string> name)
	{
		RedPoint result = null;
		if (name.Count > 0)
		{
			if (name.Count > 1)
			{
				RedPoint value;
				List<string> list = name;
				childPoint.TryGetValue(name[0], out value);
				if (value != null)
				{
					list.RemoveAt(0);
					result = value.GetRedPoint(list);
				}
			}
			else
			{
				result = GetRedPoint(name[0]);
			}
		}
		return result;
	}

	public RedPoint GetRedPoint(string name)
	{
		RedPoint value;
		childPoint.TryGetValue(name, out value);
		return value;
	}

	public RedPoint OnCreatePoint(string name, RedPoint redPoint)
	{
		if (name != null && !string.IsNullOrEmpty(name) && redPoint != null)
		{
			if (childPoint.ContainsKey(name))
			{
				// A same-named child is replaced, and the new child's existing count is not added
				// to this node.
				childPoint[name] = redPoint;
			}
			else
			{
				childPoint.Add(name, redPoint);
			}
			redPoint.parentPoint = this;
			redPoint.URL = URL + "/" + name;
		}
		return redPoint;
	}
}
