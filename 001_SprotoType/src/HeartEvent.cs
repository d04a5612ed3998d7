using UnityEngine;

/// <summary>
/// Keeps the logged-in role's connection alive: LoginGame creates it once the role login completes
/// and sends the first heartbeat; from then on it sends one every interval seconds until the
/// logout states destroy it.
/// </summary>
public class HeartEvent : SingletonMono<HeartEvent>
{
    private const float interval = 5f;
    private float elapsed;

    private void Update()
    {
        // Real time, so a paused or slowed game (Time.timeScale) still keeps the connection.
        elapsed += Time.unscaledDeltaTime;
        if (elapsed < interval)
        {
            return;
        }
        elapsed = 0;
        ClientSendProtocolMsg.SendSystemHeart(Role.curLoginRid);
    }
}
