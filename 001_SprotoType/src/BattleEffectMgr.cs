/*
 * MonoBehaviour singleton that spawns and tracks battle effect objects. Each Show method loads a
 * prefab by name through AssetsBundleManager and instantiates it under this manager's transform.
 * It then places the object, wraps it in a BattleEffectObject or subclass, starts it, and keeps it
 * in a list that Update ticks every Unity frame. Every asset name ever shown is remembered.
 * ClearAll, also run by UnInit, destroys all live effects and then unloads those assets.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleEffectMgr : SingletonMono<BattleEffectMgr>
{
    /// <summary>
    /// Live effects. Update ticks each one, and DestroyBattleEffect or ClearAll take them out.
    /// </summary>
    private List<BattleEffectObject> m_effectObjList =
        new List<BattleEffectObject>();

    /// <summary>
    /// Used as a set of asset names to unload; every value stored is true.
    /// </summary>
    private Dictionary<string, bool> UnLoadAssetsList =
        new Dictionary<string, bool>();

    public static float OutLineAuraEffectParam = 1f;
    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
        ClearAll();
    }

    public void Update()
    {
        // Once per frame, each live effect follows its follower or runs its subclass update.
        for (int i = 0; i < m_effectObjList.Count; i++)
        {
            m_effectObjList[i].Update();
        }
    }

    public void ClearAll()
    {
        // Destroy runs on every non-null entry before the list is cleared.
        for (int i = 0; i < m_effectObjList.Count; i++)
        {
            if (m_effectObjList[i] != null)
            {
                m_effectObjList[i].Destroy();
            }
        }

        m_effectObjList.Clear();

        // Assets are unloaded only after all instances made from them are destroyed.
        foreach (var it in UnLoadAssetsList)
        {
            SingletonTemplate<AssetsBundleManager>.Instance.UnLoadAssets(it.Key, true);
        }
        UnLoadAssetsList.Clear();
    }

    #region 战场特效

    /// <summary>
    /// A durtion of -1 keeps the effect until it is destroyed. Any other value makes
    /// BattleEffectObject.Start schedule its removal after that many seconds. Leaving size at its
    /// default of (0,0,0) keeps the prefab's own scale.
    /// </summary>
    public BattleEffectObject ShowBattleEffect(string name, Vector3 pos, float durtion = -1, Transform follower = null,
        EUnityLayer unityLayer = EUnityLayer.Role, Vector3 size = default(Vector3))
    {
        // The name is recorded before loading, and repeated names collapse to one key, so ClearAll
        // unloads each asset once.
        UnLoadAssetsList[name] = true;
        var obj = UnityEngine.GameObject.Instantiate(SingletonTemplate<AssetsBundleManager>.Instance.LoadAssets<GameObject>(EAssetsType.BattleEffect,name), this.transform);
        obj.name = name;
        obj.SetLayer(unityLayer, true);
        obj.transform.position = pos;
        // A zero vector means no size was given, so a requested scale of exactly zero cannot be
        // applied.
        if (size != default(Vector3))
        {
            obj.transform.localScale = size;
        }

        var battleEffectObj = new BattleEffectObject(obj, durtion, follower);
        m_effectObjList.Add(battleEffectObj);
        battleEffectObj.Start();
        return battleEffectObj;
    }
    #endregion


    #region 战场角色效果
    /// <summary>
    /// Same steps as ShowBattleEffect, but it loads from the RoleTile asset type and wraps the
    /// object in a RoleTileEffect so its sorting order can be set.
    /// </summary>
    public RoleTileEffect ShowRoleTile(string name, Vector3 pos, float durtion = -1, Transform follower = null,
        EUnityLayer unityLayer = EUnityLayer.Role, Vector3 size = default(Vector3))
    {
        UnLoadAssetsList[name] = true;
        var obj = UnityEngine.GameObject.Instantiate(SingletonTemplate<AssetsBundleManager>.Instance.LoadAssets<GameObject>(EAssetsType.RoleTile,name), this.transform);
        obj.name = name;
        obj.SetLayer(unityLayer, true);
        obj.transform.position = pos;
        if (size != default(Vector3))
        {
            obj.transform.localScale = size;
        }

        var battleEffectObj = new RoleTileEffect(obj, durtion, follower);
        m_effectObjList.Add(battleEffectObj);
        battleEffectObj.Start();
        return battleEffectObj;
    }
    #endregion
    
    /// <summary>
    /// BT is built by reflection with the arguments (GameObject, float, Transform,
    /// BattleEffectParam), so BT needs a four-parameter constructor that accepts them, as
    /// OutLineAuraEffect has. The base three-parameter constructor would not match.
    /// </summary>
    public BattleEffectObject ShowBattleEffect<BT>(string name, Vector3 pos, float durtion = -1, Transform follower = null,
    EUnityLayer unityLayer = EUnityLayer.Role,
    BattleEffectParam param = null) where BT : BattleEffectObject
    {
        UnLoadAssetsList[name] = true;
        var obj = UnityEngine.GameObject.Instantiate(SingletonTemplate<AssetsBundleManager>.Instance.LoadAssets<GameObject>(EAssetsType.BattleEffect,name), this.transform);
        obj.name = name;
        // Unlike the other overloads, this one takes no size argument; a subclass such as
        // OutLineAuraEffect sets its own scale.
        obj.SetLayer(unityLayer, false);
        obj.transform.position = pos;

        var battleEffectObj = System.Activator.CreateInstance(typeof(BT), new object[] { obj, durtion, follower, param }) as BattleEffectObject;
        m_effectObjList.Add(battleEffectObj);
        battleEffectObj.Start();
        return battleEffectObj;
    }

    public void DestroyBattleEffect(BattleEffectObject battleEffectObject)
    {
        // Only effects still tracked are destroyed. A second call for the same effect, or a timed
        // removal after ClearAll, does nothing.
        if (battleEffectObject != null && m_effectObjList.Contains(battleEffectObject))
        {
            m_effectObjList.Remove(battleEffectObject);
            battleEffectObject.Destroy();
        }
    }
}
