/*
 * Keeps one decorative tile object per role GameObject, built from prefabs that are read out of
 * per-name asset bundle files and cached by bundle name. InitNewTile and InitNewTileForUI hand
 * back the role's existing tile when the requested bundle name matches the one recorded for it.
 * Otherwise they destroy the old tile and clone a new one, then park it at a far-off point until
 * SetNewTilePos places it. Two dictionaries, role to instance and role to bundle name, are kept in
 * step by every path that adds or removes a tile. UnInit unloads the separately held emoticon
 * bundle and destroys all tracked tiles.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RoleTileMgr : SingletonTemplate<RoleTileMgr>
{
    /// <summary>
    /// Held open between calls; ClearTileAsset unloads it with true, which also destroys assets
    /// that were loaded from it.
    /// </summary>
    private AssetBundle m_TileImageAssetBundle;

    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
        ClearTileAsset();
        ClearAllTile();
    }

    private void ClearTileAsset()
    {
        if (m_TileImageAssetBundle != null)
        {
            m_TileImageAssetBundle.Unload(true);
            m_TileImageAssetBundle = null;
        }
    }

    /// <summary>
    /// Destroys every live tile instance and empties both role maps together, so that no name entry
    /// survives without its instance.
    /// </summary>
    public void ClearAllTile()
    {
        foreach (var v in m_TileList)
        {
            if (v.Value != null)
            {
                UnityEngine.Object.Destroy(v.Value);
            }
        }
        m_TileList.Clear();
        m_TileNameList.Clear();
    }
    
    /// <summary>
    /// Loads the emoticon bundle at most once, since a non-null field returns early. A missing file
    /// only logs, and the field stays null.
    /// </summary>
    private void LoadNewTileImageAsset()
    {
        if (m_TileImageAssetBundle != null)
            return;
        string realPath = Common.GetAssetBundleRealPath("emoticon.assetbundle");
        if (!System.IO.File.Exists(realPath))
        {
            UnityEngine.Debug.LogError("emoticon.assetbundle not found");
            return;
        }
        m_TileImageAssetBundle = AssetBundle.LoadFromFile(realPath, 0, offset);
    }

    /// <summary>
    /// Read once when the manager is constructed and passed to every LoadFromFile here as the byte
    /// offset at which bundle data starts inside the file.
    /// </summary>
    ulong offset = AssetBundleMgr.offsetValue;
    /// <summary>
    /// Prefab cache keyed by bundle name. The asset inside each bundle has the same name as the
    /// bundle.
    /// </summary>
    Dictionary<string, GameObject> m_TileObjAssetBundleList = new Dictionary<string, GameObject>();

    /// <summary>
    /// A cached prefab is returned without touching disk. Otherwise the bundle is opened, the
    /// prefab is taken out, activated so its clones start active, and cached. Unload(false) then
    /// frees the bundle while the loaded prefab stays usable. A missing file logs and returns null.
    /// </summary>
    private GameObject LoadNewTileGameObjectAsset(string abName)
    {
        if (m_TileObjAssetBundleList.ContainsKey(abName))
        {
            return m_TileObjAssetBundleList[abName];
        }
        string realPath = Common.GetAssetBundleRealPath(abName + ".assetbundle");
        if (!System.IO.File.Exists(realPath))
        {
            UnityEngine.Debug.LogError(abName + ".assetbundle not found");
            return null;
        }
        AssetBundle mTileImageAssetBundleTemp = AssetBundle.LoadFromFile(realPath, 0, offset);
        GameObject tileObj = mTileImageAssetBundleTemp.LoadAsset<GameObject>(abName);
        tileObj.SetActive(true);
        m_TileObjAssetBundleList[abName] = tileObj;
        mTileImageAssetBundleTemp.Unload(false);
        return tileObj;
    }

    /// <summary>
    /// Gives an untracked clone parented under the given transform. Clones made here are not
    /// recorded in the role maps, so ClearAllTile does not destroy them.
    /// </summary>
    public GameObject InitNewTileForOther(string abName, Transform uiTransForm)
    {
        return UnityEngine.Object.Instantiate(LoadNewTileGameObjectAsset(abName), uiTransForm);
    }

    /// <summary>
    /// Same reuse-or-rebuild logic as InitNewTile, except the new clone goes under the caller's
    /// transform. Example: a role last given "a" that asks for "a" again gets its old instance
    /// reactivated; if it asks for "b", the "a" instance is destroyed and a "b" clone replaces it.
    /// </summary>
    public GameObject InitNewTileForUI(GameObject roleGo, string abName, Transform uiTransForm)
    {
        GameObject go = null;
        // Reuse needs the recorded bundle name to equal abName exactly.
        if (m_TileNameList.ContainsKey(roleGo) && m_TileNameList[roleGo] == abName)
        {
            if (m_TileList.ContainsKey(roleGo))
            {
                m_TileList[roleGo].SetActive(true);
                go = m_TileList[roleGo];
            }
            else
            {
                UnityEngine.Debug.LogError("InitNewTileForUI error!!!");
            }
        }
        else
        {
            // Both map entries are dropped before rebuilding so that the two maps agree again
            // after the new entries are written.
            if (m_TileNameList.ContainsKey(roleGo))
            {
                m_TileNameList.Remove(roleGo);
            }
            if (m_TileList.ContainsKey(roleGo))
            {
                UnityEngine.Object.Destroy(m_TileList[roleGo]);
                m_TileList.Remove(roleGo);
            }
            go = UnityEngine.Object.Instantiate(LoadNewTileGameObjectAsset(abName), uiTransForm);
            m_TileList[roleGo] = go;
            m_TileNameList[roleGo] = abName;
        }
        // Every returned tile is placed at a distant point. The caller is expected to move it with
        // SetNewTilePos.
        go.transform.position = new Vector2(9999, 9999);
        return go;
    }

    /// <summary>
    /// rid is used only in the error log. New clones are parented under RoleUIMgr's GameObject, so
    /// that object must already exist.
    /// </summary>
    public GameObject InitNewTile(GameObject roleGo, string abName, long rid)
    {
        GameObject go = null;
        if (m_TileNameList.ContainsKey(roleGo) && m_TileNameList[roleGo] == abName)
        {
            if (m_TileList.ContainsKey(roleGo))
            {
                m_TileList[roleGo].SetActive(true);
                go = m_TileList[roleGo];
            }
            else
            {
                UnityEngine.Debug.LogError("InitNewTile error rid :" + rid);
            }
        }
        else
        {
            if (m_TileNameList.ContainsKey(roleGo))
            {
                m_TileNameList.Remove(roleGo);
            }
            if (m_TileList.ContainsKey(roleGo))
            {
                UnityEngine.Object.Destroy(m_TileList[roleGo]);
                m_TileList.Remove(roleGo);
            }
            go = UnityEngine.Object.Instantiate(LoadNewTileGameObjectAsset(abName), RoleUIMgr.Instance.gameObject.transform);
            m_TileList[roleGo] = go;
            m_TileNameList[roleGo] = abName;
        }
        go.transform.position = new Vector2(9999, 9999);
        return go;
    }

    public void SetNewTilePos(GameObject tile, Vector2 _Vector2)
    {
        if (tile != null)
        {
            tile.transform.position = _Vector2;
        }
    }

    /// <summary>
    /// Role GameObject to its live tile instance; paired with m_TileNameList.
    /// </summary>
    Dictionary<GameObject, GameObject> m_TileList = new Dictionary<GameObject, GameObject>();
    Dictionary<GameObject, string> m_TileNameList = new Dictionary<GameObject, string>();

    /// <summary>
    /// Destroys the passed tile, which may be null, and forgets the role in both maps even when the
    /// tile was already gone.
    /// </summary>
    public void ClearNewTile(GameObject roleGo, GameObject tile)
    {
        if (tile != null)
        {
            UnityEngine.Object.Destroy(tile);
        }
        if (m_TileList.ContainsKey(roleGo))
        {
            m_TileList.Remove(roleGo);
        }
        if (m_TileNameList.ContainsKey(roleGo))
        {
            m_TileNameList.Remove(roleGo);
        }
    }
}
