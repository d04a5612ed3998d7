/*
 * Animates a radius value and feeds it to a shader material each frame as a camera post-process.
 * PlayEffect tweens radius from its current value down to 0 over half of duration. When that tween
 * completes, it plays the same tween backwards and invokes the callback. OnRenderImage sends
 * center, radius and a sharpness value to the material and blits the camera image through it. Play
 * finds this component on the main camera held by CameraMgr, or adds it there, before starting the
 * effect.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 黑幕扩散
/// </summary>
[RequireComponent(typeof(Camera))]
public class BlackScreenSpread : MonoBehaviour
{
    [Header("黑幕半径")]
    [Space(25)]
    public float radius;

    [Header("黑幕中心")]
    public Vector2 center;

    [Header("使用边缘模糊")]
    public bool useEdgeBlur;

    [Header("边缘模糊值")]
    public float blur = 10;

    [Header("后处理着色器")]
    public Shader shader;

    private Material _material;

    public float MaxRadius = 1;

    public float duration = 1;

    private Tweener tweener;
    public Material material
    {
        get
        {
            // Built lazily on first use. It stays null while shader is missing or unsupported, and
            // in that case OnRenderImage copies the image through unchanged.
            if (_material == null)
            {
                _material = GenerateMaterial(shader);
            }
            return _material;
        }
    }


    protected Material GenerateMaterial(Shader shader)
    {
        if (shader == null || !shader.isSupported)
        {
            return null;
        }
        Material mat = new Material(shader);
        // DontSave keeps this runtime-created material out of saved scenes.
        mat.hideFlags = HideFlags.DontSave;
        if (mat)
        {
            return mat;
        }
        return null;
    }

    private void Start()
    {
        // Starts fully open, so the first tween runs from MaxRadius to 0.
        radius = MaxRadius;
    }

    public void PlayEffect(TweenCallback closeCb)
    {

        if (tweener != null)
        {
            tweener.OnComplete(() => {
                tweener.PlayBackwards();
                closeCb?.Invoke();
            });
            tweener.Restart();
            return;
        }
        // Auto-kill is off so this tweener survives completion and later calls can restart it
        // instead of building a new one.
        tweener = DOTween.To(() => radius, (v) => { radius = v; }, 0, duration / 2).SetAutoKill(false);
        tweener.OnComplete(() => {
            tweener.PlayBackwards();
            closeCb?.Invoke();
        });
        tweener.PlayForward();
    }

    public void OnRenderImage(RenderTexture source, RenderTexture destination)
    {

        if (material)
        {
            material.SetFloat("_Center_X", center.x);
            material.SetFloat("_Center_Y", center.y);
            material.SetFloat("_Radius", radius);
            // When edge blur is off, a fixed 200 is sent instead of blur.
            material.SetFloat("_Sharp", useEdgeBlur ? blur : 200);
            Graphics.Blit(source, destination, material);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }

    public static void Play(TweenCallback closeCb=null)
    {
        var effect = SingletonMono<CameraMgr>.Instance.MainCamera.GetComponent<BlackScreenSpread>();
        if (effect == null)
        {
            effect = SingletonMono<CameraMgr>.Instance.MainCamera.gameObject.AddComponent<BlackScreenSpread>();
        }
        effect.PlayEffect(closeCb);
    }
}
