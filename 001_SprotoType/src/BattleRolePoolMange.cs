/*
 * Keeps the game objects a battle uses: one role object per battle position, reused across calls,
 * and floating damage/heal numbers in two styles, chosen by a DataManager setting. Role objects
 * are looked up by a long key, reactivated if present and otherwise instantiated from an asset
 * bundle prefab. hideBattleRoleGo deactivates them and keeps them, while recycleBattleRoleGo
 * destroys them and empties the map. Damage objects collect in two lists that hideDamgeHealGo
 * destroys in bulk.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 战斗中对象池管理类
/// </summary>
public class BattleRolePoolMange : SingletonTemplate<BattleRolePoolMange>
{
    /// <summary>
    /// Asset bundle manager captured when this singleton is constructed; every prefab below is
    /// fetched through it.
    /// </summary>
    private AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;

    /// <summary>
    /// Role objects keyed by battle position; a null value counts as absent and is replaced on the
    /// next lookup.
    /// </summary>
    protected Dictionary<long, RoleBattleEvent> m_BattleRoleGoList = new Dictionary<long, RoleBattleEvent>();
    protected List<BattleDamageHealEvent> m_DamageList = new List<BattleDamageHealEvent>();
    protected List<PiaoXue> m_NewDamageList = new List<PiaoXue>();





    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
        recycleBattleRoleGo();
        recycleDamgeHealGo();
    }

    /// <summary>
    /// Returns the cached object for pos, reactivated. A missing or null entry leads to
    /// instantiating ROLE_BATTLE_PREFAB and storing it under pos, overwriting the null entry.
    /// </summary>
    public RoleBattleEvent getRoleBattleGo(long pos)
    {
        if (m_BattleRoleGoList.ContainsKey(pos))
        {
            if (m_BattleRoleGoList[pos] != null)
            {
                m_BattleRoleGoList[pos].gameObject.SetActive(true);
                return m_BattleRoleGoList[pos];
            }
        }
        GameObject prefab = Object.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.ROLE_BATTLE_PREFAB));

        RoleBattleEvent go = prefab.GetComponent<RoleBattleEvent>();
        m_BattleRoleGoList[pos] = go;
        return go;
    }

    public void recycleBattleRoleGo()
    {
        foreach (KeyValuePair<long, RoleBattleEvent> kv in m_BattleRoleGoList)
        {
            if (kv.Value != null)
            {
                Object.Destroy(kv.Value.gameObject);
            }
        }
        m_BattleRoleGoList.Clear();
    }

    public void hideBattleRoleGo()
    {

        foreach (KeyValuePair<long, RoleBattleEvent> kv in m_BattleRoleGoList)
        {
            if (kv.Value != null)
            {
                kv.Value.gameObject.SetActive(false);

                kv.Value.HideBattleRole();
            }
        }
    }

    /// <summary>
    /// Reuse of inactive PiaoXue objects starts only once more than 5 exist; with 5 or fewer, every
    /// call instantiates. Example: with 6 entries where index 2 is inactive, index 2 is reactivated
    /// and returned; if all 6 are active, a seventh is created and added.
    /// </summary>
    public PiaoXue GetNewDamageHealGo()
    {
        PiaoXue t = null;
        if (m_NewDamageList.Count > 5)
        {
            for (int i = 0; i < m_NewDamageList.Count; i++)
            {
                if (!m_NewDamageList[i].gameObject.activeSelf)
                {
                    t = m_NewDamageList[i];
                    t.SetActiveEx(true);
                    break;
                }
            }
        }
        if (t == null)
        {
            t = Object.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.NEW_BATTLE_DAMAGE_HEAL)).GetComponent<PiaoXue>();
            m_NewDamageList.Add(t);
        }
        return t;
    }

    /// <summary>
    /// Instantiates a fresh object on every call and records it so hideDamgeHealGo can destroy it
    /// later.
    /// </summary>
    public BattleDamageHealEvent getDamageHealGo(long battleNo)
    {
        BattleDamageHealEvent DamageHealGo = Object.Instantiate(m_AssetBundleMgr.GetPrefabAssetBundle(AssetBundleEnum.BATTLE_DAMAGE_HEAL)).GetComponent<BattleDamageHealEvent>();
        m_DamageList.Add(DamageHealGo);
        return DamageHealGo;
    }

    public void recycleDamgeHealGo()
    {
    }
    //单个伤害结果回收
    public void hideOneDamgeHealGo(BattleDamageHealEvent BattleDamageHealEvent)
    {
        if (BattleDamageHealEvent.gameObject != null)
            Object.Destroy(BattleDamageHealEvent.gameObject);
    }

    /// <summary>
    /// Only the list matching the current UseNewBattleDamageShow setting is destroyed and cleared;
    /// the other list keeps its entries.
    /// </summary>
    public void hideDamgeHealGo()
    {
        if (SingletonTemplate<DataManager>.Instance.UseNewBattleDamageShow())
        {
            for (int i = 0; i < m_NewDamageList.Count; i++)
            {
                if (m_NewDamageList[i] != null)
                {
                    Object.Destroy(m_NewDamageList[i].gameObject);
                }
            }
            m_NewDamageList.Clear();
        }
        else
        {
            for (int i = 0; i < m_DamageList.Count; i++)
            {
                if (m_DamageList[i] != null)
                {
                    Object.Destroy(m_DamageList[i].gameObject);
                }
            }
            m_DamageList.Clear();
        }    
    }
}
