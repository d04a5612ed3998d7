/*
 * Loads map background sprites from per-name asset bundles and caches them by name, and can also
 * hand out an open bundle directly.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.U2D;

public class MapBgAtlasManager : SingletonTemplate<MapBgAtlasManager>
{
    public override void Init()
    {
        UnityEngine.Debug.Log("MapBgAtlasManager init");
        base.Init();
    }
    public override void UnInit()
    {
        base.UnInit();
        ClearAllSpriteAtlas();
    }

    public void ClearAllSpriteAtlas()
    {

        m_spriteList.Clear();
    }

    public Sprite GetMapBgSprite(string name)
    {
        Sprite sprite = null;
        // The cache is checked with the name as passed but filled under its lower-cased form, so
        // only lower-case names hit it; a missing bundle file returns null and caches nothing.
        if (m_spriteList.TryGetValue(name, out sprite))
        {
            return sprite;

        }
        
        name = name.ToLower();
        
        ulong oBJ_OFFSET_VALUE = 0 * 2 + AssetBundleMgr.offsetValue;
        string bundlePath = Common.GetAssetBundleRealPath(name + ".assetbundle");
        if (File.Exists(bundlePath)){
            AssetBundle ab = null;
            ab = AssetBundle.LoadFromFile(bundlePath, 0, oBJ_OFFSET_VALUE);

            if (ab != null)
            {
                sprite = ab.LoadAsset<Sprite>(name);
                m_spriteList[name] = sprite;
            
                ab.Unload(false);
            }
        }


        return sprite;
    }
    public AssetBundle GetMapBgAsset(string name)
    {
        name = name.ToLower();
        ulong oBJ_OFFSET_VALUE = 0 * 2 + AssetBundleMgr.offsetValue;
        string bundlePath = Common.GetAssetBundleRealPath(name + ".assetbundle");
        if (File.Exists(bundlePath))
        {
            // The caller receives the open bundle; nothing here keeps it or unloads it.
            return AssetBundle.LoadFromFile(bundlePath, 0, oBJ_OFFSET_VALUE);
        }
        return null;
    }

    private Dictionary<string, Sprite> m_spriteList = new Dictionary<string, Sprite>();
}
