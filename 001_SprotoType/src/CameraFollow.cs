/*
 * Each frame, eases this object's x and y toward the static m_FollowGo target with SmoothDamp,
 * leaving z unchanged, and does nothing while no target is set.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public float smoothTime = 0.1f;
    private Vector2 velocity;
    public static Transform m_FollowGo;
    // Update is called once per frame
    void Update()
    {
        if (m_FollowGo == null)
        {
            return;
        }

        Vector3 pos = this.transform.position;

        pos.x = Mathf.SmoothDamp(this.transform.position.x, m_FollowGo.position.x, ref velocity.x, smoothTime);
        pos.y = Mathf.SmoothDamp(this.transform.position.y, m_FollowGo.position.y, ref velocity.y, smoothTime);
        this.transform.position = pos;
    }
}
