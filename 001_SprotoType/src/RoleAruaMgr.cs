/*
 * Creates, reuses and destroys aura effect instances parented to role GameObjects, with one
 * singleton holding every lookup. Each prefab is loaded once per bundle name from its asset bundle
 * file and kept in a cache. Each Init method instantiates the cached prefab under the role and
 * records the instance in a per-role dictionary for its slot. Most Init methods return the
 * recorded instance, reactivated, instead of creating another. The matching Clear method removes
 * the record and destroys the given instance, so a later Init builds a new one.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using Data;
/// <summary>
/// 角色光效管理
/// </summary>
public class RoleAruaMgr : SingletonTemplate<RoleAruaMgr>
{
    /// <summary>
    /// Passed as the byte offset to AssetBundle.LoadFromFile, so bundle files are read starting
    /// that many bytes in.
    /// </summary>
    ulong offset = AssetBundleMgr.offsetValue;
    /// <summary>
    /// Prefab cache keyed by bundle name; entries are never removed, so each bundle is loaded from
    /// disk once.
    /// </summary>
    Dictionary<string, AruaOrderMgr> m_AruaObjAssetBundleList = new Dictionary<string, AruaOrderMgr>();
    /// <summary>
    /// Slot for InitNewNormalArua, which always creates a new instance and overwrites the record
    /// for the role.
    /// </summary>
    Dictionary<GameObject, AruaOrderMgr> m_NormalAruaRoleList = new Dictionary<GameObject, AruaOrderMgr>();
    /// <summary>
    /// Front and back slots for InitNewArua and ClearRoleNewArua.
    /// </summary>
    Dictionary<GameObject, AruaOrderMgr> m_FrontAruaRoleList = new Dictionary<GameObject, AruaOrderMgr>();
    Dictionary<GameObject, AruaOrderMgr> m_AruaRoleList = new Dictionary<GameObject, AruaOrderMgr>();


    /// <summary>
    /// Front and back slots for InitNewItemArua and ClearRoleNewItemArua.
    /// </summary>
    Dictionary<GameObject, AruaOrderMgr> m_FrontItemAruaRoleList = new Dictionary<GameObject, AruaOrderMgr>();
    Dictionary<GameObject, AruaOrderMgr> m_AruaItemRoleList = new Dictionary<GameObject, AruaOrderMgr>();

    /// <summary>
    /// A separate pair for InitNewItemAruaA and ClearRoleNewItemAruaA, so a role can hold one
    /// instance in each item pair at once.
    /// </summary>
    Dictionary<GameObject, AruaOrderMgr> m_FrontItemAruaRoleListA = new Dictionary<GameObject, AruaOrderMgr>();
    Dictionary<GameObject, AruaOrderMgr> m_AruaItemRoleListA = new Dictionary<GameObject, AruaOrderMgr>();

    public override void Init()
    {
        base.Init();
    }
    public override void UnInit()
    {
        base.UnInit();
    }

    /// <summary>
    /// 清理光效信息
    /// </summary>
    /// <param name="roleGo"></param>
    /// <param name="AruaOrderMgr"></param>
    public void ClearRoleNewItemAruaA(GameObject roleGo, AruaOrderMgr AruaOrderMgr, bool isFront)
    {
        // Removes the role's record from the chosen slot and destroys the instance passed in,
        // which need not be the one recorded; a null instance only removes the record.
        if (isFront)
        {
            if (m_FrontItemAruaRoleListA.ContainsKey(roleGo))
            {
                m_FrontItemAruaRoleListA.Remove(roleGo);
            }
        }
        else
        {
            if (m_AruaItemRoleListA.ContainsKey(roleGo))
            {
                m_AruaItemRoleListA.Remove(roleGo);
            }
        }
        if (AruaOrderMgr != null)
        {
            GameObject.Destroy(AruaOrderMgr.gameObject);
            AruaOrderMgr = null;
        }
    }

    /// <summary>
    /// 清理光效信息
    /// </summary>
    /// <param name="roleGo"></param>
    /// <param name="AruaOrderMgr"></param>
    public void ClearRoleNewItemArua(GameObject roleGo, AruaOrderMgr AruaOrderMgr, bool isFront)
    {
        // Same rule as the A variant, acting on the other item pair.
        if (isFront)
        {
            if (m_FrontItemAruaRoleList.ContainsKey(roleGo))
            {
                m_FrontItemAruaRoleList.Remove(roleGo);
            }
        }
        else
        {
            if (m_AruaItemRoleList.ContainsKey(roleGo))
            {
                m_AruaItemRoleList.Remove(roleGo);
            }
        }
        if (AruaOrderMgr != null)
        {
            GameObject.Destroy(AruaOrderMgr.gameObject);
            AruaOrderMgr = null;
        }

    }
    /// <summary>
    /// When the role already has an instance in the chosen slot, it is reactivated and returned
    /// whatever id is passed, so switching to another id needs the Clear call first. Otherwise the
    /// prefab newarua_{id} is instantiated under the role and recorded.
    /// </summary>
    public AruaOrderMgr InitNewItemArua(GameObject roleGo, int id, bool isFront)
    {
        if (isFront)
        {
            if (m_FrontItemAruaRoleList.ContainsKey(roleGo))
            {
                m_FrontItemAruaRoleList[roleGo].gameObject.SetActive(true);

                return m_FrontItemAruaRoleList[roleGo];
            }
        }
        else
        {
            // The null test also catches an instance already destroyed through Unity, and a new
            // one is then made and recorded.
            if (m_AruaItemRoleList.ContainsKey(roleGo) && m_AruaItemRoleList[roleGo]!=null)
            {
                m_AruaItemRoleList[roleGo].gameObject.SetActive(true);

                return m_AruaItemRoleList[roleGo];
            }
        }
        string fileName = string.Format("newarua_{0}", id);
        AruaOrderMgr AruaOrderMgr = GameObject.Instantiate<AruaOrderMgr>(LoadNewAruaGameObjectAsset(fileName), roleGo.transform);
        if (isFront)
        {
            m_FrontItemAruaRoleList[roleGo] = AruaOrderMgr;
        }
        else
        {
            m_AruaItemRoleList[roleGo] = AruaOrderMgr;
        }

        return AruaOrderMgr;
    }


    public AruaOrderMgr InitNewItemAruaA(GameObject roleGo, int id, bool isFront)
    {
        Debug.Log("aaaaaaaaaa");
        if (isFront)
        {
            // Same reuse rule as InitNewItemArua, with the null test on both slots.
            if (m_FrontItemAruaRoleListA.ContainsKey(roleGo) && m_FrontItemAruaRoleListA[roleGo] != null)
            {
                m_FrontItemAruaRoleListA[roleGo].gameObject.SetActive(true);

                return m_FrontItemAruaRoleListA[roleGo];
            }
        }
        else
        {
            if (m_AruaItemRoleListA.ContainsKey(roleGo) && m_AruaItemRoleListA[roleGo] != null)
            {
                Debug.Log("bbbbbbbbbbb");
                m_AruaItemRoleListA[roleGo].gameObject.SetActive(true);

                return m_AruaItemRoleListA[roleGo];
            }
        }
        string fileName = string.Format("newarua_{0}", id);
        AruaOrderMgr AruaOrderMgr = GameObject.Instantiate<AruaOrderMgr>(LoadNewAruaGameObjectAsset(fileName), roleGo.transform);
        Debug.Log("ccccccccccccccc");
        if (isFront)
        {
            m_FrontItemAruaRoleListA[roleGo] = AruaOrderMgr;
        }
        else
        {
            m_AruaItemRoleListA[roleGo] = AruaOrderMgr;
        }

        return AruaOrderMgr;
    }
    /// <summary>
    /// 清理光效信息
    /// </summary>
    /// <param name="roleGo"></param>
    /// <param name="AruaOrderMgr"></param>
    public void ClearRoleNewArua(GameObject roleGo, AruaOrderMgr AruaOrderMgr, bool isFront = false)
    {
        // isFront defaults to false, so callers omitting it clear the back slot.
        if (isFront)
        {
            if (m_FrontAruaRoleList.ContainsKey(roleGo))
            {
                m_FrontAruaRoleList.Remove(roleGo);
            }
        }
        else
        {
            if (m_AruaRoleList.ContainsKey(roleGo))
            {
                m_AruaRoleList.Remove(roleGo);
            }
        }
        if (AruaOrderMgr != null)
        {
            GameObject.Destroy(AruaOrderMgr.gameObject);
            AruaOrderMgr = null;
        }
    }
    /// <summary>
    /// 清理光效信息
    /// </summary>
    /// <param name="roleGo"></param>
    /// <param name="AruaOrderMgr"></param>
    public void ClearNormalNewArua(GameObject roleGo, AruaOrderMgr AruaOrderMgr)
    {
        if (m_NormalAruaRoleList.ContainsKey(roleGo))
        {
            m_NormalAruaRoleList.Remove(roleGo);
        }
        if (AruaOrderMgr != null)
        {
            GameObject.Destroy(AruaOrderMgr.gameObject);
            AruaOrderMgr = null;
        }
    }
    /// <summary>
    /// Never reuses: each call instantiates a new effect and replaces the role's record, and any
    /// earlier instance is not destroyed here.
    /// </summary>
    public AruaOrderMgr InitNewNormalArua(GameObject roleGo, int id)
    {
        string fileName = string.Format("newarua_{0}", id);
        AruaOrderMgr AruaOrderMgr = GameObject.Instantiate<AruaOrderMgr>(LoadNewAruaGameObjectAsset(fileName), roleGo.transform);
        m_NormalAruaRoleList[roleGo] = AruaOrderMgr;
        return AruaOrderMgr;
    }
    /// <summary>
    /// Reactivates and returns the role's recorded instance in the chosen slot regardless of id;
    /// only a role without a record gets a new instance of newarua_{id}.
    /// </summary>
    public AruaOrderMgr InitNewArua(GameObject roleGo, int id, bool isFront)
    {
        if (isFront)
        {
            if (m_FrontAruaRoleList.ContainsKey(roleGo))
            {
                m_FrontAruaRoleList[roleGo].gameObject.SetActive(true);

                return m_FrontAruaRoleList[roleGo];
            }
        }
        else
        {
            if (m_AruaRoleList.ContainsKey(roleGo))
            {
                m_AruaRoleList[roleGo].gameObject.SetActive(true);

                return m_AruaRoleList[roleGo];
            }
        }
        string fileName = string.Format("newarua_{0}", id);
        AruaOrderMgr AruaOrderMgr = GameObject.Instantiate<AruaOrderMgr>(LoadNewAruaGameObjectAsset(fileName), roleGo.transform);
        if (isFront)
        {
            m_FrontAruaRoleList[roleGo] = AruaOrderMgr;
        }
        else
        {
            m_AruaRoleList[roleGo] = AruaOrderMgr;
        }

        return AruaOrderMgr;
    }
    /// <summary>
    /// 载入光效资源
    /// </summary>
    /// <param name="abName"></param>
    /// <returns></returns>
    AruaOrderMgr LoadNewAruaGameObjectAsset(string abName)
    {
        // A cache hit returns the same prefab component to every caller; instances come only from
        // Instantiate on it.
        if (m_AruaObjAssetBundleList.ContainsKey(abName))
        {
            return m_AruaObjAssetBundleList[abName];
        }
        string newFile = Common.GetAssetBundleRealPath(abName + ".assetbundle");
        // A missing file logs an error and returns null without caching, so later calls try the
        // disk again.
        if (!File.Exists(newFile))
        {
            Debug.LogError(abName + ".assetbundle not found");
            return null;
        }
        // CRC 0 skips the CRC check.
        AssetBundle ab = AssetBundle.LoadFromFile(newFile, 0, offset);
        // The asset inside the bundle must have the same name as the bundle and carry an
        // AruaOrderMgr component.
        AruaOrderMgr go = ab.LoadAsset<GameObject>(abName).GetComponent<AruaOrderMgr>();
        m_AruaObjAssetBundleList[abName] = go;
        // Unload(false) frees the bundle but keeps the loaded prefab, which is what the cache
        // holds.
        ab.Unload(false);
        return go;
    }
}
