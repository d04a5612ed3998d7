/*
 * In play mode while the vertical scrollbar is active, content is pinned at the origin: a nonzero
 * position becomes zero, moves already at zero are dropped, and normalized-position changes are
 * ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class NWScrollRect : ScrollRect {
	protected override void SetContentAnchoredPosition(Vector2 position)
	{
		if (Application.isPlaying && verticalScrollbar != null && verticalScrollbar.IsActive())
		{
			if (content.anchoredPosition != Vector2.zero)
			{
				position = Vector2.zero;
			}
			else
			{
				return;
			}
		}
		else if (position != Vector2.zero && Approximately(content.anchoredPosition, position, 0.1f) &&
		         Approximately(position, Vector2.zero, 0.1f))
		{
			position = Vector2.zero;
		}

		base.SetContentAnchoredPosition(position);
	}

	protected override void SetNormalizedPosition(float value, int axis)
	{
		if (Application.isPlaying && verticalScrollbar != null && verticalScrollbar.IsActive()) return;

		base.SetNormalizedPosition(value, axis);
	}

	private static bool Approximately(Vector2 vec1, Vector2 vec2, float threshold = 0.1f)
	{
		return Mathf.Abs(vec1.x - vec2.x) <= threshold && 
		       Mathf.Abs(vec1.y - vec2.y) <= threshold;
	}
}
