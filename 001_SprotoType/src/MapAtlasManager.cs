/*
 * Caches map sprites, map data and map effect objects loaded from asset bundles, and keeps a pool
 * of tile objects. GetMapBuild and GetMapTile share one sprite cache keyed by Id. Each also keeps
 * its own atlas cache keyed by the Id's group base, and loads a group's bundle only on a miss.
 * GetMapData keeps at most one map data bundle open, while GetMapTxObj and DelMapTx pair an effect
 * object with its bundle by name. ShowFightBg and ShowMapBg remember the last ids they applied, so
 * an unchanged id skips reloading.
 */
using Data;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.U2D;


public class MapAtlasManager : SingletonTemplate<MapAtlasManager>
{
    
    public override void Init()
    {
        UnityEngine.Debug.Log("MapAtlasManager init");
        base.Init();
        IsUseNewMap();
    }
    public override void UnInit()
    {
        base.UnInit();
        ClearAllSpriteAtlas();
        ClearAllMapTx();
    }

    /// <summary>
    /// Drops every cached sprite and atlas reference and unloads the open map data bundle with its
    /// assets; effect objects and the tile pool are left alone.
    /// </summary>
    public void ClearAllSpriteAtlas()
    {
        ClearSpriteList();
        ClearMapData();
        ClearMapBuild();
        ClearMapTile();

    }
    public void ClearSpriteList()
    {
        m_spriteList.Clear();
    }

    /// <summary>
    /// Sets m_IsUseNewMap to true when the MapBuildUseNew UI config entry exists with showFlg set;
    /// it never sets the flag back to false, so once true it stays true for the singleton's life.
    /// </summary>
    public bool IsUseNewMap()
    {
        UiManagerDefine ui = Common.m_Configs.GetUiManagerByID("MapBuildUseNew");
        if (ui != null && ui.showFlg)
        {
            m_IsUseNewMap = true;
            return true;
        }
        else
        {
            return false;
        }

    }


    public MapTilePrefab GetMapTileGo()
    {
        MapTilePrefab mapTilePrefab;
        // A pooled tile counts as free when its x position is exactly 99999; the first free one is
        // moved back to the origin and returned, so a tile is released by parking it at x = 99999.
        for (int i = 0; i < m_mapTileGoList.Count; i++)
        {
            if (m_mapTileGoList[i].transform.position.x == 99999)
            {
                m_mapTileGoList[i].transform.position = Vector3.zero;
                return m_mapTileGoList[i];
            }
        }

        // No free tile was found, so a new one is instantiated from the MAP_TILE_PREFAB bundle
        // asset and added to the pool, which therefore only grows.
        mapTilePrefab = GameObject.Instantiate(
            Singleton<AssetBundleMgr>.Instance.GetPrefabAssetBundle(AssetBundleEnum.MAP_TILE_PREFAB))
            .GetComponent<MapTilePrefab>();
        m_mapTileGoList.Add(mapTilePrefab);
        Debug.Log("get");
        return mapTilePrefab;
    }
    public Sprite GetMapBuild(int Id)
    {

        // Builds are grouped by hundreds: Id 12345 gives index 12300, so every Id from 12300 to
        // 12399 comes from the same atlas and bundle.
        int index = (Id / 100) * 100;
        SpriteAtlas atlas = null;
        Sprite sprite = null;

        // The sprite cache is shared with GetMapTile, so an Id already cached by either method is
        // returned here without looking at the build atlases.
        if (m_spriteList.TryGetValue(Id, out sprite))
        {
            return sprite;
        }
        if (m_buildSpriteAtlasList.TryGetValue(index, out atlas))
        {
            sprite = atlas.GetSprite(Id.ToString());
            m_spriteList[Id] = sprite;
            return sprite;
        }

        string bundlePath;
        string SpriteAtlasname;

        // The flag picks between the two bundle sets: for index 12300 the bundle is
        // mapbuild_12300.assetbundle or newmapbuild_12300.assetbundle, and the atlas asset inside
        // is mapbuild_12300 or newmapbuild_12300.
        if (!m_IsUseNewMap)
        {
            bundlePath = Common.GetAssetBundleRealPath(string.Format("mapbuild_{0}.assetbundle", index));
            SpriteAtlasname = "mapbuild";
        }
        else
        {
            bundlePath = Common.GetAssetBundleRealPath(string.Format("newmapbuild_{0}.assetbundle", index));
            SpriteAtlasname = "newmapbuild";
        }

        // The term 0 * 2 is zero, so the offset is just AssetBundleMgr.offsetValue; LoadFromFile
        // takes it as the byte offset where bundle data starts, and crc 0 means no CRC check.
        ulong offsetValue = 0 * 2 + AssetBundleMgr.offsetValue;
        // A missing bundle file returns null without caching anything, so a later call tries
        // again.
        if (!File.Exists(bundlePath))
        {
            Debug.LogError("mapbuild ab is not exsit:" + Id.ToString() + " index:" + index.ToString() + " path:" + bundlePath);
            return null;
        }

        AssetBundle ab = null;
        ab = AssetBundle.LoadFromFile(bundlePath, 0, offsetValue);

        if (ab != null)
        {
            atlas = ab.LoadAsset<SpriteAtlas>(SpriteAtlasname + "_" + index);
        }

        else
        {
            Debug.LogError("mapbuild ab is null:" + Id.ToString() + " index:" + index.ToString());
        }

        if (atlas)
        {
            sprite = atlas.GetSprite(Id.ToString());
            m_buildSpriteAtlasList[index] = atlas;
            // Unload(false) frees the bundle's file data but keeps the loaded atlas, which stays
            // usable through m_buildSpriteAtlasList.
            ab.Unload(false);
        }
        // The result is cached even when null, so after a failed load every later call for this Id
        // returns null from the cache instead of retrying.
        m_spriteList[Id] = sprite;
        return sprite;
    }
    public void ClearMapBuild()
    {
        m_buildSpriteAtlasList.Clear();
    }
    public Sprite GetMapTile(int Id)
    {

        // Tiles are grouped by thousands: Id 4567 gives index 4000, the bundle
        // maptile_4000.assetbundle or newmaptile_4000.assetbundle, and the atlas asset
        // maptile_4000 or newmaptile_4000.
        int index = (Id / 1000) * 1000;
        SpriteAtlas atlas = null;
        Sprite sprite = null;
        if (m_spriteList.TryGetValue(Id, out sprite))
        {
            return sprite;
        }
        if (m_tileSpriteAtlasList.TryGetValue(index, out atlas))
        {
            sprite = atlas.GetSprite(Id.ToString());
            m_spriteList[Id] = sprite;
            return sprite;
        }
        string bundlePath;
        string SpriteAtlasname;
        if (!m_IsUseNewMap)
        {
            bundlePath = string.Format("maptile_{0}.assetbundle", index);
            SpriteAtlasname = "maptile";
        }
        else
        {
            bundlePath = string.Format("newmaptile_{0}.assetbundle", index);
            SpriteAtlasname = "newmaptile";
        }

        ulong offsetValue = 0 * 2 + AssetBundleMgr.offsetValue;
        AssetBundle ab = null;
        // Unlike GetMapBuild there is no File.Exists check; if LoadFromFile returns null it is
        // logged and a null sprite is then cached for this Id.
        ab = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(bundlePath), 0, offsetValue);

        if (ab != null)
        {
            atlas = ab.LoadAsset<SpriteAtlas>(SpriteAtlasname + "_" + index);
        }
        else
        {
            Debug.LogError("maptile ab is null:" + Id.ToString() + " index:" + index.ToString());
        }

        if (atlas)
        {
            sprite = atlas.GetSprite(Id.ToString());
            m_tileSpriteAtlasList[index] = atlas;
            ab.Unload(false);
        }
        m_spriteList[Id] = sprite;
        return sprite;
    }

    public void ClearMapTile()
    {
        m_tileSpriteAtlasList.Clear();
    }


    public byte[] GetMapData(int mapId)
    {

        ulong oBJ_OFFSET_VALUE = 0 * 2 + AssetBundleMgr.offsetValue;

        TextAsset txt = null;
        string bundlePath = string.Format("mapdata_{0}.assetbundle", mapId);
        // The previous map data bundle and its assets are unloaded first, so at most one map data
        // bundle is open at a time.
        ClearMapData();
        AssetBundle ab = null;
        ab = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(bundlePath), 0, oBJ_OFFSET_VALUE);

        if (ab != null)
        {
            // The asset name is the map id followed by .txt, e.g. map 7 loads asset 7.txt from
            // mapdata_7.assetbundle.
            txt = ab.LoadAsset<TextAsset>(mapId + ".txt");
            // The bundle is kept open rather than unloaded so the TextAsset stays alive until the
            // next GetMapData or ClearMapData.
            m_lastMapDataAb = ab;
        }
        else
        {
            Debug.LogError("mapdata ab is null:" + mapId.ToString());
        }

        if (txt != null)
        {
            return txt.bytes;
        }
        else
        {
            Debug.LogError("mapdata bytes is null:" + mapId.ToString());
        }
        return null;
    }
    public byte[]  GetMapDataByTool(int mapId)
    {
        // Reads the raw file named after the map id, e.g. 7.txt, from the asset bundle folder
        // without opening any bundle; a missing file returns null.
        string mapDataPath = Common.GetAssetBundleRealPath(mapId + ".txt");
        
        if (!File.Exists(mapDataPath)){
            return null;
        }

        return File.ReadAllBytes(mapDataPath);

    }
    public void ClearMapData()
    {
        if (m_lastMapDataAb != null)
        {
            // Unload(true) also destroys the assets loaded from this bundle, including the
            // TextAsset read by GetMapData.
            m_lastMapDataAb.Unload(true);
            m_lastMapDataAb = null;
        }
    }

    /// <summary>
    /// Destroys the effect object created by GetMapTxObj for this name and unloads its bundle with
    /// all its assets; each dictionary is handled on its own, and a key whose stored value is null
    /// is left in place.
    /// </summary>
    public void DelMapTx(string name)
    {
        if (m_mapTxList.ContainsKey(name))
        {
            if (m_mapTxList[name] != null)
            {
                GameObject.Destroy(m_mapTxList[name]);
                m_mapTxList.Remove(name);
            }
        }
        if (m_mapTxAssetList.ContainsKey(name))
        {
            if (m_mapTxAssetList[name] != null)
            {
                m_mapTxAssetList[name].Unload(true);
                m_mapTxAssetList.Remove(name);
            }
        }
    }
    public GameObject GetMapTxObj(string name)
    {
        // An existing instance is reactivated and reused, so its bundle is not loaded a second
        // time.
        if (m_mapTxList.ContainsKey(name))
        {
            if (m_mapTxList[name] != null)
            {
                m_mapTxList[name].SetActive(true);
                return m_mapTxList[name];
            }
        }

        ulong oBJ_OFFSET_VALUE = 0 * 2 + AssetBundleMgr.offsetValue;
        // The bundle file name is lower-cased while the dictionaries and the prefab asset name
        // keep the name as passed, e.g. FightTx loads fighttx.assetbundle and the asset FightTx.
        string bundlePath = Common.GetAssetBundleRealPath(string.Format("{0}.assetbundle", name.ToLower()));
        AssetBundle ab = null;
        if (File.Exists(bundlePath))
        {
            ab = AssetBundle.LoadFromFile(bundlePath, 0, oBJ_OFFSET_VALUE);
        }

        if (ab != null)
        {
            // The bundle stays loaded and is stored under the same key as the instance, so
            // DelMapTx or ClearAllMapTx can release both together.
            m_mapTxAssetList[name] = ab;
            GameObject fightBgGo = GameObject.Instantiate(ab.LoadAsset<GameObject>(name));
            m_mapTxList[name] = fightBgGo;
            fightBgGo.SetActive(true);
            return fightBgGo;
        }

        return null;
    }
    public void SetMapTxActive(string name, bool active)
    {
        if (m_mapTxList.ContainsKey(name))
        {
            if (m_mapTxList[name] != null)
            {
                m_mapTxList[name].SetActive(active);
            }
        }
    }

    /// <summary>
    /// Destroys every effect object and unloads every effect bundle with its assets, then resets
    /// the tracked ids and effect name so the next ShowFightBg or ShowMapBg reloads its sprite and
    /// effect.
    /// </summary>
    private void ClearAllMapTx()
    {
        UnityEngine.Debug.LogError("ClearAllMapTx");
        foreach (var item in m_mapTxList)
        {
            GameObject.Destroy(item.Value);
        }
        m_mapTxList.Clear();

        foreach (var item in m_mapTxAssetList)
        {
            item.Value.Unload(true);
        }
        m_mapTxAssetList.Clear();

        curMapFightBgId = 0;
        m_lastMapTxName = "";
        curMapBgId = 0;
    }
    /// <summary>
    /// These hold the last fight and map background ids applied to the camera sprites and the last
    /// effect name shown; 0 or an empty name means none, and a matching value lets the Show methods
    /// skip reloading.
    /// </summary>
    private int curMapFightBgId;
    private string m_lastMapTxName;
    private int curMapBgId;

    public void ShowFightBg(int fightBg, bool show)
    {
        // Nothing happens while CameraMgr has no map background camera, and the tracked ids keep
        // their values.
        if (CameraMgr.Instance.MapBgCamera != null)
        {
            if (show && fightBg > 0)
            {
                CameraMgr.Instance.m_fightBg.gameObject.SetActive(true);
                CameraMgr.Instance.m_mapBg.gameObject.SetActive(false);
                CameraMgr.Instance.setMapBgCamera(true);
                // The sprite is fetched only when the id changes: showing 3 twice loads it once,
                // while hiding in between resets the id to 0, so the next show of 3 loads it
                // again.
                if (curMapFightBgId != fightBg)
                {
                    CameraMgr.Instance.m_fightBg.sprite = Singleton<AssetBundleMgr>.Instance.GetMapFightBg(fightBg);
                    curMapFightBgId = fightBg;
                }

                string txName = Singleton<MapLogic>.Instance.m_CurMapInfo.mapTxName;
                // A positive battle map id whose MapNameDefine has a non-empty txName overrides
                // the current map's effect name.
                long battleMapId = Singleton<BattleLogic>.Instance.getBattleRealMapId();
                if (battleMapId > 0)
                {
                    UnityEngine.Debug.Log("battleMap！！：" + battleMapId);
                    Data.MapNameDefine newMapDef = Common.m_Configs.GetMapNameByID((int)battleMapId);
                    if (newMapDef != null && !string.IsNullOrEmpty(newMapDef.txName))
                    {
                        if (txName != newMapDef.txName)
                        {
                            UnityEngine.Debug.Log(" newMapDef.txName:" + newMapDef.txName);
                            txName = newMapDef.txName;
                        }
                    }
                }

                // On a change the old effect is destroyed and unloaded before the new one is
                // loaded and passed to GameUIManager.ShowMapTx; an empty new name just removes the
                // old effect.
                if (m_lastMapTxName != txName)
                {
                    if (!string.IsNullOrEmpty(m_lastMapTxName))
                    {
                        DelMapTx(m_lastMapTxName);
                    }
                    if (!string.IsNullOrEmpty(txName))
                    {
                        GameObject go = GetMapTxObj(txName);

                        if (go != null)
                        {
                            SingletonMono<GameUIManager>.Instance.ShowMapTx(go);
                        }


                    }
                }
                else if (!string.IsNullOrEmpty(m_lastMapTxName))
                {
                    // The name is the same as last time, so the kept object is shown again without
                    // reloading.
                    SetMapTxActive(m_lastMapTxName, true);
                }
                m_lastMapTxName = txName;
            }
            else
            {
                CameraMgr.Instance.m_fightBg.gameObject.SetActive(false);
                CameraMgr.Instance.setMapBgCamera(false);
                curMapFightBgId = 0;

                if (!string.IsNullOrEmpty(m_lastMapTxName))
                {

                    // Hiding only deactivates the effect, which stays loaded so showing the same
                    // name again reuses it.
                    SetMapTxActive(m_lastMapTxName, false);


                }
            }


        }
    }

    public void ShowMapBg(int mapBg, bool show)
    {
        if (CameraMgr.Instance.MapBgCamera != null)
        {
            if (show && mapBg > 0)
            {
  
                // Unlike ShowFightBg this does not touch m_fightBg, and hiding here calls
                // setMapBgCamera(false), the same call that hiding the fight background makes.
                CameraMgr.Instance.setMapBgCamera(true);
                CameraMgr.Instance.m_mapBg.gameObject.SetActive(true);
                if (curMapBgId != mapBg)
                {
                    CameraMgr.Instance.m_mapBg.sprite = Singleton<AssetBundleMgr>.Instance.GetMapBg(mapBg);
                    curMapBgId = mapBg;
                }

            }
            else
            {
                CameraMgr.Instance.m_mapBg.gameObject.SetActive(false);
                CameraMgr.Instance.setMapBgCamera(false);
                curMapBgId = 0;
            }


        }
    }




    /// <summary>
    /// This is the bundle behind the last GetMapData result, kept open until the next GetMapData or
    /// ClearMapData.
    /// </summary>
    private AssetBundle m_lastMapDataAb;
    private bool m_IsUseNewMap;
    /// <summary>
    /// Tile atlases are keyed by the thousands base from GetMapTile, and build atlases by the
    /// hundreds base from GetMapBuild.
    /// </summary>
    private Dictionary<long, SpriteAtlas> m_tileSpriteAtlasList = new Dictionary<long, SpriteAtlas>();

    private Dictionary<long, SpriteAtlas> m_buildSpriteAtlasList = new Dictionary<long, SpriteAtlas>();
   

    /// <summary>
    /// Sprites by Id for both tiles and builds, including cached null results.
    /// </summary>
    private Dictionary<long, Sprite> m_spriteList = new Dictionary<long, Sprite>();


    /// <summary>
    /// Effect objects and their bundles, both keyed by the name as passed to GetMapTxObj.
    /// </summary>
    private Dictionary<string, GameObject> m_mapTxList = new Dictionary<string, GameObject>();
    private Dictionary<string, AssetBundle> m_mapTxAssetList = new Dictionary<string, AssetBundle>();


    /// <summary>
    /// Pool of tile objects; GetMapTileGo adds to it and none of the clear methods touch it.
    /// </summary>
    private List<MapTilePrefab> m_mapTileGoList = new List<MapTilePrefab>();
}
