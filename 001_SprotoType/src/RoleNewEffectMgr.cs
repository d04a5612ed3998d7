/*
 * Caches effect asset bundles, and the NewEffectPrefebMgr component of each bundle's main prefab,
 * both keyed by bundle name, and tracks one effect per role. LoadEffectAssetBundle reads a bundle
 * from disk only once, then takes the game object named like the bundle. clearNewEffect drops a
 * role's entry and destroys the effect object passed in.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 角色UI效果管理类
/// </summary>
public class RoleNewEffectMgr : SingletonTemplate<RoleNewEffectMgr>
{
    //资源缓存
    private Dictionary<string, AssetBundle> m_AssetList = new Dictionary<string, AssetBundle>();
    private Dictionary<string, NewEffectPrefebMgr> m_NewEffectPrefebList = new Dictionary<string, NewEffectPrefebMgr>();
    private Dictionary<RoleNormalEvent, NewEffectPrefebMgr> m_RoleList = new Dictionary<RoleNormalEvent, NewEffectPrefebMgr>();

    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
    }

    void LoadEffectAssetBundle(string abName)
    {

        AssetBundle abAsset;
        // A cached bundle skips the disk load. A missing file logs an error and returns without
        // caching anything, so the next call tries again.
        if (!m_AssetList.TryGetValue(abName, out abAsset))
        {
            string path = Common.GetAssetBundleRealPath(string.Format("{0}.assetbundle", abName));
            // The offset passed to LoadFromFile is AssetBundleMgr.offsetValue, the number of bytes
            // skipped at the start of the file before the bundle data.
            var offset = (ulong)0 * 2 + AssetBundleMgr.offsetValue;
            if (!File.Exists(path))
            {
                Debug.LogError("neweffect ab is not exsit:" + abName);
                return;
            }
            abAsset = AssetBundle.LoadFromFile(path, 0, offset);
            m_AssetList[abName] = abAsset;
        }

        if (abAsset != null && !m_NewEffectPrefebList.ContainsKey(abName))
        {
            // The prefab inside the bundle must carry the bundle's own name.
            var go = abAsset.LoadAsset<GameObject>(abName);
            var NewEffectPrefebMgr = go.GetComponent<NewEffectPrefebMgr>();

            m_NewEffectPrefebList[abName] = NewEffectPrefebMgr;
        }
    }

    public void clearNewEffect(RoleNormalEvent role, NewEffectPrefebMgr NewEffectPrefebMgr)
    {
        if (m_RoleList.ContainsKey(role))
        {
            m_RoleList.Remove(role);

        }
        if (NewEffectPrefebMgr != null)
        {
            GameObject.Destroy(NewEffectPrefebMgr.gameObject);
            NewEffectPrefebMgr = null;
        }
    }

}
