/*
 * Creates one shared render texture for the minimap camera and hands it to a RawImage, and zooms
 * that camera by changing its orthographic size one unit at a time. SetRawImage creates the
 * texture on first use and gives it to the camera only if the camera has no target yet, so a
 * target set elsewhere is kept. UnInit releases the texture back to Unity's temporary pool.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniMapManager : SingletonTemplate<MiniMapManager>
{
    private RenderTexture rt;
    /// <summary>
    /// Mid is the default, so unless this is changed the texture is 512x512 ARGB32 with no depth
    /// buffer.
    /// </summary>
    private ERTLevel rtLev = ERTLevel.Mid;
    public override void Init()
    {
        base.Init();
    }
    public void SetRawImage(RawImage raw)
    {
        if (rt == null)
        {
            rt = CreateRenderTexture();
        }
        if (SingletonMono<CameraMgr>.Instance.MiniCamera.targetTexture == null)
        {
            SingletonMono<CameraMgr>.Instance.MiniCamera.targetTexture = rt;
        }
        raw.texture = rt;
    }
    public void AddField()
    {
        SingletonMono<CameraMgr>.Instance.MiniCamera.orthographicSize += 1;
        // Upper bound: a size of 19.5 becomes 20.5 and is clamped back to 20.
        if (SingletonMono<CameraMgr>.Instance.MiniCamera.orthographicSize > 20)
        {
            SingletonMono<CameraMgr>.Instance.MiniCamera.orthographicSize = 20;
        }
    }
    public void SubField()
    {
        SingletonMono<CameraMgr>.Instance.MiniCamera.orthographicSize -= 1;
        // Sizes of 1 or less reset to 1: 1 goes to 0 and then 1. A size of 1.5 becomes 0.5, which
        // is not clamped.
        if (SingletonMono<CameraMgr>.Instance.MiniCamera.orthographicSize <= 0)
        {
            SingletonMono<CameraMgr>.Instance.MiniCamera.orthographicSize = 1;
        }
    }
    private RenderTexture CreateRenderTexture()
    {
        // GetTemporary takes textures from Unity's pool, so they must be returned with
        // ReleaseTemporary, as UnInit does.
        RenderTexture _rt = null;
        if (rtLev == ERTLevel.Low)
        {
            _rt = RenderTexture.GetTemporary(128, 128, 0, RenderTextureFormat.ARGB32);
        }
        else if (rtLev == ERTLevel.Mid)
        {
            _rt = RenderTexture.GetTemporary(512, 512, 0, RenderTextureFormat.ARGB32);
        }
        else if (rtLev == ERTLevel.Low)
        {
            _rt = RenderTexture.GetTemporary(1024, 1024, 0, RenderTextureFormat.ARGB32);
        }
        return _rt;
    }
    public override void UnInit()
    {
        base.UnInit();
        if (rt!=null)
        {
            RenderTexture.ReleaseTemporary(rt);
        }
    }
}
