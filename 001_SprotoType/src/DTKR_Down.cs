/*
 * Counts clicks on this object's Button and broadcasts OnTmodeChange when ten clicks land within
 * three seconds of the first. A slower run resets the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class DTKR_Down : MonoBehaviour
{
	private void Awake()
	{
		base.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		base.gameObject.GetComponent<Button>().onClick.AddListener(delegate
		{
			Debug.Log("click 1111");
			if (time <= 0f)
			{
				time = Time.realtimeSinceStartup + 3f;
			}
			clickTimes++;
			// Example: the first click at t=5 sets the deadline to 8, and a tenth click at 7.9
			// fires the event. A click after 8 clears the count without counting itself.
			if (Time.realtimeSinceStartup <= time && clickTimes >= 10)
			{
				EventManager.OnTmodeChange.BroadcastMessage();
				clickTimes = 0;
				time = 0f;
			}
			else if (Time.realtimeSinceStartup > time)
			{
				clickTimes = 0;
				time = 0f;
			}
		});
	}

	private float time = 0f;

	private int clickTimes;
}
