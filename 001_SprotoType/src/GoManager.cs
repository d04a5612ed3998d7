/*
 * GoManager is a shared registry that creates, reuses and destroys scene GameObjects loaded
 * through AssetBundleMgr. For general prefabs it keeps one nested Pool per AssetBundleEnum. Each
 * Pool stacks inactive idle instances, lists the instances it has handed out, and is created
 * lazily on first use. Particles, battle effects, role models and upgrade effects follow a simpler
 * rule: each get instantiates a fresh copy and records it in a list or dictionary, and the
 * matching recycle or clear method destroys those copies. Map tiles and buildings are keyed by
 * "x_y"; recycling deactivates them and parks them in a reserve list that later gets calls draw
 * from before instantiating.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 动态初始化对象以及释放池缓存管理器
/// </summary>
public class GoManager
{
    /// <summary>
    /// Delegates to Singleton&lt;GoManager&gt;, so callers using Instance share one set of pools
    /// and lists. The public constructor can still make separate instances, each with its own
    /// state.
    /// </summary>
    public static GoManager Instance { get { return Singleton<GoManager>.Instance; } }
    public static Transform PoolParent;

    /// <summary>
    /// Entries are created on first PopGameObject, PushGameObject or GetUseGameObjectsFromPool for
    /// a key. After a full clear, the next use builds a new Pool and fetches the prefab again.
    /// </summary>
    Dictionary<AssetBundleEnum, Pool> m_Pools = new Dictionary<AssetBundleEnum, Pool>();

    /// <summary>
    /// Particle prefabs loaded by PopParticle, cached by id so each bundle asset is loaded only
    /// once; only ReleaseAll destroys these prefabs.
    /// </summary>
    Dictionary<long, GameObject> m_PaticleDic = new Dictionary<long, GameObject>();
    Dictionary<long, Stack<GameObject>> m_PaticleGoDic = new Dictionary<long, Stack<GameObject>>();
    Dictionary<long, List<GameObject>> particleList = new Dictionary<long, List<GameObject>>();
    /// <summary>
    /// Every instance created by PopParticle; ReleaseParticle destroys whatever in this list is
    /// still alive.
    /// </summary>
    List<GameObject> testlist = new List<GameObject>();
    //技能特效
    List<GameObject> m_BattleMagicEffecGoList = new List<GameObject>();
    //光环特效
    List<GameObject> m_BattleAruaEffecGoList = new List<GameObject>();
    //buff特效
    List<GameObject> m_BattleBuffEffecGoList = new List<GameObject>();
    //主城npc，人物
    Dictionary<long, GameObject> m_roleNomalGoList = new Dictionary<long, GameObject>();
    //场景npc
    List<GameObject> m_uiRoleNomalGoList = new List<GameObject>();
    //升级特效
    List<GameObject> m_EnchantmentEffectGo = new List<GameObject>();

    /// <summary>
    /// Live map tiles, at most one per "x_y" key; m_mapTileRecyle holds inactive tiles that any
    /// coordinate can take over.
    /// </summary>
    Dictionary<string, MapTilePrefab> m_mapTileList = new Dictionary<string, MapTilePrefab>();
    List<MapTilePrefab> m_mapTileRecyle = new List<MapTilePrefab>();

    Dictionary<string, MapBuildingPrefab> m_mapBuildList = new Dictionary<string, MapBuildingPrefab>();
    List<MapBuildingPrefab> m_mapBuildRecyle = new List<MapBuildingPrefab>();
    
    /// <summary>
    /// Static so the nested Pool class can reach the bundle manager without a GoManager reference.
    /// </summary>
    static AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;

    public GoManager() { }

    /// <summary>
    /// Forgets every pool's idle stack and the pools themselves without destroying anything, so
    /// idle and in-use instances stay in the scene untracked.
    /// </summary>
    public void Clear()
    {
        foreach (var item in m_Pools)
        {
            item.Value.Clear();
        }
        m_Pools.Clear();

        m_PaticleGoDic.Clear();
        m_PaticleDic.Clear();
    }
    /// <summary>
    /// Destroys both idle and in-use objects of one pool but keeps the Pool entry and its prefab;
    /// an unknown key does nothing.
    /// </summary>
    public void ReleasePool(AssetBundleEnum assetBundleEnum)
    {
        if (m_Pools.ContainsKey(assetBundleEnum))
            m_Pools[assetBundleEnum].ReleaseAll();
    }
    /// <summary>
    /// Destroys the idle objects of every pool, then drops all pools. In-use objects survive but
    /// are no longer tracked, and cached particle prefabs are forgotten without being destroyed.
    /// </summary>
    public void ReleaseFree()
    {
        foreach (var item in m_Pools)
        {
            item.Value.Release();
            item.Value.Clear();
        }
        m_Pools.Clear();

        foreach (var item in m_PaticleGoDic.Values)
        {
            foreach (var go in item)
            {
                Object.Destroy(go.gameObject);
            }
        }
        m_PaticleGoDic.Clear();
        m_PaticleDic.Clear();
    }
    /// <summary>
    /// Like ReleaseFree, but pools whose prefab is on the UI or TopUI layer keep their idle stacks.
    /// m_Pools itself is not cleared, so non-UI pools stay registered with empty stacks and their
    /// in-use lists intact.
    /// </summary>
    public void Release()
    {
        foreach (var item in m_Pools)
        {
            if (item.Value.IsUI()) continue;
            item.Value.Release();
            item.Value.Clear();
        }

        foreach (var item in m_PaticleGoDic.Values)
        {
            foreach (var go in item)
            {
                Object.Destroy(go.gameObject);
            }
        }
        m_PaticleGoDic.Clear();
        m_PaticleDic.Clear();
    }

    /// <summary>
    /// Widest teardown: idle and in-use pooled objects, pooled particle instances and the cached
    /// particle prefabs are all destroyed. Category lists and map tiles are left for their own
    /// recycle methods.
    /// </summary>
    public void ReleaseAll()
    {
        foreach (var item in m_Pools)
        {
            item.Value.ReleaseAll();
            item.Value.Clear();
        }
        m_Pools.Clear();

        foreach (var item in m_PaticleGoDic.Values)
        {
            foreach (var obj in item)
            {
                Object.Destroy(obj.gameObject);
            }
        }
        m_PaticleGoDic.Clear();

        foreach (var item in m_PaticleDic.Values)
        {
            Object.Destroy(item);
        }
        m_PaticleDic.Clear();
    }

    /// <summary>
    /// Creates the pool on demand, pops an active instance, then runs cb with that instance and
    /// data. Example: PopGameObject(type, PopRoleCallback, "UI") returns an object already moved to
    /// the UI layer.
    /// </summary>
    public GameObject PopGameObject(AssetBundleEnum prefabType, PopGoCallback cb = null, object data = null)
    {
        Pool pool;
        if (!m_Pools.TryGetValue(prefabType, out pool))
        {
            pool = new Pool(prefabType);
            m_Pools[prefabType] = pool;
        }

        var go = pool.Pop();

        if (cb != null)
        {
            cb(go, data);

        }
        return go;
    }
    /// <summary>
    /// A null object is logged and rejected before any pool is created. Otherwise cb runs after the
    /// object has been deactivated and stacked.
    /// </summary>
    public void PushGameObject(AssetBundleEnum prefabType, GameObject go, PushGoCallback cb = null)
    {
        if (go == null)
        {
            Debug.LogError(" 空对象压入对象池 ");
            return;
        }
        Pool pool;
        if (!m_Pools.TryGetValue(prefabType, out pool))
        {
            pool = new Pool(prefabType);
            m_Pools[prefabType] = pool;
        }
        pool.Push(go);
        if (cb != null)
            cb(go);
    }

    /// <summary>
    /// data must be a string layer name; the cast throws for any other type.
    /// </summary>
    public void PopRoleCallback(GameObject go, object data)
    {
        var layer = LayerMask.NameToLayer((string)data);
        Common.ChangeLayer(go, layer);
    }

    /// <summary>
    /// Width is fixed at 480 and height defaults to 40. A boxed int in data overrides the height,
    /// e.g. 120 gives a 480x120 size. The object needs a RectTransform.
    /// </summary>
    public void PopItemSubInfoCallback(GameObject go, object data = null)
    {
        var height = 40;
        if (data != null)
            height = (int)data;
        go.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(480, height);
    }
    /// <summary>
    /// The prefab comes from the bundle whose enum value is 10000 plus the id. Example: particleId
    /// 7 reads enum value 10007 and asset "Particle_7.prefab". Each call instantiates a new copy,
    /// and nothing is taken back for reuse.
    /// </summary>
    public GameObject PopParticle(long particleId)
    {
        if (!m_PaticleDic.ContainsKey(particleId))
        {
            m_PaticleDic[particleId] = m_AssetBundleMgr.GetAssetBundle((AssetBundleEnum)(10000 + particleId)).LoadAsset<GameObject>(string.Format("Particle_{0}.prefab", particleId));
        }
        var go = GameObject.Instantiate(m_PaticleDic[particleId]);
        testlist.Add(go);
        return go;
    }
    /// <summary>
    /// Entries already destroyed compare equal to null under Unity's overloaded ==, so they are
    /// skipped and then cleared with the rest.
    /// </summary>
    public void ReleaseParticle()
    {
        for (int i = 0; i < testlist.Count; i++)
        {
            if (testlist[i] != null)
            {
                GameObject.Destroy(testlist[i]);
            }
        }
        testlist.Clear();
    }
    /// <summary>
    /// Destroys the object rather than pooling it, after stopping its coroutines and tweens and
    /// detaching it from its parent. When the Role singleton's logoutFlag is set, it returns at
    /// once and leaves the object untouched.
    /// </summary>
    public void PushParticle(long particleId, GameObject go, PushGoCallback cb = null, bool isRemove = true)
    {
        if (Singleton<Role>.Instance.logoutFlag)
            return;
        if (go == null)
            return;
        go.StopAllCoroutines();
        go.StopDoTween();
        go.transform.SetParent(null);
        if (particleList.ContainsKey(particleId))
        {
            particleList[particleId].Remove(go);
        }
        Object.Destroy(go);

    }

    /// <summary>
    /// 得到单个资源使用过的物体
    /// </summary>
    public List<GameObject> GetUseGameObjectsFromPool(AssetBundleEnum prefabType)
    {
        // Asking about a type that was never used creates its pool and fetches its prefab. The
        // result is a copy, so the caller may push objects while iterating it.
        Pool pool = null;
        if (!m_Pools.TryGetValue(prefabType, out pool))
        {
            pool = new Pool(prefabType);
            m_Pools[prefabType] = pool;
        }
        return new List<GameObject>(pool.GetUseGos());
    }

    //*************************技能特效******************************

    /**
    * 获取技能特效游戏物体
    */
    public GameObject getBattleMagicEffectGo()
    {
        // Each call instantiates a new copy and records it for the recycle method below.
        GameObject go = GameObject.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.BATTLE_MAGIC_EFFECT));
        m_BattleMagicEffecGoList.Add(go);
        return go;
    }

    /**
     * 回收技能特效
     */
    public void recycleBattleMagicEffectGo(bool isAll = false)
    {
        // With isAll, every tracked effect is destroyed. Otherwise only the inactive ones are
        // destroyed and dropped, and active effects stay tracked.
        if (isAll == true)
        {
            for (int i = 0; i < m_BattleMagicEffecGoList.Count; i++)
            {
                if (m_BattleMagicEffecGoList[i] != null)
                {
                    GameObject.Destroy(m_BattleMagicEffecGoList[i]);
                }
            }
            m_BattleMagicEffecGoList.Clear();
        }
        else
        {
            // Candidates are collected first because removing from the list while indexing through
            // it would skip the element after each removal.
            List<GameObject> list = new List<GameObject>();
            for (int i = 0; i < m_BattleMagicEffecGoList.Count; i++)
            {
                if (m_BattleMagicEffecGoList[i] != null && m_BattleMagicEffecGoList[i].activeSelf == false)
                {
                    list.Add(m_BattleMagicEffecGoList[i]);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (m_BattleMagicEffecGoList.Contains(list[i]))
                {
                    GameObject.Destroy(list[i]);
                    m_BattleMagicEffecGoList.Remove(list[i]);
                }
            }
        }
    }

    //****************************************************************

    /// <summary>
	/// 获取光环特效游戏物体
	/// </summary>
	public GameObject getBattleAruaEffectGo()
    {
        // Same get-and-track scheme as the skill effects, using the aura prefab and list.
        GameObject go = GameObject.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.ROLE_BATTLE_ARUA_EFFECT));
        m_BattleAruaEffecGoList.Add(go);
        return go;
    }

    /// <summary>
    /// 回收光环
    /// </summary>
    public void recycleBattleAruaEffectGo(bool isAll = false)
    {
        // With isAll, every aura is destroyed; otherwise only inactive ones go, using the same
        // two-pass collect-then-remove order as the skill effects.
        if (isAll == true)
        {
            for (int i = 0; i < m_BattleAruaEffecGoList.Count; i++)
            {
                if (m_BattleAruaEffecGoList[i] != null)
                {
                    GameObject.Destroy(m_BattleAruaEffecGoList[i]);
                }
            }
            m_BattleAruaEffecGoList.Clear();
        }
        else
        {
            List<GameObject> list = new List<GameObject>();
            for (int i = 0; i < m_BattleAruaEffecGoList.Count; i++)
            {
                if (m_BattleAruaEffecGoList[i] != null && m_BattleAruaEffecGoList[i].activeSelf == false)
                {
                    list.Add(m_BattleAruaEffecGoList[i]);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (m_BattleAruaEffecGoList.Contains(list[i]))
                {
                    GameObject.Destroy(list[i]);
                    m_BattleAruaEffecGoList.Remove(list[i]);
                }
            }
            list.Clear();
        }
    }

    //******************************buff特效****************************

    /**
	* 获取buff特效游戏物体
	*/
    public GameObject getBattleBuffEffectGo()
    {
        // Same get-and-track scheme, using the buff prefab and list.
        GameObject go = GameObject.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.ROLE_BATTLE_BUFF_EFFECT));
        m_BattleBuffEffecGoList.Add(go);
        return go;
    }

    /**
     * 回收buff特效
     */
    public void recycleBattleBuffEffectGo(bool isAll = false)
    {
        // With isAll, every buff effect is destroyed; otherwise only inactive ones are, again
        // collecting before removing.
        if (isAll == true)
        {
            for (int i = 0; i < m_BattleBuffEffecGoList.Count; i++)
            {
                if (m_BattleBuffEffecGoList[i] != null)
                {
                    GameObject.Destroy(m_BattleBuffEffecGoList[i]);
                }
            }
            m_BattleBuffEffecGoList.Clear();
        }
        else
        {
            List<GameObject> list = new List<GameObject>();
            for (int i = 0; i < m_BattleBuffEffecGoList.Count; i++)
            {
                if (m_BattleBuffEffecGoList[i] != null && m_BattleBuffEffecGoList[i].activeSelf == false)
                {
                    list.Add(m_BattleBuffEffecGoList[i]);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (m_BattleBuffEffecGoList.Contains(list[i]))
                {
                    GameObject.Destroy(list[i]);
                    m_BattleBuffEffecGoList.Remove(list[i]);
                }
            }
            list.Clear();
        }
    }

    //******************************场景人物（模型）****************************

    /// <summary>
	/// 得到场景上经常要创建的人物模型游戏物体
	/// </summary>
	public GameObject getRoleNomalGo(long rid)
    {
        // One object per rid. Calling again with the same rid overwrites the entry, and the
        // earlier instance then stays alive but can no longer be reached by clearOneRoleNomalGo or
        // clearAllRoleNomal.
        GameObject go = GameObject.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.ROLE_NORMAL_PREFAB));
        m_roleNomalGoList[rid] = go;
        return go;
    }

    /// <summary>
    /// 回收一个人物模型货物体
    /// </summary>
    public void clearOneRoleNomalGo(long rid)
    {
        // An unknown rid does nothing.
        if (m_roleNomalGoList.ContainsKey(rid))
        {
            GameObject.Destroy(m_roleNomalGoList[rid]);
            m_roleNomalGoList.Remove(rid);
        }
    }

    /// <summary>
    /// 回场景上经常要创建的人物模型游戏物体
    /// </summary>
    public void clearAllRoleNomal()
    {
        foreach (KeyValuePair<long, GameObject> ep in m_roleNomalGoList)
        {
            GameObject.Destroy(ep.Value);
        }
        m_roleNomalGoList.Clear();
    }

    /// <summary>
    /// 得到场景上经常要创建的人物模型游戏物体
    /// </summary>
    public GameObject getUiRoleNomalGo()
    {
        // Not keyed, so these objects can only be destroyed all at once by clearAllUiRoleNomal.
        GameObject go = GameObject.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.UI_ROLE_NORMAL_PREFAB));
        m_uiRoleNomalGoList.Add(go);
        return go;
    }

    /// <summary>
    /// 回场景上经常要创建的人物模型游戏物体
    /// </summary>
    public void clearAllUiRoleNomal()
    {
        for (int i = 0; i < m_uiRoleNomalGoList.Count; i++)
        {
            GameObject.Destroy(m_uiRoleNomalGoList[i]);
        }
        m_uiRoleNomalGoList.Clear();
    }

    //******************************升级特效****************************

    /// <summary>
    /// 得到升级特效游戏物体
    /// </summary>
    public GameObject getEnchantmentEffectGo()
    {
        // There is no per-object recycle; all these objects are destroyed together by
        // recycleAllEnchantmentEffectGo.
        GameObject go = GameObject.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.EnchantmentEffect));
        m_EnchantmentEffectGo.Add(go);
        return go;
    }

    /// <summary>
    /// 回收升级特效货物体
    /// </summary>
    public void recycleAllEnchantmentEffectGo()
    {
        for (int i = 0; i < m_EnchantmentEffectGo.Count; i++)
        {
            GameObject.Destroy(m_EnchantmentEffectGo[i]);
        }
        m_EnchantmentEffectGo.Clear();
    }


    //*************************地表**********************

    public MapTilePrefab getMapTiletGo(int x, int y)
    {
        // Key example: x=3, y=-2 gives "3_-2". Lookup order is the live tile for that key, then
        // the first non-null reserved tile, then a new instance.
        string key = x.ToString() + "_" + y.ToString();
        if (m_mapTileList.ContainsKey(key) && m_mapTileList[key] != null)
        {
            return m_mapTileList[key];
        }
        MapTilePrefab go = null;
        // Null reserve entries are skipped but left in the list; breaking after RemoveAt keeps the
        // removal from shifting the loop index.
        for (int i = 0; i < m_mapTileRecyle.Count; i++)
        {
            if (m_mapTileRecyle[i] != null)
            {
                go = m_mapTileRecyle[i].GetComponent<MapTilePrefab>();
                go.gameObject.SetActive(true);
                m_mapTileRecyle.RemoveAt(i);
                break;
            }
        }
        if (go != null)
        {
            m_mapTileList[key] = go;
            return go;
        }
        else
        {
            go = GameObject.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.MAP_TILE_PREFAB)).GetComponent<MapTilePrefab>();
            m_mapTileList[key] = go;
            return go;
        }
    }

    /// <summary>
    /// Moves a live tile to the reserve in its inactive state; a coordinate with no tile does
    /// nothing.
    /// </summary>
    public void recycleOneMapTiletGo(int x, int y)
    {
        string key = x.ToString() + "_" + y.ToString();
        if (m_mapTileList.ContainsKey(key))
        {
            m_mapTileList[key].gameObject.SetActive(false);
            m_mapTileRecyle.Add(m_mapTileList[key]);
            m_mapTileList.Remove(key);
        }
    }

    /// <summary>
    /// Null entries are dropped from the dictionary without entering the reserve.
    /// </summary>
    public void recycleAllMapTiletGo()
    {
        foreach (var item in m_mapTileList)
        {
            if (item.Value != null)
            {
                item.Value.gameObject.SetActive(false);
                m_mapTileRecyle.Add(item.Value);
            }
        }
        m_mapTileList.Clear();
    }

    /// <summary>
    /// Same lookup order as tiles: the live building for the key, then the first non-null reserved
    /// building, then a new instance.
    /// </summary>
    public MapBuildingPrefab getMapBuildtGo(int x, int y)
    {
        string key = x.ToString() + "_" + y.ToString();
        if (m_mapBuildList.ContainsKey(key) && m_mapBuildList[key] != null)
        {
            return m_mapBuildList[key];
        }
        MapBuildingPrefab go = null;
        for (int i = 0; i < m_mapBuildRecyle.Count; i++)
        {
            if (m_mapBuildRecyle[i] != null)
            {
                go = m_mapBuildRecyle[i];
                go.gameObject.SetActive(true);
                m_mapBuildRecyle.RemoveAt(i);
                break;
            }
        }
        if (go != null)
        {
            m_mapBuildList[key] = go;
            return go;
        }
        else
        {
            go = GameObject.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.MAP_BUILDING_PREFAB)).GetComponent<MapBuildingPrefab>();
            m_mapBuildList[key] = go;
            return go;
        }
    }

    /// <summary>
    /// Moves a live building to the reserve in its inactive state; an unused coordinate does
    /// nothing.
    /// </summary>
    public void recycleOneMapBuildtGo(int x, int y)
    {
        string key = x.ToString() + "_" + y.ToString();
        if (m_mapBuildList.ContainsKey(key))
        {
            m_mapBuildList[key].gameObject.SetActive(false);
            m_mapBuildRecyle.Add(m_mapBuildList[key]);
            m_mapBuildList.Remove(key);
        }
    }

    /// <summary>
    /// Deactivates and reserves every non-null live building, then empties the dictionary.
    /// </summary>
    public void recycleAllMapBuildtGo()
    {
        foreach (var item in m_mapBuildList)
        {
            if (item.Value != null)
            {
                item.Value.gameObject.SetActive(false);
                m_mapBuildRecyle.Add(item.Value);
            }
        }
        m_mapBuildList.Clear();
    }

    /// <summary>
    /// Destroys only the inactive reserves of both buildings and tiles; live entries in
    /// m_mapBuildList and m_mapTileList stay.
    /// </summary>
    public void recycleMapBuildRecyle()
    {
        for (int i = 0; i < m_mapBuildRecyle.Count; i++)
        {
            if (m_mapBuildRecyle[i] != null)
            {
                GameObject.Destroy(m_mapBuildRecyle[i].gameObject);
            }
        }
        m_mapBuildRecyle.Clear();
        for (int i = 0; i < m_mapTileRecyle.Count; i++)
        {
            if (m_mapTileRecyle[i] != null)
            {
                GameObject.Destroy(m_mapTileRecyle[i].gameObject);
            }
        }
        m_mapTileRecyle.Clear();
    }

    /// <summary>
    /// 预加载生成游戏对象池
    /// </summary>
    private class Pool
    {
        /// <summary>
        /// Idle, inactive instances. Pop takes from the top, so the most recently pushed object is
        /// reused first.
        /// </summary>
        Stack<GameObject> pools;

        /// <summary>
        /// 使用中的对象
        /// </summary>
        List<GameObject> usedPools;

        /// <summary>
        /// Fetched once per Pool; every instance this pool creates is cloned from it.
        /// </summary>
        GameObject prefab;

        /// <summary>
        /// The prefab reference is taken before UnAssetBundle is called for the same key.
        /// </summary>
        public Pool(AssetBundleEnum assetBundleEnum)
        {
            prefab = m_AssetBundleMgr.GetPrefabAssetBundle(assetBundleEnum);
            m_AssetBundleMgr.UnAssetBundle(assetBundleEnum);
            pools = new Stack<GameObject>();
            usedPools = new List<GameObject>();
        }

        /// <summary>
        /// 弹出一个对象
        /// </summary>
        /// <returns></returns>
        public GameObject Pop()
        {
            GameObject go = null;
            if (pools.Count > 0)
            {
                go = pools.Pop();
            }
            else
            {
                go = GameObject.Instantiate(prefab);
            }

            // A stacked object that was destroyed elsewhere compares equal to null here. It is
            // then logged and replaced by a fresh instance, so Pop still returns a live, active
            // object.
            if (go != null)
            {
                usedPools.Add(go);
                go.SetActive(true);
            }
            else
            {
                Debug.LogError("从对象池中取出空对象 : " + prefab);
                go = GameObject.Instantiate(prefab);
                usedPools.Add(go);
                go.SetActive(true);
            }
            return go;
        }

        /// <summary>
        /// 压入一个对象
        /// </summary>
        /// <returns></returns>
        public bool Push(GameObject go)
        {
            if (go == null)
            {
                return false;
            }
            // Parented objects get a PoolData component, added only if missing, with DestroyMove
            // set to true.
            if (go.transform.parent != null)
            {
                PoolData poolData = go.GetComponent<PoolData>();
                if (!poolData)
                {
                    poolData = go.AddComponent<PoolData>();
                }
                poolData.DestroyMove = true;
            }
            if (go.activeSelf)
            {
                go.SetActive(false);
            }
            // Nothing checks for duplicates, so pushing the same object twice stacks it twice, and
            // two Pops can hand out the same instance.
            pools.Push(go);
            usedPools.Remove(go);
            return true;
        }

        /// <summary>
        /// Forgets idle objects without destroying them and leaves usedPools as it is.
        /// </summary>
        internal void Clear()
        {
            pools.Clear();
        }

        /// <summary>
        /// Compares the prefab's layer with both the UI and TopUI layers; GoManager.Release uses
        /// this to skip those pools.
        /// </summary>
        public bool IsUI()
        {
            return prefab.layer == LayerMask.NameToLayer("UI") || prefab.layer == LayerMask.NameToLayer("TopUI");
        }

        internal void Release()
        {
            foreach (var item in pools)
            {
                // Objects destroyed elsewhere evaluate false here and are skipped.
                if (item.gameObject)
                {
                    GameObject.Destroy(item.gameObject);
                }
            }
            pools.Clear();
        }

        /// <summary>
        /// Destroys idle objects first, then every in-use object, leaving both collections empty.
        /// </summary>
        internal void ReleaseAll()
        {
            Release();
            foreach (var item in usedPools)
            {
                if (item.gameObject)
                {
                    GameObject.Destroy(item.gameObject);
                }
            }
            usedPools.Clear();
        }

        /// <summary>
        /// Returns a copy, so later Push or Pop calls do not change an array a caller already
        /// holds.
        /// </summary>
        public GameObject[] GetUseGos()
        {
            return usedPools.ToArray();
        }
    }
}
