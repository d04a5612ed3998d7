/*
 * UIRoleCameraModule wraps one orthographic camera created under the UIRoleCameraMgr object. The
 * camera sees a single layer and clears only depth, so it draws over whatever rendered before it.
 * Role objects are placed under the camera and can be made clickable through a global mouse-up
 * listener. UIRoleCameraMgr sets a module's position, layer and click flag before calling Init,
 * keeps every module in a list, and destroys modules when they are removed or when the manager
 * shuts down.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIRoleCameraModule
{
    public Camera camera { get; private set; }
    public EUnityLayer maskLayer;
    public Vector3 pos;
    public bool isEnableClick;
    /// <summary>
    /// Reads and writes the camera directly, so it throws if used before Init has created the
    /// camera.
    /// </summary>
    public bool Enable
    {
        get { return camera.enabled; }
        set { camera.enabled = value; }
    }
    public void Init()
    {
        GameObject go = new GameObject("Camera");
        go.transform.parent = SingletonMono<UIRoleCameraMgr>.Instance.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        // The world position is set after parenting, so pos is absolute and not relative to the
        // manager.
        go.transform.position = pos;
        
        camera = go.AddComponent<Camera>();
        camera.clearFlags = CameraClearFlags.Depth;
        camera.backgroundColor = new Color(0, 0, 0, 0);
        camera.allowHDR = false;
        camera.allowMSAA = false;
        // The culling mask is looked up by the enum's name, so each EUnityLayer name must match a
        // layer defined in the project.
        camera.cullingMask = LayerMask.GetMask(maskLayer.ToString());
        camera.orthographic = true;
        camera.orthographicSize = 3.2f;
        // A negative near plane also draws objects up to 5 units behind the camera plane,
        // including roles placed at the camera's own depth.
        camera.nearClipPlane = -5;

        
        if (isEnableClick)
        {
            //增加一个事件
            EventManager.OnMouseUp.AddEventListener(OnMouseUp);
        }
        
    }
    
    //点击事件的监听
    private void OnMouseUp(int btn, Vector2 sPos)
    {
        // Every click-enabled module receives each mouse-up. Only button 0 is handled, and only a
        // hit collider that carries UIRoleNormalEvent reacts.
        if (btn == 0)
        {
            var ray = camera.ScreenPointToRay(sPos);
            var hitInfo = Physics2D.GetRayIntersection(ray);
            if (hitInfo.collider != null)
            {
                hitInfo.collider.GetComponent<UIRoleNormalEvent>()?.ClickRole(false);
            }
        }
    }
    public void SetDepth(Camera uiCamera)
    {
        camera.depth = uiCamera.depth;
    }
    public void SetName(string name)
    {
        camera.gameObject.name = name;
    }
    /// <summary>
    /// For example, the centre of uiCamera's view, viewport (0.5, 0.5), maps to the centre of this
    /// camera's view. The viewport z, the distance from uiCamera, is reused as the distance in
    /// front of this camera.
    /// </summary>
    public Vector3 GetMappingPosition(Camera uiCamera, Vector3 wpos)
    {
        // 先将世界坐标转为屏幕坐标
        Vector3 screenWorldPos = uiCamera.WorldToViewportPoint(wpos);
        // 再转换为对应相机的世界坐标
        return camera.ViewportToWorldPoint(screenWorldPos);
    }
    public void AddGameObjectMembers(GameObject go)
    {
        go.transform.parent = camera.transform;
        go.transform.localScale = Vector3.one;
        // Moves the object onto the module's layer so the culling mask includes it. A Canvas found
        // under the object is also pointed at this camera.
        go.SetLayer(maskLayer, true);
        
        var canvas = go.GetComponentInChildren<Canvas>();
        if (canvas)
        {
            canvas.worldCamera = camera;
        }
    }
    public void Destroy()
    {
        if (camera != null)
        {
            Object.Destroy(camera.gameObject);
        }
        // Removing the listener happens even when it was never added.
        EventManager.OnMouseUp.RemoveListener(OnMouseUp);
    }
}
public class UIRoleCameraMgr : SingletonMono<UIRoleCameraMgr>
{
    public EUnityLayer maskLayer = EUnityLayer.NewUiRole;

    private List<UIRoleCameraModule> list = new List<UIRoleCameraModule>();
    
    public UIRoleCameraModule CreateModule(Vector3 pos, bool isEnableClick = true, EUnityLayer _maskLayer = EUnityLayer.NewUiRole)
    {
        UIRoleCameraModule module = new UIRoleCameraModule();
        module.pos = pos;
        module.maskLayer = _maskLayer;
        module.isEnableClick = isEnableClick;
        module.Init();
        list.Add(module);
        return module;
    }
    public void RemoveModule(UIRoleCameraModule module)
    {
        list.Remove(module);
        module.Destroy();
    }

    /// <summary>
    /// Destroys every module that is still listed, then empties the list.
    /// </summary>
    public override void UnInit()
    {
        base.UnInit();
        foreach (var module in list)
        {
            module.Destroy();
        }

        list.Clear();
        
    }
}
