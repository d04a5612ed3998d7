/*
 * Hands out named temporary render textures that route a camera's output into a RawImage. They are
 * released by name, or all at once in UnInit. Init must run first, because it creates the
 * dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RTManager : SingletonTemplate<RTManager>
{
    private Dictionary<string, RenderTexture> rtDic;
    public override void Init()
    {
        base.Init();
        rtDic = new Dictionary<string, RenderTexture>();
    }

    public RenderTexture RegisterRT(string name, Camera camera, RawImage rawImage, Vector2Int size)
    {
        RenderTexture renderTexture = null;
        // Only a new name sets up the camera and the RawImage. A repeated name returns the stored
        // texture and ignores the camera, image and size passed in.
        if (!rtDic.ContainsKey(name))
        {
            renderTexture = RenderTexture.GetTemporary(size.x, size.y);
            // Clearing to fully transparent black leaves the areas the camera draws nothing over
            // see-through in the RawImage.
            camera.backgroundColor = new Color(0, 0, 0, 0);
            camera.clearFlags = CameraClearFlags.SolidColor;
            rtDic.Add(name, renderTexture);
            camera.targetTexture = renderTexture;
            rawImage.texture = renderTexture;
            rawImage.material = SingletonTemplate<MaterialManager>.Instance.GetMaterial("Custom/RenderTexture");
        }
        else
        {
            renderTexture = rtDic[name];
        }
        return renderTexture;
    }

    public void UnRegisterRT(string name, Camera camera)
    {
        RenderTexture renderTexture;
        if (rtDic.TryGetValue(name, out renderTexture))
        {
            camera.targetTexture = null;
            RenderTexture.ReleaseTemporary(renderTexture);
        }
        rtDic.Remove(name);
    }

    public override void UnInit()
    {
        base.UnInit();
        foreach (var rt in rtDic.Values)
        {
            RenderTexture.ReleaseTemporary(rt);
        }
        rtDic.Clear();
    }
}
