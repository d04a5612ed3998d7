using UnityEngine;

/// <summary>
/// The trail (TrailDefine) behind a role: Common.ShowRoleTrailEffect fills the fields from the
/// config. While the role moves, a copy of trailPerfab is left at its position every spawnTimeval
/// seconds, scaled by scale, on layer layerName, and removed after durationTime seconds.
/// </summary>
public class TrailEffectController : MonoBehaviour
{
    public GameObject trailPerfab;
    public float durationTime;
    public float scale;
    public float spawnTimeval;
    public string layerName;

    private float elapsed;
    private Vector3 lastPos;

    private void Start()
    {
        lastPos = transform.position;
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        if (trailPerfab == null || elapsed < spawnTimeval)
        {
            return;
        }
        elapsed = 0;
        // A role standing still leaves no new mark.
        if (transform.position == lastPos)
        {
            return;
        }
        lastPos = transform.position;
        GameObject go = Instantiate(trailPerfab, transform.position, Quaternion.identity);
        go.transform.localScale = Vector3.one * scale;
        Common.ChangeLayer(go, LayerMask.NameToLayer(layerName));
        Destroy(go, durationTime);
    }
}
