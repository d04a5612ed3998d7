/*
 * Builds previews of role characters for the UI. Each preview gets its own orthographic camera
 * module, created at a random point away from the origin, and a role object set up from attribute
 * ids and placed under that camera. For RawImage display, the camera is also registered with
 * RTManager under a string key. moduleList maps each key to its module: the Show methods add
 * entries, and the Hide methods remove the camera module, unregister the render texture and drop
 * the entry. ShowUIRoleScreenshots is a coroutine that renders once, waits, copies the result into
 * a Texture2D and then removes the preview, leaving a still image.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIRoleAgenter : SingletonTemplate<UIRoleAgenter>
{
    /// <summary>
    /// Takes ids from roleAttr but always uses dir 1 and action 3 and leaves clicking enabled,
    /// whatever roleAttr holds.
    /// </summary>
    public UIRoleResult ShowUIRoleToRawImage(string key, RawImage raw, RoleAttr roleAttr, float scale =  1, EUnityLayer _maskLayer = EUnityLayer.NewUiRole)
    {
        return ShowUIRoleToRawImage(key, raw, roleAttr.imageId, roleAttr.ridePetImage, 1, 3, roleAttr.useAruaId,
            roleAttr.useTileId, roleAttr.lightEffectId, true, scale, _maskLayer);
    }
    public UIRoleNormalEvent GetUIRoleGo(long imageId, long ridePetImage, long dir = 1, long action = 3,
        long useAruaId = 0, long useTileId = 0, long lightEffectId = 0)
    {
        // Builds a role object with no camera module and no render texture. It is not added to
        // moduleList, so none of the Hide methods can reach it.
        UIRoleNormalEvent go = Singleton<GoManager>.Instance.getUiRoleNomalGo().GetComponent<UIRoleNormalEvent>();
        var role = new Role();
        role.roleAttr.imageId = imageId;
        role.roleAttr.ridePetImage = ridePetImage;
        role.roleAttr.roleType = (int)RoleType.UIROLE;
        role.roleAttr.dir = dir;
        role.roleAttr.action = action;
        role.roleAttr.useAruaId = useAruaId;
        role.roleAttr.useTileId = useTileId;
        role.roleAttr.lightEffectId = lightEffectId;
        go.Init(role, Vector3.one);
        go.gameObject.transform.localPosition = Vector3.zero;
        go.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        return go;
    }
    public UIRoleResult ShowUIRoleToRawImage(string key, RawImage raw, long imageId, long ridePetImage, long dir = 1,
        long action = 3, long useAruaId = 0, long useTileId = 0, long lightEffectId = 0, bool isEnableClick = true,
        float scale = 1, EUnityLayer _maskLayer = EUnityLayer.NewUiRole, long itemAruaUseId = 0, long wingId = 0,
        RoleAttr RoleAttr = null,long itemAruaUseIdA =0)
    {
        // The int Random.Range excludes its upper bound, so x and y fall in 1..999. Spreading the
        // modules this way keeps previews that share one layer apart, although two can still land
        // close together.
        Vector3 pos = new Vector3(UnityEngine.Random.Range(1, 1000), UnityEngine.Random.Range(1, 1000), 0);
        UIRoleCameraModule module = SingletonMono<UIRoleCameraMgr>.Instance.CreateModule(pos, isEnableClick, _maskLayer);

        // Orthographic size is half the visible height, so a scale of 1 shows 2 world units top to
        // bottom; a smaller scale makes the role look larger.
        module.camera.orthographicSize = scale;
        module.SetName(key);

        GameObject go = Singleton<GoManager>.Instance.getUiRoleNomalGo();
        go.SetActive(true);
        var uiRoleNormalEvent = go.GetComponent<UIRoleNormalEvent>();
        
        // Reset the transform before Init so the role starts from identity whatever state the
        // object had before.
        go.transform.position = Vector3.zero;
        go.transform.rotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        
        var role = new Role();
        role.roleAttr.imageId = imageId;
        role.roleAttr.ridePetImage = ridePetImage;
        role.roleAttr.roleType = (int)RoleType.UIROLE;
        role.roleAttr.dir = dir;
        role.roleAttr.action = action;
        role.roleAttr.useAruaId = useAruaId;
        role.roleAttr.useTileId = useTileId;
        role.roleAttr.lightEffectId = lightEffectId;
        role.roleAttr.itemAruaUseId = itemAruaUseId;
        role.roleAttr.itemAruaUseIdA =itemAruaUseIdA;
        role.roleAttr.useWingId = wingId;
        
        uiRoleNormalEvent.Init(role, Vector3.one);
        
        // Parenting moves the role under the module camera. Setting localPosition to zero then
        // centres it on that camera, which still renders it because module cameras use a near clip
        // plane of -5.
        module.AddGameObjectMembers(go);
        uiRoleNormalEvent.gameObject.transform.localPosition = Vector3.zero;
        
        // The key must be unused: Dictionary.Add throws on a duplicate, and at that point the
        // camera module has already been created.
        moduleList.Add(key, module);
        // The render texture size comes from the RawImage rect cast to int, so a 200.6 x 300.2
        // rect gives 200 x 300.
        SingletonTemplate<RTManager>.Instance.RegisterRT(key, module.camera, raw,new Vector2Int((int)raw.rectTransform.rect.width,(int)raw.rectTransform.rect.height));
        
        // With the collider disabled, the module's click raycast cannot hit this role.
        uiRoleNormalEvent.gameObject.GetComponent<BoxCollider2D>().enabled = false;

        return new UIRoleResult(module, uiRoleNormalEvent, role);
    }
    /// <summary>
    /// The caller supplies the module. If the key is already in use, the coroutine ends at once and
    /// neither the module nor the RawImage is touched.
    /// </summary>
    public IEnumerator ShowUIRoleScreenshots(string key, RawImage raw, long imageId,long ridePetImage,UIRoleCameraModule module, long dir = 1,
        long action = 3, long useAruaId = 0, long useTileId = 0, long lightEffectId = 0,float scale = 1, long itemAruaUseId = 0, long wingId = 0,long itemAruaUseIdA = 0)
    {
        if (moduleList.ContainsKey(key))
        {
            yield break;
        }
        module.camera.orthographicSize = scale;
      
        GameObject go = Singleton<GoManager>.Instance.getUiRoleNomalGo();
        go.SetActive(true);
        var uiRoleNormalEvent = go.GetComponent<UIRoleNormalEvent>();
        go.transform.position = Vector3.zero;
        go.transform.rotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        var role = new Role();
        role.roleAttr.imageId = imageId;
        role.roleAttr.ridePetImage = ridePetImage;
        role.roleAttr.dir = dir;
        role.roleAttr.action = action;
        role.roleAttr.useAruaId = useAruaId;
        role.roleAttr.useTileId = useTileId;
        role.roleAttr.lightEffectId = lightEffectId;
        role.roleAttr.itemAruaUseId = itemAruaUseId;
        role.roleAttr.itemAruaUseIdA =itemAruaUseIdA;
        role.roleAttr.useWingId = wingId;
        
        uiRoleNormalEvent.Init(role, Vector3.one);
        
        module.AddGameObjectMembers(go);
        uiRoleNormalEvent.gameObject.transform.localPosition = Vector3.zero;
        moduleList.Add(key, module);
        var newRT =SingletonTemplate<RTManager>.Instance.RegisterRT(key, module.camera, raw,new Vector2Int((int)raw.rectTransform.rect.width,(int)raw.rectTransform.rect.height));
        // Waits one extra frame only when the role image has not loaded. The one-second wait that
        // follows always happens before the capture.
        if (!uiRoleNormalEvent.imageIsLoadOk())
        {
            yield return null;
        }
        yield return WaitForSecondsCache.GetWaitForSeconds(1);
        DataTime(newRT,raw,module);
    }

    /// <summary>
    /// Copies the render texture into a new Texture2D. ReadPixels reads from RenderTexture.active,
    /// so the target is made active and the previous active texture is restored afterwards, leaving
    /// later rendering unaffected. The RawImage then shows a still image that no longer depends on
    /// the camera, so the module can be hidden.
    /// </summary>
    void DataTime(RenderTexture renderTexture,RawImage raw,UIRoleCameraModule module)
    {
        if (renderTexture != null && raw != null)
        {
            int width = renderTexture.width;
            int height = renderTexture.height;
            
            RenderTexture currentRT = RenderTexture.active;

            Texture2D texture2D = new Texture2D(width, height, TextureFormat.ARGB32, false);

            RenderTexture.active = renderTexture;   
            
            texture2D.ReadPixels(new Rect(0, 0, width, height), 0, 0);
            texture2D.Apply();
            
            RenderTexture.active = currentRT;
            
            raw.texture = texture2D;
        }
        if (module !=null)
        {
            // Removes the camera and unregisters the render texture that was just copied.
            HideUIRole(module);
        }
        
        
    }
    public void ShowUIRoleScreenshots(string key, RawImage raw, RoleAttr roleAttr, float scale =  1)
    {
    }
    /// <summary>
    /// Shows the role straight on screen, not through a RawImage: the module gets the same depth as
    /// the given camera and no render texture is registered. The given position is read in that
    /// camera's space and mapped into the module camera's space.
    /// </summary>
    public UIRoleResult ShowUIRole(string key, Vector3 pos, Camera camera, long imageId, long ridePetImage, long dir = 1, long action = 3,
        long useAruaId = 0, long useTileId = 0, long lightEffectId = 0, bool isEnableClick = true)
    {
        Vector3 pos2 = new Vector3(UnityEngine.Random.Range(1, 1000), UnityEngine.Random.Range(1, 1000), 0);
        UIRoleCameraModule module = SingletonMono<UIRoleCameraMgr>.Instance.CreateModule(pos2, isEnableClick);
        
        module.SetDepth(camera);
        module.SetName(key);
        // 转换坐标
        Vector3 screenWorldPos = module.GetMappingPosition(camera, pos);

        GameObject go = Singleton<GoManager>.Instance.getUiRoleNomalGo();
        go.SetActive(true);
        var uiRoleNormalEvent = go.GetComponent<UIRoleNormalEvent>();
        go.transform.position = Vector3.zero;
        go.transform.rotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        
        var role = new Role();
        role.roleAttr.imageId = imageId;
        role.roleAttr.ridePetImage = ridePetImage;
        role.roleAttr.roleType = (int)RoleType.UIROLE;
        role.roleAttr.dir = dir;
        role.roleAttr.action = action;
        role.roleAttr.useAruaId = useAruaId;
        role.roleAttr.useTileId = useTileId;
        role.roleAttr.lightEffectId = lightEffectId;

        // Setting transform.parent keeps the world position, so after reparenting the role stays
        // at the mapped point. Unlike the RawImage path, localPosition is not reset here.
        uiRoleNormalEvent.Init(role, screenWorldPos);
        
        module.AddGameObjectMembers(go);
        
        moduleList.Add(key, module);

        return new UIRoleResult(module, uiRoleNormalEvent, role);
    }
    /// <summary>
    /// The overloads below all forward to the full ShowUIRole. The ones without a Camera argument
    /// use the main camera or the top UI camera, and those ending in useTileId pass lightEffectId
    /// as 0.
    /// </summary>
    public UIRoleResult ShowUIRole(string key, Vector3 pos, Camera camera, RoleAttr roleAttr,  bool isEnableClick = true)
    {
        return ShowUIRole(key ,pos , camera ,roleAttr.imageId, roleAttr.ridePetImage, roleAttr.dir,roleAttr.action,roleAttr.useAruaId,
            roleAttr.useTileId, roleAttr.lightEffectId, isEnableClick);
    }
    public UIRoleResult ShowUIRole(string key, Vector3 pos, RoleAttr roleAttr,  bool isEnableClick = true)
    {
        return ShowUIRole(key ,pos , SingletonMono<CameraMgr>.Instance.MainCamera ,roleAttr.imageId, roleAttr.ridePetImage, roleAttr.dir,roleAttr.action,roleAttr.useAruaId,
            roleAttr.useTileId, roleAttr.lightEffectId, isEnableClick);
    }
    public UIRoleResult ShowUIRole(string key, Vector3 pos,long imageId,long ridePetImage, long dir = 1, long action = 3,
        long useAruaId = 0, long useTileId = 0,  bool isEnableClick = true)
    {
        return ShowUIRole(key,pos,SingletonMono<CameraMgr>.Instance.MainCamera,imageId, ridePetImage, dir,action, useAruaId,
            useTileId,0, isEnableClick);
    }
    public UIRoleResult ShowUIRoleTopCamera(string key, Vector3 pos,long imageId,long ridePetImage, long dir = 1, long action = 3,
        long useAruaId = 0, long useTileId = 0,  bool isEnableClick = true)
    {
        return ShowUIRole(key,pos,SingletonMono<CameraMgr>.Instance.TopUICamera,imageId, ridePetImage, dir,action, useAruaId,
            useTileId,0, isEnableClick);
    }
    
    public UIRoleResult ShowUIRoleTopCamera(string key, Vector3 pos, RoleAttr roleAttr,  bool isEnableClick = true)
    {
        return ShowUIRole(key,pos,SingletonMono<CameraMgr>.Instance.TopUICamera,roleAttr.imageId, roleAttr.ridePetImage, roleAttr.dir,roleAttr.action, roleAttr.useAruaId,
            roleAttr.useTileId,0, isEnableClick);
    }

    /// <summary>
    /// Returns null for an unknown key.
    /// </summary>
    public UIRoleCameraModule FindModule(string key)
    {
        if (moduleList.TryGetValue(key, out UIRoleCameraModule value))
        {
            return value;
        }
        return null;
    }

    /// <summary>
    /// Finds the key by linear search over the values. The break is needed because removing an
    /// entry and then continuing a foreach over the same dictionary would throw.
    /// </summary>
    public void HideUIRole(UIRoleCameraModule module)
    {
        if (moduleList.ContainsValue(module))
        {
            SingletonMono<UIRoleCameraMgr>.Instance.RemoveModule(module);
        }
        foreach (var item in moduleList)
        {
            if (item.Value == module)
            {
                moduleList.Remove(item.Key);
                SingletonTemplate<RTManager>.Instance.UnRegisterRT(item.Key, module.camera);
                break;
            }
        }
        
    }
    /// <summary>
    /// The null checks also catch a camera Unity has already destroyed. In that case the entry is
    /// removed without calling RemoveModule or UnRegisterRT.
    /// </summary>
    public void HideUIRole(string key)
    {
        if (moduleList.ContainsKey(key))
        {
            if (moduleList[key] != null && moduleList[key].camera  != null)
            {
                SingletonMono<UIRoleCameraMgr>.Instance.RemoveModule(moduleList[key]);
                SingletonTemplate<RTManager>.Instance.UnRegisterRT(key, moduleList[key].camera);
            }
            moduleList.Remove(key);
        }
    }
    /// <summary>
    /// Entries are released inside the loop but cleared only after it, since removing them during
    /// the foreach would throw.
    /// </summary>
    public void HideAllUIRole()
    {
        foreach (var item in moduleList)
        {
            SingletonMono<UIRoleCameraMgr>.Instance.RemoveModule(item.Value);
            SingletonTemplate<RTManager>.Instance.UnRegisterRT(item.Key, item.Value.camera);
        }

        moduleList.Clear();
    }
    /// <summary>
    /// Only forgets the keys. Destroying the cameras is left to UIRoleCameraMgr.UnInit.
    /// </summary>
    public override void UnInit()
    {
        moduleList.Clear();
    }
    //角色的RawImage存储 module[key]
    public Dictionary<string, UIRoleCameraModule> moduleList = new Dictionary<string, UIRoleCameraModule>();
}
