/*
 * Plays a disintegration transition on the tile camera. Switch attaches or reuses this component,
 * then each rendered frame draws through the material while stepping Desintegration_Value up to 1
 * and back to 0, after which the component disables itself.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class SwitchSceneFX : MonoBehaviour
{
    public Material m;
    float timeCount;
    float startTime;
    bool isOn;
    float speed = 0.1f;
    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Graphics.Blit(source, destination, m);
        if (startTime < Time.realtimeSinceStartup)
        {
            // The shader receives the value from before this frame's step, so with speed 0.1 it
            // sees 0, 0.1, 0.2 and so on; because steps are per frame, the duration follows the
            // frame rate.
            m.SetFloat("Desintegration_Value", timeCount);
            if (isOn)
            {
                timeCount += speed;
                if (timeCount >= 1)
                {
                    isOn = false;
                }
            }
            else
            {
                timeCount -= speed;
                if (timeCount <= 0)
                {
                    enabled = false;
                }
            }
        }

    }
    public static void Switch()
    {
        if (CameraMgr.Instance.TileCamera == null)
            return;
        var fx = CameraMgr.Instance.TileCamera.GetComponent<SwitchSceneFX>();
         if (fx == null)
        {
            fx= CameraMgr.Instance.TileCamera.gameObject.AddComponent<SwitchSceneFX>();
            fx.m = new Material(Shader.Find("2DxFX_Extra_Shaders/DesintegrationPixel"));
        }
        fx.enabled = true;
        // timeCount is not reset here, so a new run continues from where the previous run stopped,
        // at or just below 0.
        fx.startTime = Time.realtimeSinceStartup + 0.001f;
        fx.isOn = true;
    }
}
