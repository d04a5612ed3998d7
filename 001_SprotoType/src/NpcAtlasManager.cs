/*
 * Loads NPC portrait and head icon sprites from asset bundles on disk and caches them by id.
 * Portraits are spread over several bundles chosen by id range. Each bundle stays loaded in
 * m_abSave, so later ids in the same range load from memory, and ClearAllSpriteAtlas unloads those
 * bundles. Head icons are read a whole bundle at a time and every sprite in it is cached under its
 * numeric name; the bundle is then unloaded while its sprites are kept.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NpcAtlasManager : SingletonTemplate<NpcAtlasManager>
{
    Dictionary<int, AssetBundle> m_abSave = new Dictionary<int, AssetBundle>();

    Dictionary<long, Sprite> m_spriteList = new Dictionary<long, Sprite>();

    Dictionary<long, Sprite> m_headIconList = new Dictionary<long, Sprite>();
    public override void Init()
    {
        Debug.Log("NpcAtlasManager init");
        base.Init();
    }
    public override void UnInit()
    {
        base.UnInit();
        ClearAllSpriteAtlas();
    }
    public void ClearAllSpriteAtlas()
    {
        foreach (var v in m_abSave)
        {
            if (v.Value != null)
            {
                // Unload(true) also destroys assets already loaded from the bundle, so the sprite
                // cache is emptied right after.
                v.Value.Unload(true);
            }
        }
        m_spriteList.Clear();
        m_abSave.Clear();
    }
    public Sprite GetNpcStaticSprite(int imageId)
    {
        if (m_spriteList.ContainsKey(imageId))
        {
            return m_spriteList[imageId];
        }
        // Maps the id to a bundle suffix by range. For example, 16500 falls in 16461 to 16999 and
        // loads npcstaticpic_16461.assetbundle, and any id of 50190 or above uses 18000.
        int bundleType = -1;
        if (imageId < 16000)
        {
            bundleType = 0;
        }
        else if (imageId >= 16000 && imageId < 16461)
        {
            bundleType = 16000;
        }
        else if (imageId >= 16461 && imageId < 17000)
        {
            bundleType = 16461;
        }
        else if (imageId >= 17000 && imageId < 50190)
        {
            bundleType = 17000;
        }
        else
        {
            bundleType = 18000;
        }
        if (bundleType < 0)
        {
            Debug.LogError("NPC图片丢失：" + imageId);
            return GetNpcStaticSprite(19999);
        }
        Sprite sprite = null;
        if (!m_abSave.ContainsKey(bundleType) || m_abSave[bundleType] == null)
        {
            ulong offset = AssetBundleMgr.offsetValue;

            var bundle = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath((string.Format("npcstaticpic_{0}.assetbundle", bundleType))), 0, offset);
            if (bundle)
            {
                sprite = bundle.LoadAsset<Sprite>(imageId.ToString());
                m_abSave[bundleType] = bundle;
            }
        }
        else
        {

            sprite = m_abSave[bundleType].LoadAsset<Sprite>(imageId.ToString());
        }
        // A missing sprite falls back to id 19999, and the equality test ends the recursion when
        // 19999 itself is missing.
        if (sprite == null)
        {
            Debug.LogError("NPC图片丢失：" + imageId);
            return imageId == 19999 ? null : GetNpcStaticSprite(19999);
        }
        m_spriteList[imageId] = sprite;
        return sprite;
    }
    public Sprite GetHeadSprite(long headId)
    {
        if (m_headIconList.ContainsKey(headId))
        {
            Debug.Log("headId1:" + headId);
            return m_headIconList[headId];
        }

        Sprite sprite = null;
        ulong offset = AssetBundleMgr.offsetValue;
        // Ids of 100000 or more read the bundle whose name has suffix 1, followed by the UI
        // version.
        var suffix = string.Empty;
        if (headId >= 100000)
            suffix = "1";

        var assetbundleName = string.Format("headicon{0}{1}.assetbundle", suffix, SingletonTemplate<UIAtlasManager>.Instance.m_uiversion);
        var bundle = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(assetbundleName), 0, offset);
        if (bundle)
        {
            sprite = bundle.LoadAsset<Sprite>(headId.ToString());
            // Every sprite name in the bundle must parse as a number, because Convert.ToInt64
            // throws otherwise.
            var assets = bundle.LoadAllAssets<Sprite>();
            for (var i = 0; i < assets.Length; ++i)
            {
                m_headIconList[Convert.ToInt64(assets[i].name)] = assets[i];
            }
            bundle.Unload(false);
            Debug.Log("headId2:" + headId + "#" + assetbundleName);
        }
        return sprite;
    }
}
