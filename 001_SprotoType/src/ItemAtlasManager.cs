/*
 * Resolves item image ids to sprites. Id ranges from a config text inside an asset bundle, read at
 * Init, map each id to an atlas, and that atlas's bundle is loaded on first use. Bundles, atlases
 * and looked-up sprites stay cached until ClearAllItemSpriteAtlas unloads the bundles and empties
 * the caches, which UnInit calls.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.U2D;
using Object = UnityEngine.Object;

/// <summary>
/// \brief 道具合图管理器
/// </summary>
public class ItemAtlasManager : SingletonTemplate<ItemAtlasManager>
{
    //道具配置
    private Dictionary<int, int[]> m_ItemList = new Dictionary<int, int[]>();
    //道具图集缓存
    private Dictionary<int, SpriteAtlas> m_ItemSpriteAtlasDict = new Dictionary<int, SpriteAtlas>();

    /// <summary>
    /// Bundles stay loaded so the atlases taken from them remain usable, and are all unloaded
    /// together on clear.
    /// </summary>
    private Dictionary<int, AssetBundle> m_abSave = new Dictionary<int, AssetBundle>();

    /// <summary>
    /// Per-image cache, which also holds null for ids that resolved to no sprite.
    /// </summary>
    private Dictionary<long, Sprite> m_spriteList = new Dictionary<long, Sprite>();

    public override void Init()
    {
        Debug.Log("ItemAtlasManager init");
        base.Init();
        ReadTxtAb();
    }

    public override void UnInit()
    {
        base.UnInit();
        ClearAllItemSpriteAtlas();
    }

    public void ClearAllItemSpriteAtlas()
    {
        foreach (var pair in m_abSave)
        {
            if (pair.Value != null)
            {
                // Unload(true) also destroys assets loaded from the bundle, such as the cached
                // atlases.
                pair.Value.Unload(true);
            }
        }
        m_spriteList.Clear();
        m_abSave.Clear();
        m_ItemSpriteAtlasDict.Clear();
    }


    /// <summary>
    /// Checks the per-image cache first, then the first range in m_ItemList, in enumeration order,
    /// that contains the id. It then uses the cached atlas or loads its bundle. Example: with a row
    /// 1000,1999,3, id 1500 selects atlas 3, loads itemalt_3.assetbundle and asks it for the sprite
    /// named 1500.
    /// </summary>
    public Sprite GetItemSprite(int imageId)
    {
        int atlasId = -1;
        SpriteAtlas atlas = null;
        Sprite resultSprite = null;
        if (m_spriteList.ContainsKey(imageId))
        {
            return m_spriteList[imageId];
        }
        // 找到道具对应的图集
        foreach (var pair in m_ItemList)
        {
            if (imageId >= pair.Value[0] && imageId <= pair.Value[1])
            {
                atlasId = pair.Key;
                break;
            }
        }
        // A sprite found through an already cached atlas is returned here without being stored in
        // m_spriteList.
        if (m_ItemSpriteAtlasDict.TryGetValue(atlasId, out atlas))
        {
 
            resultSprite = atlas.GetSprite(imageId.ToString());
            return resultSprite;
        }

        // If no range matched, atlasId stays -1, nothing is loaded and null is cached for the id.
        if (atlasId >= 0)
        {
            // Shifting 0 gives 0, so the offset equals AssetBundleMgr.offsetValue, passed as the
            // byte offset of the bundle within the file.
            ulong offset = (ulong)(0 << 8) + AssetBundleMgr.offsetValue;
            AssetBundle ab = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(string.Format("itemalt_{0}.assetbundle", atlasId)), 0, offset);
            if (ab)
            {
                atlas = ab.LoadAsset<SpriteAtlas>("itemalt_" + atlasId);
                m_abSave[atlasId] = ab;
            }
            if (atlas)
            {
                resultSprite = atlas.GetSprite(imageId.ToString());
                m_ItemSpriteAtlasDict[atlasId] = atlas;

            }
        }

        m_spriteList[imageId] = resultSprite;
        return resultSprite;
    }

    /// <summary>
    /// 读取资源文件（图集配置文件）
    /// 列数据：ID0 ID1 图集ID
    /// </summary>
    private void ReadTxtAb()
    {
        TextAsset textAsset = null;
        AssetBundle itemAb = null;
        ulong offset = (ulong)(0 << 8) + AssetBundleMgr.offsetValue;
       itemAb = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath("itemaltlist.assetbundle"), 0, offset);
        if (itemAb != null)
        {
            textAsset = itemAb.LoadAsset<TextAsset>("ItemAltList.txt");
        }

        if (textAsset != null)
        {
            // Lines without a comma are skipped. The third column is the atlas id and becomes the
            // key, so a repeated atlas id keeps only its last range. A conversion error stops
            // parsing at that row and keeps the rows read before it.
            string[] readLst = textAsset.text.Split('\n');
            m_ItemList.Clear();

            try
            {
                for (int i = 0; i < readLst.Length; i++)
                {
                    if (readLst[i].IndexOf(',') > -1)
                    {
                        string[] tempLst = readLst[i].Split(',');

                        int id0 = Convert.ToInt32(tempLst[0]);
                        int id1 = Convert.ToInt32(tempLst[1]);
                        int imageId = Convert.ToInt32(tempLst[2]);

                        m_ItemList[imageId] = new int[2] { id0, id1 };
                    }
                }
            }
            catch (Exception)
            {
                Debug.Log("读取道具图集配置文件失败");
            }
        }
        if (itemAb != null)
        {
            // The rows are already parsed into m_ItemList, so the config bundle is unloaded along
            // with its text asset.
            itemAb.Unload(true);
        }
    }

}
