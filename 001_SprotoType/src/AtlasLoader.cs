/*
 * Loads sprite atlases and particle prefabs from asset bundle files on disk and caches them by
 * name in two singletons. The atlas manager keeps each bundle open and loads the atlas from it
 * again on every call, so Clear is what releases the bundles and the atlases taken from them. The
 * particle manager keeps only the prefab it loaded and closes the bundle at once. Both read the
 * bundle from the byte offset AssetBundleMgr.offsetValue and return null when the file does not
 * load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpriteFrameAssetsMgr : SingletonTemplate<SpriteFrameAssetsMgr>
{
    /// <summary>
    /// Open bundles, keyed by the name as given, while the file name on disk uses its lowercased
    /// form.
    /// </summary>
    private Dictionary<string, AssetBundle> assetsDic = new Dictionary<string, AssetBundle>();

    public UnityEngine.U2D.SpriteAtlas LoadSpriteAtlas(string name)
    {
        ulong additional_value = AssetBundleMgr.offsetValue;
        if (assetsDic.ContainsKey(name))
        {
            UnityEngine.U2D.SpriteAtlas atlas = assetsDic[name].LoadAsset<UnityEngine.U2D.SpriteAtlas>(name);
            atlas.name = name;
            return atlas;
        }
        else
        {
            ulong offset = (ulong)(0 * 2) + additional_value;
            // A crc of 0 skips the checksum test; for example, name "Icons" reads
            // icons.assetbundle from the real asset bundle path.
            AssetBundle bundle = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(string.Format("{0}.assetbundle", name.ToLower())), 0, offset);
            if (bundle)
            {
                assetsDic.Add(name, bundle);
                UnityEngine.U2D.SpriteAtlas atla = bundle.LoadAsset<UnityEngine.U2D.SpriteAtlas>(name);
                atla.name = name;
                return atla;
            }
        }
        return null;
    }

    public void Clear()
    {
        foreach (KeyValuePair<string, AssetBundle> _kvp in assetsDic)
        {
            // Unload(true) also destroys atlases already handed out from the bundle.
            _kvp.Value.Unload(true);
        }
        assetsDic.Clear();
    }
}

public class ParticleAssetsMgr : SingletonTemplate<ParticleAssetsMgr>
{
    /// <summary>
    /// Holds the loaded prefab itself, not its bundle.
    /// </summary>
    private Dictionary<string, GameObject> assetsDic = new Dictionary<string, GameObject>();

    public GameObject LoadPrefab(string name)
    {
        ulong additional_value = AssetBundleMgr.offsetValue;
        if (assetsDic.ContainsKey(name))
        {
            GameObject prefab = assetsDic[name];
            prefab.name = name;
            prefab.SetActive(false);
            return prefab;
        }
        else
        {
            ulong offset = (ulong)(0 * 2) + additional_value;
            // Unlike atlases, the file is looked up on the update path with a "particle" prefix,
            // e.g. "Fire" reads particlefire.assetbundle.
            AssetBundle bundle = AssetBundle.LoadFromFile(Common.GetAssetBundleUpdatePath(string.Format("particle{0}.assetbundle", name.ToLower())), 0, offset);
            if (bundle)
            {
                GameObject asset = bundle.LoadAsset<GameObject>(name);
                assetsDic[name] = asset;
                asset.name = name;
                asset.SetActive(false);
                // Unload(false) frees the bundle but keeps the loaded prefab alive, so later calls
                // are served from assetsDic.
                bundle.Unload(false);
                return asset;
            }
        }
        return null;
    }

    public void Clear()
    {
    }
}

public class AtlasLoader : MonoBehaviour
{
    // Update is called once per frame
    private void Update()
    {
    }
}
