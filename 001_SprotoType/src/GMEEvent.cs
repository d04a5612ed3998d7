using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// GME语音
/// </summary>
public class GMEEvent : MonoBehaviour
{
}
