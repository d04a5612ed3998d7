/*
 * Loads UI assets from named asset bundles and keeps each bundle open in m_abSave until it is
 * recycled. Callers go through LoadUISpriteAssetBundle, which opens a bundle once under a
 * lowercased key, and then load sprites, prefabs, audio clips or render textures from it. Sprites
 * are also cached per bundle in m_UiSpriteList. Some bundle names get the m_uiversion suffix read
 * from config in Init, so Init must run before those lookups.
 */
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;

public class UIAtlasManager : SingletonTemplate<UIAtlasManager>
{
    private TMP_SpriteAsset m_TMP_SpriteAsset;
    /// <summary>
    /// Open bundles keyed by lowercased name.
    /// </summary>
    private Dictionary<string, AssetBundle> m_abSave = new Dictionary<string, AssetBundle>();

    /// <summary>
    /// Suffix appended to some bundle names, as in "uispr_cow" through GetABName.
    /// </summary>
    public string m_uiversion;
    
    /// <summary>
    /// Sprite cache: bundle name, then sprite name, then Sprite.
    /// </summary>
    private Dictionary<string, Dictionary<string, Sprite>> m_UiSpriteList = new Dictionary<string, Dictionary<string, Sprite>>();
    public override void Init()
    {
        Debug.Log("UIAtlasManager init"); 
        base.Init();
        m_uiversion = Common.m_Configs.GetUiManagerByID("UIVersionName").abname;
    }
    
    public override void UnInit()
    {
        base.UnInit();
        
    }       

    public Sprite LoadUISpriteFromAbAssetBundle(string abName, string spriteName)
    {
        if (!LoadUISpriteAssetBundle(abName))
        {
            Debug.LogError($"[UIAtlasManager] Failed to load AssetBundle: {abName}");
            return null;
        }
        if (!m_UiSpriteList.ContainsKey(abName))
        {
            m_UiSpriteList[abName] = new Dictionary<string, Sprite>();
        }

        Sprite sprite;
        // A hit returns the cached sprite without touching the bundle. A failed load is not
        // cached, so it is retried on the next call.
        if (!m_UiSpriteList[abName].TryGetValue(spriteName, out sprite))
        {
            sprite = m_abSave[abName].LoadAsset<Sprite>(spriteName);
            if (sprite != null)
            {
                m_UiSpriteList[abName][spriteName] = sprite;
            }
            else
            {
                Debug.LogError($"[UIAtlasManager] Failed to load sprite: {spriteName} from AssetBundle: {abName}");
            }
        }
        else
        {
            Debug.LogError($"[UIAtlasManager] Sprite found in cache: {spriteName}");
        }

        return sprite;
    }
    
    public GameObject LoadUIObjFromAbAssetBundle(string abName, string objName)
    {
        if (!LoadUISpriteAssetBundle(abName))
        {
            return null;
        }
        return m_abSave[abName].LoadAsset<GameObject>(objName);
    }
    
    public TMP_SpriteAsset LoadTmpSpAssetFromAbAssetBundle(string abName, string objName)
    {
        // One sprite asset is cached for the whole manager; once set, it is returned whatever
        // abName or objName is passed.
        if (m_TMP_SpriteAsset!=null)
        {
            return m_TMP_SpriteAsset;
        }
        string tmpAssetBundlePath = Common.GetAssetBundleRealPath(abName + ".assetbundle");

        if (File.Exists(tmpAssetBundlePath))
        {
            ulong offset = 0 * AssetBundleMgr.offsetValue * 2 + AssetBundleMgr.offsetValue;
            var asset = AssetBundle.LoadFromFile(tmpAssetBundlePath, 0, offset);
            if (asset != null)
            {
                m_TMP_SpriteAsset = asset.LoadAsset<TMP_SpriteAsset>(objName);
                // Unload(false) releases the bundle but keeps the loaded sprite asset alive; the
                // bundle is not added to m_abSave.
                asset.Unload(false);
            }
        }

        return m_TMP_SpriteAsset;
    }
    
    public AudioClip LoadUIAudioClipFromAbAssetBundle(string abName, string objName)
    {
        if (!LoadUISpriteAssetBundle(abName))
        {
            return null;
        }
        return m_abSave[abName].LoadAsset<AudioClip>(objName);
    }

    public RenderTexture LoadUIRdFromAbAssetBundle(string abName, string objName)
    {
        if (!LoadUISpriteAssetBundle(abName))
        {
            return null;
        }
        return m_abSave[abName].LoadAsset<RenderTexture>(objName);
    }

    /// <summary>
    /// 加载UI ab
    /// </summary>
    private bool LoadUISpriteAssetBundle(string name)
    {
        // Lowercased so one bundle is not opened twice under different casing.
        name = name.ToLower();
        
        // 检查AssetBundle是否已经加载
        if (m_abSave.ContainsKey(name))
        {
            Debug.LogError($"[UIAtlasManager] AssetBundle already loaded: {name}");
            // A bundle that is already open counts as success.
            return true;
        }

        string tmpAssetBundlePath = Common.GetAssetBundleRealPath(name + ".assetbundle");
        
        if (File.Exists((tmpAssetBundlePath)))
        {
            ulong offset = 0 * AssetBundleMgr.offsetValue * 2 + AssetBundleMgr.offsetValue;
            var asset = AssetBundle.LoadFromFile(tmpAssetBundlePath, 0, offset);

            if (asset!=null)
            {
                Debug.Log($"[UIAtlasManager] AssetBundle loaded successfully: {name}");
                m_abSave[name] = asset;
                return true;
            }
            else
            {
                Debug.LogError($"[UIAtlasManager] Failed to load AssetBundle from file: {tmpAssetBundlePath}");
            }
        }
        else
        {
            Debug.LogError($"[UIAtlasManager] AssetBundle file not found: {tmpAssetBundlePath}");
        }
        // A missing file or a failed open both return false, and callers then return null.
        return false;
    }

    public void RecycleUIAssetBundle(string abName)
    {
        // Lowercased to match the keys stored by LoadUISpriteAssetBundle.
        abName = abName.ToLower();
        if (m_UiSpriteList.ContainsKey(abName))
        {
            // The sprite cache is dropped first because Unload(true) destroys the sprites it
            // references.
            m_UiSpriteList[abName].Clear();
            m_UiSpriteList.Remove(abName);
        }

        if (m_abSave.ContainsKey(abName) && m_abSave[abName] != null)
        {
            m_abSave[abName].Unload(true);
            m_abSave.Remove(abName);
        }
    }

    private void RecycleAllUIAssetBundle()
    {
        foreach (KeyValuePair<string, AssetBundle> item in m_abSave)
        {
            if (item.Value!=null)
            {
                item.Value.Unload(true);
            }
        }

        m_abSave.Clear();
        m_UiSpriteList.Clear();
    }
    
    public Sprite GetUICowSprite(string name)
    {
        string ab = "uispr_cow";
        ab = GetABName(ab);
        if (!LoadUISpriteAssetBundle(ab))
        {
            return null;
        }
        if (!m_UiSpriteList.ContainsKey(ab))
        {
            m_UiSpriteList[ab] = new Dictionary<string, Sprite>();
        }
        
        Sprite sprite = null;
        if (!m_UiSpriteList[ab].TryGetValue(name, out sprite))
        {
            sprite = m_abSave[ab].LoadAsset<Sprite>(name);
            // Unlike LoadUISpriteFromAbAssetBundle, a null result is cached here, so a missing
            // sprite is not looked up again until the bundle is recycled.
            m_UiSpriteList[ab][name] = sprite;
        }
        return sprite;
    }

    public Sprite GetUIFriendHeadSprite(string name)
    {
        // The suffix is appended directly here, giving the same result as GetABName.
        string ab = "uispr_mail" + m_uiversion;
        if (!LoadUISpriteAssetBundle(ab))
        {
            return null;
        }
        if (!m_UiSpriteList.ContainsKey(ab))
        {
            m_UiSpriteList[ab] = new Dictionary<string, Sprite>();
        }
        
        Sprite sprite = null;
        if (!m_UiSpriteList[ab].TryGetValue(name, out sprite))
        {
            sprite = m_abSave[ab].LoadAsset<Sprite>(name);
            m_UiSpriteList[ab][name] = sprite;
        }
        return sprite;
    }

    public string GetABName(string name)
    {
        return name + m_uiversion;
    }
}
