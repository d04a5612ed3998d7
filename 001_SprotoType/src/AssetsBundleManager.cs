/*
 * Loads Unity AssetBundles from disk, caches them, and hands out sprites, text assets and UI
 * prefabs from them, with per-bundle reference counts deciding when a bundle is freed.
 * AssetsBundleInfo wraps one bundle: it opens the file as soon as it is built, adds a reference on
 * every asset load, and frees the bundle with all its loaded assets once its count falls to zero
 * or a forced unload is asked for. AssetsBundleManager keeps these wrappers in one dictionary.
 * Most keys are bundle names, but the generic LoadAssets paths use the asset name as the key. UI
 * prefabs follow a separate path: the bundle is closed right after the prefab is read, and the
 * prefab is cached without any count. Release empties both caches and is run when the singleton is
 * uninitialised.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

/// <summary>
/// AB包信息
/// </summary>
public class AssetsBundleInfo
{
    /// <summary>
    /// AB包的引用数
    /// </summary>
    public int refCount;
    /// <summary>
    /// AB包名
    /// </summary>
    public string name;
    /// <summary>
    /// AB包
    /// </summary>
    public AssetBundle assetBundle;

    /// <summary>
    /// Opens the bundle inside the constructor, so every new instance hits the disk; callers keep
    /// one instance per key in the manager's dictionary so a file is not opened twice.
    /// </summary>
    public AssetsBundleInfo(string name)
    {
        this.name = name;
        LoadAssetBundle();
    }

    /// <summary>
    /// 加载AB包
    /// </summary>
    public void LoadAssetBundle()
    {
        // The file is read from this byte offset with CRC 0, which means Unity skips the CRC
        // check. Every bundle load in this class passes the same offset.
        ulong offset = AssetBundleMgr.offsetValue;
        // The file name is the lowercased bundle name plus ".assetbundle". For example, "ChatIcon"
        // resolves through Common.GetAssetBundleRealPath to "chaticon.assetbundle".
        assetBundle = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(string.Format("{0}.assetbundle", name.ToLower())),0U,offset);
        // A missing file is only logged; assetBundle stays null and every later load from this
        // instance returns null.
        if (assetBundle == null)
        {
            Debug.Log(string.Format("没有{0}AB包", name));
        }
    }

    /// <summary>
    /// 加载资源
    /// </summary>
    public T Load<T>(string name) where T : UnityEngine.Object
    {
        // Uses UnityEngine.Object's bool conversion, which is false both for null and for a bundle
        // that has already been unloaded.
        if (assetBundle)
        {
            // Each successful load request adds one reference, so every Load needs a matching
            // UnLoad before the bundle can be freed.
            AddRef();
            return assetBundle.LoadAsset<T>(name);
        }
        return null;
    }


    /// <summary>
    /// Returns a new list, so callers can change it without touching the bundle. Returns null
    /// rather than an empty list when no bundle is loaded.
    /// </summary>
    public List<string> GetAllAssetNames()
    {
        if (assetBundle)
        {
            List<string> allAssets = new List<string>();
            allAssets.AddRange(assetBundle.GetAllAssetNames());
            return allAssets;
        }  
        return null;
    }

    /// <summary>
    /// 异步加载资源
    /// </summary>
    public AssetBundleRequest LoadAsync<T>(string name)
    {
        // Adds a reference when the request is started, not when it completes. Returns null when
        // the bundle did not load.
        if (assetBundle)
        {
            AddRef();
            return assetBundle.LoadAssetAsync<T>(name);
        }
        return null;
    }

    /// <summary>
    /// 卸载资源
    /// </summary>
    public bool UnLoad(bool isMandatory = false)
    {
        // Drops one reference and then decides. For example, after two Loads refCount is 2; the
        // first UnLoad leaves 1 and returns false, and the second leaves 0 and frees the bundle.
        // With isMandatory the count is forced to 0 whatever it was.
        if (assetBundle)
        {
            DelRef();
            if (isMandatory)
            {
                refCount = 0;
            }
            if (refCount <= 0)
            {
                // Unload(true) also destroys every asset already loaded from this bundle, so
                // sprites or text taken from it become invalid.
                assetBundle.Unload(true);
                assetBundle = null;
                return true;
            }
        }
        // Returns false when nothing was freed, including when the bundle was never loaded or was
        // already freed; callers keep the dictionary entry in that case.
        return false;
    }

    /// <summary>
    /// 增加引用
    /// </summary>
    public void AddRef()
    {
        refCount++;
    }

    /// <summary>
    /// 减少引用
    /// </summary>
    public void DelRef()
    {
        refCount--;
    }
}

/// <summary>
/// AB包管理器
/// </summary>
public class AssetsBundleManager : SingletonTemplate<AssetsBundleManager>
{

    #region 成员

    /// <summary>
    /// 一般AB包文件
    /// </summary>
    protected Dictionary<string, AssetsBundleInfo> assetsDic = new Dictionary<string, AssetsBundleInfo>();
    #endregion

    #region UI AB包文件
    /// <summary>
    /// UI AB包文件 加载不要走异步 没有对象池
    /// </summary>
    protected Dictionary<string, GameObject> uiAssetsGoList = new Dictionary<string, GameObject>();

    #endregion

    #region 字体

    /// <summary>
    /// Font bundle held open for the life of the manager. Release does not unload it.
    /// </summary>
    private AssetBundle m_fontAsset;

    #endregion

    #region 资源前缀
    /// <summary>
    /// 资源前缀
    /// </summary>
    protected Dictionary<EAssetsType, string> assetsRoots = new Dictionary<EAssetsType, string>()
    {
        {EAssetsType.GameObject,    "Assets/Prefab"},                                //预制体物体
        {EAssetsType.SpriteAtlas,   "Assets/Texture/SpriteFrame"},                   //2D图集
        {EAssetsType.Particle,      "Assets/Prefab/Particle"},                       //粒子资源 
        {EAssetsType.HUD,           "Assets/Prefab/HUD"},                            //角色,TitleUI
        {EAssetsType.UI,            "Assets/Prefab/UI"},                             //UI                  
        {EAssetsType.NewUI,         "Assets/Prefab/NewUI"},                          //NewUI    
        {EAssetsType.LOGIN,         "Assets/Prefab/UI/Login"},                       //LoginUI
        {EAssetsType.BattleEffect,  "Assets/Prefab/BattleEffect"},                   //战斗特效
        {EAssetsType.RoleTile,      "Assets/Prefab/RoleTile"},                       //角色身上tile文件
        {EAssetsType.CharFx,        "Assets/CharFx"},                                //文字特效
        {EAssetsType.TimeLine,      "Assets/Playable"},                              //时间轴
        {EAssetsType.RandomBadgeData, "Assets/RandomBadgeData"},                     //不在表中随机奖章
        {EAssetsType.ChatIcon, "Assets/Texture/ChatIcon"},                //聊天表情
        {EAssetsType.NumberIcon, "Assets/Texture/NumberIcon"},                //数字表情
        {EAssetsType.EmojiIcon, "Assets/Texture/EmojiIcon"},                //表情图片
        {EAssetsType.PetGroupIcon, "Assets/Texture/PetGroupIcon"},                //精灵分组
        {EAssetsType.UI_Icon, "Assets/Texture/UI_Icon"},                //UI_Icon
        {EAssetsType.PetStaticPic, "Assets/Texture/PetStaticPic"},                //PetStaticPic
        {EAssetsType.SkillIcon, "Assets/Texture/SkillIcon"},                //索引技能和物品Icon

           //切图
        {EAssetsType.lottery, "Assets/Texture/UIAtlas/lottery"},                       //抽奖图

        {EAssetsType.lottery2, "Assets/Texture/UIAtlas/lottery2"},
    };

    #endregion

    #region 销毁时第一时间释放的动态资源

    /// <summary>
    /// Types whose bundles WarpToRelease force-unloads, whatever their reference counts.
    /// </summary>
    protected List<EAssetsType> WarpToClearAssetList = new List<EAssetsType>()
    {
        EAssetsType.RandomBadgeData,
        EAssetsType.ChatIcon,
        EAssetsType.NumberIcon,
        EAssetsType.EmojiIcon,
        EAssetsType.PetGroupIcon,
        EAssetsType.UI_Icon,
        EAssetsType.PetStaticPic,
        EAssetsType.SkillIcon,
        EAssetsType.lottery,
        EAssetsType.lottery2,
    };
    #endregion

    #region 后缀

    /// <summary>
    /// 后缀
    /// </summary>
    protected Dictionary<EAssetsType, string> assetsExtensions = new Dictionary<EAssetsType, string>()
    {
        {EAssetsType.SpriteAtlas,        ".spriteatlas"},               //2D图集类型
        {EAssetsType.Particle,            ".prefab" },                   //粒子类型
        {EAssetsType.Lua,                ".lua"},                       //lua脚本
        {EAssetsType.CharFx,            ".txt"},                       //文字特效
        {EAssetsType.RandomBadgeData,   ".txt" },                      //随机奖章
    };

    #endregion

    #region Ab包前缀
    /// <summary>
    /// Ab包前缀
    /// </summary>
    protected Dictionary<EAssetsType, string> assetsBundleExtensions = new Dictionary<EAssetsType, string>()
    {
        {EAssetsType.Particle,                "particle"},                               //粒子预制体
        {EAssetsType.UI,                    "ui"},                                   //UI预制体
        {EAssetsType.NewUI,                    "ui"},                                   //NewUI预制体
    };

    #endregion

    #region 按照ab包加载类型加载
    /// <summary>
    /// 按照ab包加载类型加载
    /// </summary>
    public Sprite LoadSpriteAsset(EAssetsType type, string abName, string name, string versionStr = "")
    {
        // Caches by abName only, so two calls with the same bundle name share one AssetsBundleInfo
        // and each load adds a reference to it.
        AssetsBundleInfo info;
        if (assetsDic.ContainsKey(abName))
        {
            info = assetsDic[abName];
            return info.Load<Sprite>(name);
        }
        info = new AssetsBundleInfo(abName);
        assetsDic[abName] = info;
        return info.Load<Sprite>(name);
    }
    /// <summary>
    /// 聊天表情加载
    /// </summary>
    public Sprite LoadChatIconAsset(string name)
    {
        var type = EAssetsType.ChatIcon;
        return LoadSpriteAsset(type, "chaticon", name,"");
    }

    /// <summary>
    /// 数字类型的状态表情
    /// </summary>
    public Sprite LoadNumberIconAsset(string name)
    {
        var type = EAssetsType.NumberIcon;
        return LoadSpriteAsset(type, "numbericon", name,"");
    }
    /// <summary>
    /// 表情图片
    /// </summary>
    public Sprite LoadEmojiIconAsset(string name)
    {
        var type = EAssetsType.EmojiIcon;
        return LoadSpriteAsset(type, "emojiicon", name,"");
    }

    /// <summary>
    /// When the "PetGroupIcon" UI config entry has a non-empty abname, that value is appended to
    /// the bundle name. For example, abname "_v2" gives bundle "petgroupicon_v2". Without an entry,
    /// plain "petgroupicon" is used.
    /// </summary>
    public Sprite LoadPetGroupIconAsset(string name)
    {
        var type = EAssetsType.PetGroupIcon;
        var abName = "petgroupicon";
        var urlVersionStr = string.Empty;
        var UiDefine = Common.m_Configs.GetUiManagerByID("PetGroupIcon");
        if (UiDefine != null)
        {
            if (!string.IsNullOrEmpty(UiDefine.abname))
            {
                urlVersionStr = UiDefine.abname;
                abName = abName + UiDefine.abname;
            }
        }

        return LoadSpriteAsset(type, abName, name, urlVersionStr);
    }

    public Sprite LoadUIIconAsset(string name)
    {
        var type = EAssetsType.UI_Icon;
        return LoadSpriteAsset(type, "ui_icon", name, "");
    }

    public Sprite LoadPetStaticPicAsset(string name)
    {
        var type = EAssetsType.PetStaticPic;
        return LoadSpriteAsset(type, "petstaticpic", name, "");
    }

    /// <summary>
    /// 技能Icon
    /// </summary>
    public Sprite LoadSkillIconAsset(string name)
    {
        var type = EAssetsType.SkillIcon;
        return LoadSpriteAsset(type, "skillicon", name, "");
    }

    /// <summary>
    /// 战斗外图片加载
    /// </summary>
    public Sprite LoadBattleOutImagedAsset(string name)
    {
        // Does not go through assetsDic; the sprite comes from UIAtlasManager's bundle for
        // "uispr_uihome", so these sprites are not counted here.
        return SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), name);

    }

    public Sprite LoadBattleInImagedAsset(string name)
    {
        return SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), name);
    }

    /// <summary>
    /// 加载抽奖需要的图片
    /// </summary>
    public Sprite LoadLotteryAsset(string name)
    {
        // The bundle name comes from the "LotteryUI" config entry and falls back to "lottery" when
        // that entry is absent; a present entry's abname is used as it is.
        Data.UiManagerDefine defineTipData = Common.m_Configs.GetUiManagerByID("LotteryUI");

        EAssetsType type = EAssetsType.lottery;
        string abName;

        if (defineTipData != null)
        {
            type = EAssetsType.lottery;
            abName = defineTipData.abname;
        }
        else
        {
            type = EAssetsType.lottery;
            abName = "lottery";
        }
        Debug.Log("abName:" + abName);
        Debug.Log("name:" + name);
        return LoadSpriteAsset(type, abName, name);
    }

    /// <summary>
    /// 释放抽奖需要的图片
    /// </summary>
    public void UnLoadLotteryAsset()
    {
        // Looks up the key "lottery" (the enum name) and force-unloads that entry only.
        string key = EAssetsType.lottery.ToString();

        AssetsBundleInfo info;
        if (assetsDic.ContainsKey(key))
        {
            info = assetsDic[key];
            info.UnLoad(true);
            assetsDic.Remove(key);
        }
    }

    /// <summary>
    /// 加载主角头像
    /// </summary>
    public Sprite LoadMainRoleHeadIconAsset(string name)
    {
        return SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), name);
    }


    /// <summary>
    /// 瞬间加载战斗Image的 AssetBundle
    /// </summary>
    public void LoadBattleInImagedAssetBundle()
    {
        // Preloads the bundle without adding a reference, so its count stays 0 until something is
        // loaded from it.
        var key = "battleinimage";
        if (!assetsDic.ContainsKey(key))
        {
            var info = new AssetsBundleInfo(key);
            assetsDic[key] = info;
        }
    }
    /// <summary>
    /// 瞬间加载战斗外Image的 AssetBundle
    /// </summary>
    public void LoadBattleOutImagedAssetBundle()
    {
        var key = "battleoutimage";
        if (!assetsDic.ContainsKey(key))
        {
            var info = new AssetsBundleInfo(key);
            assetsDic[key] = info;
        }
    }

    /// <summary>
    /// 加载文字特效文件
    /// </summary>
    public TextAsset LoadCharFx(int id)
    {
        // The asset name carries the id while the bundle is always "charFx". For example, id 3
        // loads asset "charFx3" from "charfx.assetbundle".
        var Name = "charFx" + id;
        const string key = "charFx";
        AssetsBundleInfo info;
        if (assetsDic.ContainsKey(key))
        {
            info = assetsDic[key];
            return info.Load<TextAsset>(Name);
        }
        info = new AssetsBundleInfo(key);
        assetsDic[key] = info;
        return info.Load<TextAsset>(Name);
    }

    /// <summary>
    /// 加载随机奖章配置
    /// </summary>
    public List<string> LoadBadgeDataNames()
    {
        // The same "RandomBadgeData" entry is shared with LoadBadgeData, so listing names first
        // opens the bundle that later loads reuse.
        const string key = "RandomBadgeData";
        AssetsBundleInfo info;
        if (assetsDic.ContainsKey(key))
        {
            info = assetsDic[key];
            return info.GetAllAssetNames();
        }
        info = new AssetsBundleInfo(key);
        assetsDic[key] = info;
        return info.GetAllAssetNames();
    }
    public TextAsset LoadBadgeData(string _name)
    {
        var Name = _name;
        const string key = "RandomBadgeData";
        AssetsBundleInfo info;
        if (assetsDic.ContainsKey(key))
        {
            info = assetsDic[key];
            return info.Load<TextAsset>(Name);
        }
        info = new AssetsBundleInfo(key);
        assetsDic[key] = info;
        return info.Load<TextAsset>(Name);
    }
    /// <summary>
    /// <para>加载资源</para>
    /// <para>注：使用完需自行调用UnLoadAssets释放资源</para>
    /// </summary>
    public T LoadAssets<T>(EAssetsType type, string name) where T : UnityEngine.Object
    {
        // The dictionary key is the asset name, but the bundle file may carry a type prefix.
        // UnLoadAssets must therefore be called with the same name.
        AssetsBundleInfo info;
        if (assetsDic.ContainsKey(name))
        {
            info = assetsDic[name];
            return info.Load<T>(name);
        }
        string url = name;
        if (assetsBundleExtensions.ContainsKey(type))
        {
            // For example, type UI with name "Bag" opens bundle "uiBag", that is file
            // "uibag.assetbundle", but it is stored under "Bag".
            url = assetsBundleExtensions[type] + name;
        }

        info = new AssetsBundleInfo(url);
        assetsDic[name] = info;
        return info.Load<T>(name);
    }

    /// <summary>
    /// 加载UI预制体
    /// </summary>
    public GameObject LoadUIPrefab(EAssetsType type, string name)
    {
        // The prefab cache key includes the type prefix, so the same name under UI and under
        // Particle is cached twice.
        string uiAssetsBundleKey = name;

        if (assetsBundleExtensions.ContainsKey(type))
        {
            uiAssetsBundleKey = assetsBundleExtensions[type] + name;
        }
        // A cached prefab is returned as the same object on every call, with no counting.
        if (uiAssetsGoList.ContainsKey(uiAssetsBundleKey))
        {
            return uiAssetsGoList[uiAssetsBundleKey];
        }
        ulong offset = AssetBundleMgr.offsetValue;
        AssetBundle bundle = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(string.Format("{0}.assetbundle", uiAssetsBundleKey.ToLower())),0U,offset);
        if (bundle == null)
        {
            // A failed load is not cached, so the next call tries the file again.
            return null;
        }
        GameObject prefab = bundle.LoadAsset<GameObject>(name);
        // Unload(false) closes the bundle but keeps the prefab just loaded, which then lives only
        // in uiAssetsGoList until Release.
        bundle.Unload(false);
        uiAssetsGoList[uiAssetsBundleKey] = prefab;
        return prefab;
    }

    /// <summary>
    /// 异步加载UI预制体
    /// </summary>
    public IEnumerator LoadUIPrefabAsyc(EAssetsType type, string name, Action<GameObject> onLoadComplate)
    {
        string uiAssetsBundleKey = name;

        if (assetsBundleExtensions.ContainsKey(type))
        {
            uiAssetsBundleKey = assetsBundleExtensions[type] + name;
        }

        // On a cache hit the callback runs at once, in the coroutine's first step.
        if (uiAssetsGoList.ContainsKey(uiAssetsBundleKey))
        {
            if (onLoadComplate != null)
            {
                onLoadComplate(uiAssetsGoList[uiAssetsBundleKey]);
            }
        }
        else
        {
            ulong offset = AssetBundleMgr.offsetValue;
            AssetBundleCreateRequest bundleCreateRequest = AssetBundle.LoadFromFileAsync(Common.GetAssetBundleRealPath(string.Format("{0}.assetbundle", uiAssetsBundleKey.ToLower())),0U,offset);
            // Waits for the bundle to open. If it fails, or the asset is missing, the callback is
            // never invoked and nothing is cached.
            yield return bundleCreateRequest;
            if (bundleCreateRequest.assetBundle != null)
            {
                AssetBundleRequest request = bundleCreateRequest.assetBundle.LoadAssetAsync<GameObject>(name);
                yield return request;
                if (request.asset != null)
                {
                    GameObject prefab = request.asset as GameObject;
                    if (onLoadComplate != null)
                    {
                        // The callback runs before the prefab is cached and before the bundle is
                        // closed. A second call for the same key made during the wait does not see
                        // the cache and starts its own load.
                        onLoadComplate(prefab);
                    }
                    bundleCreateRequest.assetBundle.Unload(false);

                    uiAssetsGoList[uiAssetsBundleKey] = prefab;
                }
            }
        }
    }

    /// <summary>
    /// <para>加载资源</para>
    /// <para>注：使用完需自行调用UnLoadAssets释放资源</para>
    /// </summary>
    public void LoadAssetsAsync<T>(EAssetsType type, string name, Action<T> onLoadComplate) where T : UnityEngine.Object
    {
        // Runs the coroutine through CoroutineMgr under EWorkType.UI, so completion arrives later
        // through onLoadComplate.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.UI, LoadAssetsAsyncCo(type, name, onLoadComplate));
    }

    public IEnumerator LoadAssetsAsyncCo<T>(EAssetsType type, string name, Action<T> onLoadComplate) where T : UnityEngine.Object
    {
        AssetBundleRequest request;
        AssetsBundleInfo info;
        // Uses the same asset-name keying and type prefix as LoadAssets, so both paths share one
        // entry and one reference count.
        if (assetsDic.ContainsKey(name))
        {
            info = assetsDic[name];
            request = info.LoadAsync<T>(name);
        }
        else
        {
            string uiAssetsBundleKey = name;
            if (assetsBundleExtensions.ContainsKey(type))
            {
                uiAssetsBundleKey = assetsBundleExtensions[type] + name;
            }
            info = new AssetsBundleInfo(uiAssetsBundleKey);

            assetsDic[name] = info;
            request = info.LoadAsync<T>(name);
        }

        yield return request;
        // The callback fires only when an asset was found; a missing asset leaves the caller
        // without any notification.
        if (request.asset != null)
        {
            if (onLoadComplate != null)
            {
                onLoadComplate(request.asset as T);
            }

        }
    }

    /// <summary>
    /// 加载字体Ab包
    /// </summary>
    public void LoadFontAssetBundle()
    {
        // Returns early once the font bundle is held. A failed load leaves the field null, so a
        // later call retries.
        if (m_fontAsset != null)
        {
            return;
        }
        string fontAssetsurl = Common.GetAssetBundleRealPath("fonts.assetbundle");
        ulong offset = AssetBundleMgr.offsetValue;
        AssetBundle fontAsset = AssetBundle.LoadFromFile(fontAssetsurl,0U,offset);
        if (fontAsset != null)
        {
            Debug.Log("字体加载成功");
            this.m_fontAsset = fontAsset;
        }
    }

    #endregion

    #region 释放资源

    /// <summary>
    /// 释放资源
    /// </summary>
    public void UnLoadAssets(string name, bool isMandatory = false)
    {
        AssetsBundleInfo info;
        // A missing name does nothing. The entry is removed only when UnLoad actually freed the
        // bundle; otherwise it stays with its lowered count.
        if (assetsDic.TryGetValue(name, out info))
        {
            if (info.UnLoad(isMandatory))
            {
                assetsDic.Remove(name);
            }
        }
    }

    public void WarpToRelease()
    {
        string keystr;
        for (int i = 0; i < WarpToClearAssetList.Count; i++)
        {
            // Keys are the enum names from ToString, or their lowercase form when the exact name
            // is not stored.
            keystr = WarpToClearAssetList[i].ToString();
            // For example, ChatIcon is stored by LoadChatIconAsset as "chaticon", so the exact
            // name "ChatIcon" misses and the lowercase form is checked next.
            if (!assetsDic.ContainsKey(keystr))
            {
                keystr = keystr.ToLower();
            }
            if (assetsDic.ContainsKey(keystr))
            {
                // Forced unload ignores outstanding references, and sprites already handed out
                // from these bundles are destroyed with them.
                assetsDic[keystr].UnLoad(true);
                assetsDic.Remove(keystr);
            }
        }
    }


    /// <summary>
    /// 释放所有公共缓存资源
    /// </summary>
    public void Release()
    {
        // Force-unloads every cached bundle before clearing, so no wrapper is left holding an open
        // bundle.
        foreach (AssetsBundleInfo t in assetsDic.Values)
        {
            t.UnLoad(true);
        }
        assetsDic.Clear();

        foreach (KeyValuePair<string, GameObject> uiAssetsBundle in uiAssetsGoList)
        {
            // Destroys the cached UI prefabs kept after their bundles were closed in LoadUIPrefab
            // or LoadUIPrefabAsyc.
            GameObject.Destroy(uiAssetsBundle.Value);
        }
        uiAssetsGoList.Clear();
        // Frees assets that nothing references any more, including ones left over from bundles
        // closed with Unload(false).
        Resources.UnloadUnusedAssets();
    }

    public override void UnInit()
    {
        // Runs the base uninitialisation first, then releases every cached bundle and prefab.
        base.UnInit();
        Release();
    }
    #endregion
}
