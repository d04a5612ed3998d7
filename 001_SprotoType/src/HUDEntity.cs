/*
 * Base class for a HUD element that loads a prefab from the HUD assets, instantiates it and keeps
 * it over a bound Transform. Calls go in this order: construct, Init (load the prefab, parent it
 * by type, then OnInit), then BindGameObject. After that, Update re-places the object each frame
 * while its target is active, and Close unloads the asset and destroys the instance. Subclasses
 * set _type in their constructor and hook in through the virtual On methods.
 */
using DG.Tweening;
using UnityEngine;

public class HUDParameter
{}

public class HUDEntity
{
    protected string _perfabName;
    protected GameObject _perfab;
    protected HUDObject hudObj;
    protected Transform bindGameObject;
    /// <summary>
    /// World offset of the HUD anchor from the bound object; it stays zero when BindGameObject gets
    /// Vector3.zero.
    /// </summary>
    private Vector3 distance;
    protected HUDParameter _parameter;

    protected HUDType _type;

    private Camera bindObjCamera;
    private Vector3 lastPos;

    public HUDEntity(string perfabName, HUDParameter parameter)
    {
        _perfabName = perfabName;
        _parameter = parameter;
    }

    //初始化 加载Hud资源
    public void Init()
    {
        LoadPrefab();
        // SetType must run after LoadPrefab because it parents hudObj. OnInit runs last so
        // subclasses see an instance that is already placed.
        SetType(_type);
        OnInit();
    }

    /// <summary>
    /// 实例化 显示hud
    /// </summary>
    private void LoadPrefab()
    {
        _perfab = SingletonTemplate<AssetsBundleManager>.Instance.LoadAssets<GameObject>(EAssetsType.HUD, _perfabName);
        GameObject instance = GameObject.Instantiate(_perfab);
        hudObj = instance.GetComponent<HUDObject>();
        // The back reference lets HUDObject call OnShow from Start and lets HUDGroup delete an
        // entity given its HUDObject.
        hudObj.entity = this;
    }

    private void SetType(HUDType type)
    {
        _type = type;
        // HUD type is parented under HUDManager's hudRoot on the HUD layer; any other type goes
        // under the canvas on the UI layer. Scale is reset to one in both cases.
        if(_type == HUDType.HUD)
        {
            hudObj.transform.parent = SingletonMono<HUDManager>.Instance.hudRoot;
            hudObj.transform.localScale = Vector3.one;
            hudObj.gameObject.SetLayer(EUnityLayer.HUD);
        }
        else
        {
            hudObj.transform.parent = SingletonMono<HUDManager>.Instance.canvas.transform;
            hudObj.transform.localScale = Vector3.one;
            hudObj.gameObject.SetLayer(EUnityLayer.UI);
        }
    }

    /// <summary>
    /// 绑定游戏对象
    /// </summary>
    /// <param name="obj"></param>
    public void BindGameObject(Transform obj, Vector3 pos)
    {
        if (obj == null)
        {
            Debug.LogError("绑定对象无效！");
            return;
        }
        bindGameObject = obj;

        // Example: a pos of (0,2,0) with the object at the origin gives distance (0,2,0), which
        // Update adds to the object's position every frame.
        if (pos == Vector3.zero)
            distance = Vector3.zero;
        else
            distance = pos - bindGameObject.position;

        // The camera is chosen from the bound object, so the world-to-screen step uses the camera
        // that renders that object.
        bindObjCamera = SingletonMono<CameraMgr>.Instance.GetCameraByGo(bindGameObject.gameObject);
        if (bindGameObject != null)
        {
            SetPosition(bindObjCamera.WorldToScreenPoint(pos));
        }
        else
        {
            SetPosition(SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(pos));
        }

        OnBind(bindGameObject);
    }

    private void SetPosition(Vector3 screenPos)
    {
        Vector3 v = Vector3.zero;
        // HUD type ignores screenPos and sits exactly on the bound object's world position. Other
        // types turn the screen point back into world space through the main camera and flatten z
        // to 0.
        if (_type == HUDType.HUD)
        {
            v = bindGameObject.transform.position;
            hudObj.transform.position = v;
        }
        else
        {
            v = SingletonMono<CameraMgr>.Instance.MainCamera.ScreenToWorldPoint(screenPos);
            v.z = 0;
            hudObj.transform.position = v;
        }
    }

    /// <summary>
    /// 解绑物体
    /// </summary>
    public void UnBindGameObject()
    {
        this.bindGameObject = null;
        distance = Vector3.zero;
        OnUnBind();
    }

    /// <summary>
    /// 设置新的绑定对象
    /// </summary>
    /// <param name="obj"></param>
    public void ChangeBindGameObject(Transform obj, Vector3 pos)
    {
        UnBindGameObject();
        BindGameObject(obj, pos);
    }

    private bool IsOverSceen(Vector3 pos)
    {
         // Only points strictly inside the screen count as on screen; a coordinate equal to 0 or
         // to the screen size counts as outside.
         if (pos.x > 0 && pos.x < Screen.width && pos.y > 0 && pos.y < Screen.height)
            return false;
        return true;
    }

    public void Update()
    {
        if (bindGameObject != null)
        {
            // An inactive target leaves the HUD where it last was and skips OnUpdate.
            if( !bindGameObject.GetActiveEx())
                return;
            Vector3 pos = bindGameObject.position + distance;
            Vector3 screenPos;
            if (bindGameObject != null)
            {
                screenPos = bindObjCamera.WorldToScreenPoint(pos);
                SetPosition(screenPos);
            }
            else
            {
                screenPos = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(pos);
                SetPosition(SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(pos));
            }

            OnUpdate(bindGameObject);
        }
        else
        {
            // A destroyed or cleared target compares equal to null here, so the entity unbinds and
            // resets its offset on every later frame.
            UnBindGameObject();
        }
    }

    public void Close()
    {
        this.OnClose();
        // The asset is unloaded by prefab name before the instance is destroyed; the destroy step
        // is skipped if the instance is already gone.
        SingletonTemplate<AssetsBundleManager>.Instance.UnLoadAssets(_perfabName);
        if (hudObj != null)
        {
            GameObject.Destroy(hudObj.gameObject);
        }
    }

    public bool IsMissHudObj()
    {
        return hudObj == null;
    }

    protected virtual void OnInit()
    {}

    public virtual void OnShow()
    {}

    protected virtual void OnClose()
    { }

    protected virtual void OnBind(Transform bindObj)
    {}

    protected virtual void OnUnBind()
    {}

    protected virtual void OnUpdate(Transform bindObj)
    {}
}
