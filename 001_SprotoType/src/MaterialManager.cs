/*
 * Caches Material objects by name and destroys them all on UnInit. GetMaterial creates a material
 * on first use from the shader found under that name. AddMaterial stores materials the caller made
 * under any name, and the cache then owns every material it holds.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 材质球管理器
/// </summary>
public class MaterialManager : SingletonTemplate<MaterialManager>
{
    /// <summary>
    /// 获得一个材质，按名字查找
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public Material GetMaterial(string name)
    {
        Material targetMat = null;
        if (matDic.TryGetValue(name, out targetMat))
        {
            return targetMat;
        }
        else
        {
            // On a miss the name is passed to Shader.Find as a shader name, and the new material
            // is cached, so later calls with the same name share that one instance.
            targetMat = new Material(Shader.Find(name));
            AddMaterial(name, targetMat);
        }

        return targetMat;
    }

    /// <summary>
    /// 创建当次帧指定渲染组件的材质球属性
    /// </summary>
    public MaterialPropertyBlock BindMaterialProperty(Renderer renderer)
    {
        // Setting an empty block replaces the renderer's per-renderer overrides; values written to
        // the returned block take effect only once the caller passes it to SetPropertyBlock again.
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        renderer.SetPropertyBlock(block);

        return block;
    }

    #region Private Func

    Dictionary<string, Material> matDic = new Dictionary<string, Material>();

    /// <summary>
    /// 添加一个材质，之后可以用GetMaterial取出
    /// </summary>
    /// <param name="name"></param>
    /// <param name="material"></param>
    public void AddMaterial(string name, Material material)
    {
        // A duplicate name keeps the existing material and only logs a warning; the passed
        // material is neither stored nor destroyed.
        if (!matDic.ContainsKey(name))
        {
            matDic.Add(name, material);
        }
        else
        {
            Debug.LogWarning(string.Format("材质{0}已经包含了！", name));
        }
    }

    /// <summary>
    /// 移除一个材质
    /// </summary>
    public void RemoveMaterial(string name)
    {
        Material targetMat = null;
        if (matDic.TryGetValue(name, out targetMat))
        {
            GameObject.DestroyImmediate(targetMat);
            matDic.Remove(name);
        }
        else
        {
            Debug.LogWarning(string.Format("没有找到材质{0}", name));
        }
    }

    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();

        foreach (var material in matDic.Values)
        {
            GameObject.DestroyImmediate(material);
        }
        matDic.Clear();
    }
    #endregion
}
