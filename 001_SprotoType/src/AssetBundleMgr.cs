/*
 * Loads and caches Unity asset bundles for character sprite sheets, ride masks, map backgrounds
 * and shared prefabs, keyed by image id or AssetBundleEnum. A character sprite request uses the
 * cached bundle when there is one, picking frames from the animation data in RoleAnima; otherwise
 * it starts an async load coroutine and returns false until the caller's callback reports the
 * result. Every bundle is read starting at byte offsetValue, and character bundles add twice the
 * last digit of their id. Character bundles are reference counted per GameObject: FreeCharSprite
 * drops references and schedules an unload time, and CheckFreeCharAssetBundle later unloads one
 * expired bundle per call. Init must run before the prefab lookups, because GetAssetBundle
 * resolves file names only through m_PrefabNames.
 */
using Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.U2D;
using UnityEngine.UI;

/// <summary>
/// Reached through Singleton&lt;AssetBundleMgr&gt;, so all of its caches are shared by every
/// caller.
/// </summary>
public class AssetBundleMgr
{
    public static AssetBundleMgr Instance { get { return Singleton<AssetBundleMgr>.Instance; } }
    /// <summary>
    /// Receives the animation text parsed from char and chardata bundles and supplies the frame
    /// lists that choose which sprites to load.
    /// </summary>
    private RoleAnima m_RoleAnima = Singleton<RoleAnima>.Instance;
    /// <summary>
    /// Bundles loaded synchronously by GetAssetBundle and LoadUISprite; they stay here until
    /// UnAssetBundle removes them.
    /// </summary>
    public Dictionary<AssetBundleEnum, AssetBundle> PrefabAssetBundle = new Dictionary<AssetBundleEnum, AssetBundle>();
    /// <summary>
    /// Image ids whose char bundle load coroutine is running; a second load for the same id is not
    /// started while its key is present.
    /// </summary>
    public Dictionary<long, bool> m_DownLoadCharFlag = new Dictionary<long, bool>();
    public Dictionary<AssetBundleEnum, PrefabNameInfo> m_PrefabNames = new Dictionary<AssetBundleEnum, PrefabNameInfo>();
    /// <summary>
    /// Seconds between the last GameObject releasing a char bundle and that bundle becoming
    /// eligible for unloading.
    /// </summary>
    private int m_UnloadDealy = 1;
    public static bool assetBundleOffset = true;
    public static ulong offsetValue1 = 365;
    public static ulong offsetValue2 = 165;
    /// <summary>
    /// 365 + 165 + 1 = 531; every LoadFromFile and LoadFromFileAsync in this class starts reading
    /// at this byte offset plus a per-bundle extra, so changing it changes where all bundles are
    /// read from.
    /// </summary>
    public static ulong offsetValue = offsetValue1 + offsetValue2 + 1;
    private UnityEngine.U2D.SpriteAtlas m_UIAtlas;
    private UnityEngine.U2D.SpriteAtlas m_MapSpriteAtlas;
    /// <summary>
    /// Keyed by image id, including derived ids such as imageId * 10 and the ids built by
    /// GetCharPosImageId.
    /// </summary>
    public Dictionary<long, CharAssetBundleInfo> m_CharAssetBundle = new Dictionary<long, CharAssetBundleInfo>();
    /// <summary>
    /// Per image id, frame number to sprite; a null is stored when a frame asset is missing, so
    /// that frame is not looked up in the bundle again.
    /// </summary>
    private Dictionary<long, Dictionary<long, Sprite>> m_CharSprites = new Dictionary<long, Dictionary<long, Sprite>>();
    private Dictionary<string, Sprite> m_UISprites = new Dictionary<string, Sprite>();
    /// <summary>
    /// Single cached bundle for fight backgrounds, tied to m_mapId; the normal background uses the
    /// separate _mapBgAB and m_mapnId pair.
    /// </summary>
    private AssetBundle _mapFightBgAB;
    private long m_mapId;
    private AssetBundle _mapBgAB;
    private long m_mapnId;
    /// <summary>
    /// Pending async loads per image id; DownLoadCharAssetBundle reuses an entry instead of opening
    /// the file again, and Count reports how many are pending.
    /// </summary>
    private Dictionary<long, AssetBundleCreateRequest> assetBundleCreateRequestMap = new Dictionary<long, AssetBundleCreateRequest>();
    /// <summary>
    /// Image id to mask asset name to sprite, filled by the ride mask loaders and dropped together
    /// with the char bundle.
    /// </summary>
    private Dictionary<long, Dictionary<string, Sprite>> maskCache = new Dictionary<long, Dictionary<string, Sprite>>();
    public Dictionary<long, bool> m_downAbList = new Dictionary<long, bool>();
    public Dictionary<long, string> m_charMd5List = new Dictionary<long, string>();
    /// <summary>
    /// Image ids whose chardata bundle is being parsed by LoadRoleConfig, so the same config load
    /// is not started twice.
    /// </summary>
    private List<long> charConfigs = new List<long>();
    public BackgroundDown backgroundDown;
    public static bool isBackgroundDown = false;
    
    /// <summary>
    /// Fills m_PrefabNames with bundle file name and asset name pairs. For the role battle entry,
    /// an abname of "X" on the RoleBattleUI config gives "rolebattleX.assetbundle" and
    /// "ROLEBATTLEX.prefab"; without one the pair is "rolebattle.assetbundle" and
    /// "ROLEBATTLE.prefab".
    /// </summary>
    private void InitAssetBundleName()
    {
        m_PrefabNames[AssetBundleEnum.MAP_TILE_PREFAB] = new PrefabNameInfo("mtile.assetbundle", "MapTile.prefab");
        m_PrefabNames[AssetBundleEnum.MAP_BUILDING_PREFAB] = new PrefabNameInfo("mbuilding.assetbundle", "MapBuilding.prefab");
        m_PrefabNames[AssetBundleEnum.ROLE_NORMAL_PREFAB] = new PrefabNameInfo("rolenormal.assetbundle", "RoleNormal.prefab");
        var roleBattleBundle = "rolebattle";
        var roleBattleInfo = Common.m_Configs.GetUiManagerByID("RoleBattleUI");
        if (roleBattleInfo != null && !string.IsNullOrEmpty(roleBattleInfo.abname))
        {
            roleBattleBundle += roleBattleInfo.abname;
        }
        m_PrefabNames[AssetBundleEnum.ROLE_BATTLE_PREFAB] = new PrefabNameInfo(roleBattleBundle + ".assetbundle", roleBattleBundle.ToUpper() + ".prefab");

        m_PrefabNames[AssetBundleEnum.UI_ROLE_NORMAL_PREFAB] = new PrefabNameInfo("rolenormalui.assetbundle", "RoleNormalUI.prefab");
        m_PrefabNames[AssetBundleEnum.ROLE_BATTLE_BUFF_EFFECT] = new PrefabNameInfo("rolebattlebuffeffect.assetbundle", "RoleBattleBuffEffect.prefab");
        m_PrefabNames[AssetBundleEnum.ROLE_BATTLE_ARUA_EFFECT] = new PrefabNameInfo("rolebattlearuaeffect.assetbundle", "RoleBattleAruaEffect.prefab");
        m_PrefabNames[AssetBundleEnum.BATTLE_MAGIC_EFFECT] = new PrefabNameInfo("battlemagiceffect.assetbundle", "BattleMagicEffect.prefab");
        m_PrefabNames[AssetBundleEnum.BATTLE_DAMAGE_HEAL] = new PrefabNameInfo("battledamageheal.assetbundle", "BattleDamageHeal.prefab");
        m_PrefabNames[AssetBundleEnum.NEW_BATTLE_DAMAGE_HEAL] = new PrefabNameInfo("newbattledamageheal.assetbundle", "NewBattleDamageHeal.prefab");
        m_PrefabNames[AssetBundleEnum.EnchantmentEffect] = new PrefabNameInfo("enchantmenteffect.assetbundle", "EnchantmentEffect.prefab");
        for (int i = 0; i < Common.m_Configs.Particle.Count; ++i)
        {
            // Particle entries use enum value 10000 + particle ID, for example ID 5 becomes key
            // 10005, so they share the table with the named entries.
            m_PrefabNames[(AssetBundleEnum)(10000 + Common.m_Configs.Particle[i].ID)] = new PrefabNameInfo(Common.m_Configs.Particle[i].prefabName, Common.m_Configs.Particle[i].resourceName);
        }
    }

    public void Init(bool SYMBOL = false)
    {
        InitAssetBundleName();
    }

    /// <summary>
    /// Hands the text asset's name and contents to RoleAnima under this image id.
    /// </summary>
    private void LoadCharInfoFromAssetBundle(TextAsset _textAsset, long imageId)
    {
        m_RoleAnima.SetRoleAnimdInfo(_textAsset.name, _textAsset.text, imageId);
    }

    public static int Count
    {
        get
        {
            return Singleton<AssetBundleMgr>.Instance.assetBundleCreateRequestMap.Count;
        }
    }

    /// <summary>
    /// True when the id is in the fixed list or has a ride config entry; the ride lookup casts the
    /// id to int.
    /// </summary>
    private bool needDisCode(long imageId)
    {
        long[] ids = new long[] { 100002, 100022, 100042, 100062, 100082, 100102, 100122, 100142, 100162, 100182, 100202, 100222 };
        for (int i = 0; i < ids.Length; i++)
        {
            if (imageId == ids[i])
            {
                return true;
            }
        }
        if (Common.m_Configs.GetRideByID((int)imageId) != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Parses every text asset in an already loaded char bundle, passing those whose names contain
    /// "Offset" to RoleAnima before all the others. Does nothing when the id has no cached bundle
    /// or the bundle holds no text assets.
    /// </summary>
    private void LoadCharConfig(long imageId)
    {
        CharAssetBundleInfo _CharAssetBundleInfo;
        if (m_CharAssetBundle.TryGetValue(imageId, out _CharAssetBundleInfo))
        {
            TextAsset[] textAssets = _CharAssetBundleInfo.CharAssetBundle.LoadAllAssets<TextAsset>();
            if (null == textAssets || 0 == textAssets.Length)
            {
                return;
            }
            foreach (var item in textAssets)
            {
                if (item.name.IndexOf("Offset") >= 0)
                {
                    LoadCharInfoFromAssetBundle(item, imageId);
                }

            }

            foreach (var item in textAssets)
            {
                if (item.name.IndexOf("Offset") < 0)
                {
                    LoadCharInfoFromAssetBundle(item, imageId);
                }

            }
        }
    }

    /// <summary>
    /// Coroutine that loads "char{id}.assetbundle" asynchronously once the cache system is ready.
    /// On success it stores the bundle in m_CharAssetBundle, parses its animation text and invokes
    /// cb with true; a null bundle gives cb false. In every path both the pending request and the
    /// in-flight flag are removed, so a later request can start a fresh load.
    /// </summary>
    private IEnumerator DownLoadCharAssetBundle(long imageId, LoadCharSpriteCallBack cb)
    {
        string imageName = string.Format("char{0}.assetbundle", imageId);
        while (!Caching.ready)
        {
            yield return null;
        }

        AssetBundleCreateRequest abCR = null;
        if (!assetBundleCreateRequestMap.TryGetValue(imageId, out abCR))
        {
            try
            {
                // For id 100047 the extra offset is 7 * 2 = 14, so reading starts at 14 + 531 =
                // 545 bytes.
                var offset = (ulong)(imageId % 10 * 2);
                abCR = AssetBundle.LoadFromFileAsync(Common.GetAssetBundleRealPath(imageName), 0, offset + offsetValue);
                assetBundleCreateRequestMap[imageId] = abCR;
            }
            catch (Exception)
            {
                // Clearing the flag and the request here lets the next sprite request try the load
                // again.
                m_DownLoadCharFlag.Remove(imageId);
                assetBundleCreateRequestMap.Remove(imageId);
                cb.Invoke(false, imageId);
                yield break;
            }
        }

        // Suspends until the async load finishes, whether this coroutine created the request or
        // found it pending.
        yield return abCR;

        try
        {
            AssetBundle ab = abCR.assetBundle;
            if (ab != null)
            {
                CharAssetBundleInfo _CharAssetBundleInfo;
                if (m_CharAssetBundle.TryGetValue(imageId, out _CharAssetBundleInfo))
                {
                    if (_CharAssetBundleInfo.CharAssetBundle != null)
                    {
                        // Unload(false) frees the old bundle while leaving assets already loaded
                        // from it, such as sprites in m_CharSprites, alive.
                        _CharAssetBundleInfo.CharAssetBundle.Unload(false);
                        Debug.Log("harAssetBundleInfo.CharAssetBundle.Unload(false):" + imageId);
                    }
                    _CharAssetBundleInfo.CharAssetBundle = ab;
                }
                else
                {
                    _CharAssetBundleInfo = new CharAssetBundleInfo(ab);
                    m_CharAssetBundle[imageId] = _CharAssetBundleInfo;
                }
                // An UnLoadTime of 0 means no unload is scheduled, because
                // CheckFreeCharAssetBundle only frees entries whose time is above 0.
                _CharAssetBundleInfo.UnLoadTime = 0;
                LoadCharConfig(imageId);
                if (cb != null)
                {
                    cb.Invoke(true, imageId);
                }
            }
            else if (cb != null)
            {
                cb.Invoke(false, imageId);
            }

            assetBundleCreateRequestMap.Remove(imageId);
            m_DownLoadCharFlag.Remove(imageId);
        }
        catch (Exception)
        {
            m_DownLoadCharFlag.Remove(imageId);
            assetBundleCreateRequestMap.Remove(imageId);
            cb.Invoke(false, imageId);
            yield break;
        }
    }
    /// <summary>
    /// Returns null when the id or the name has no entry, and also when a null sprite was cached
    /// under that name.
    /// </summary>
    public Sprite GetRideMaskFromCache(long imageId, string name) {
        if (!maskCache.ContainsKey(imageId))
        {
            return null;
        }
        if (!maskCache[imageId].ContainsKey(name))
        {
            return null;
        }

        return maskCache[imageId][name];
    }
    /// <summary>
    /// The first value stored under a name stays, including null; returns true only when a new
    /// entry was added.
    /// </summary>
    public bool SetRideMaskFromCache(long imageId, string name, Sprite spr) {
        if (!maskCache.ContainsKey(imageId))
        {
            maskCache.Add(imageId, new Dictionary<string, Sprite>());
        }
        if (!maskCache[imageId].ContainsKey(name))
        {
            maskCache[imageId].Add(name, spr);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Maps rideRoleImageId through RoleDefine.BaseRoleDef and looks for "{animaId}_{mapped}.mask",
    /// for example animaId 3001 and mapped 100002 give "3001_100002.mask". It checks the mask
    /// cache, then the char bundle of imageId, then the battle bundle through LoadRideBattleMask.
    /// Returns null at once when rideRoleImageId is not a BaseRoleDef key.
    /// </summary>
    public Sprite LoadRideMask(long imageId,long animaId,long rideRoleImageId)
    {
        if (!RoleDefine.BaseRoleDef.ContainsKey(rideRoleImageId))
        {
            return null;
        }
        rideRoleImageId = RoleDefine.BaseRoleDef[rideRoleImageId];
        string fileName = string.Format("{0}_{1}", animaId, rideRoleImageId);
        Sprite spr = null;
        string name = fileName + ".mask";
        spr = GetRideMaskFromCache(imageId, name);
        CharAssetBundleInfo _CharAssetBundleInfo;
        if (spr == null && m_CharAssetBundle.TryGetValue(imageId, out _CharAssetBundleInfo) && _CharAssetBundleInfo.CharAssetBundle)
        {
            spr = _CharAssetBundleInfo.CharAssetBundle.LoadAsset<Sprite>(name);
            SetRideMaskFromCache(imageId, name, spr);
        }

        if (spr == null)
        {
            // The already mapped id is passed on and LoadRideBattleMask looks it up in BaseRoleDef
            // again, so this fallback returns a sprite only when the mapped id is itself a key
            // there.
            spr = LoadRideBattleMask(imageId, animaId, rideRoleImageId);

            if (spr == null)
            {
                Debug.LogError("LoadRideMask name:" + fileName + ".mask");
            }
        }
        return spr;
    }

    /// <summary>
    /// Same lookup as LoadRideMask, but against the bundle and cache entries of imageId * 10, the
    /// id getRideFightImageId also produces; for example 2005 uses 20050.
    /// </summary>
    public Sprite LoadRideBattleMask(long imageId, long animaId, long rideRoleImageId)
    {
        if (!RoleDefine.BaseRoleDef.ContainsKey(rideRoleImageId))
        {
            return null;
        }
        rideRoleImageId = RoleDefine.BaseRoleDef[rideRoleImageId];
        string fileName = string.Format("{0}_{1}", animaId, rideRoleImageId);
        Sprite spr = null;
        // Both the cache key and the bundle lookup use the scaled id from here on.
        imageId = imageId * 10;
        string name = fileName + ".mask";
        spr = GetRideMaskFromCache(imageId, name);
        CharAssetBundleInfo _CharAssetBundleInfo;
        if (spr == null && m_CharAssetBundle.TryGetValue(imageId, out _CharAssetBundleInfo) && _CharAssetBundleInfo.CharAssetBundle)
        {
            spr = _CharAssetBundleInfo.CharAssetBundle.LoadAsset<Sprite>(name);
            SetRideMaskFromCache(imageId, name, spr); 

        }
        if (spr == null)
        {
            Debug.LogError("LoadRideBattleMask name:" + fileName + ".mask");
        }

        return spr;
    }

    /// <summary>
    /// imageId chooses the bundle and animaId the frame list for dir and action. Frame sprites are
    /// added to the caller's dictionary, which is created if null; existing keys are kept. Returns
    /// true whenever the bundle is loaded, even if no sprite was found, and false when there are no
    /// frames or the bundle must first be loaded.
    /// </summary>
    private bool LoadCharRideSprite(long imageId, long animaId, GameObject go, ref Dictionary<long, Sprite> _CharSprite, int dir, int action, LoadCharSpriteCallBack cb = null, RoleShowImageInfo RoleShowImageInfo = null)
    {
        if (imageId <= 0)
        {
            return false;
        }

        CharAssetBundleInfo _CharAssetBundleInfo;
        if (m_CharAssetBundle.TryGetValue(imageId, out _CharAssetBundleInfo) && _CharAssetBundleInfo.CharAssetBundle)
        {
            List<int> frames = m_RoleAnima.GetAnimaFrames(animaId, dir, action);
            if (frames == null || frames.Count <= 0)
            {
                return false;
            }

            Dictionary<long, Sprite> _Sprites;
            if (!m_CharSprites.TryGetValue(imageId, out _Sprites))
            {
                _Sprites = new Dictionary<long, Sprite>();
                m_CharSprites[imageId] = _Sprites;
            }

            Sprite _Sprite;
            foreach (var item in frames)
            {
                if (!_Sprites.TryGetValue(item, out _Sprite))
                {
                    // Frame numbers are the asset names inside the char bundle, so frame 12 loads
                    // the sprite named "12".
                    _Sprite = _CharAssetBundleInfo.CharAssetBundle.LoadAsset<Sprite>(item.ToString());
                    _Sprites[item] = _Sprite;
                }
                if (_Sprite)
                {
                    if (_CharSprite == null)
                    {
                        _CharSprite = new Dictionary<long, Sprite>();
                        _CharSprite.Add(item, _Sprite);
                    }
                    else
                    {
                        if (!_CharSprite.ContainsKey(item))
                        {
                            _CharSprite.Add(item, _Sprite);
                        }
                    }
                }
            }

            if (null != _CharSprite && _CharSprite.Count > 0 && go != null)
            {
                // The value is always 1; Ref works as a set of GameObjects holding the bundle, and
                // adding one cancels any scheduled unload.
                _CharAssetBundleInfo.Ref[go] = 1;
                _CharAssetBundleInfo.UnLoadTime = 0;
            }

            return true;
        }

        // Starts a load only if none is in flight for this id; the caller learns of completion
        // through cb.
        if (!m_DownLoadCharFlag.ContainsKey(imageId))
        {
            downloadCharAb(imageId, cb, RoleShowImageInfo);
        }

        return false;
    }


    /// <summary>
    /// Loads "chardata{id}.assetbundle", passes its text to RoleAnima with the "Offset" assets
    /// first, then unloads it with true, since only the already parsed text is needed. The id
    /// leaves charConfigs even when the bundle fails to load, so a later call starts the load
    /// again.
    /// </summary>
    IEnumerator LoadRoleConfig(string path, long imageId)
    {
        // The extra offset is 0, so this bundle is read from offsetValue exactly.
        var offset = (ulong)(0 * 2);
        AssetBundleCreateRequest abCR = AssetBundle.LoadFromFileAsync(path, 0, offset + offsetValue);
        yield return abCR;
        if (abCR.assetBundle)
        {
            TextAsset[] textAssets = abCR.assetBundle.LoadAllAssets<TextAsset>();
            if (null != textAssets && 0 != textAssets.Length)
            {
                foreach (var item in textAssets)
                {
                    if (item.name.IndexOf("Offset") >= 0)
                    {
                        LoadCharInfoFromAssetBundle(item, imageId);
                    }

                }

                foreach (var item in textAssets)
                {
                    if (item.name.IndexOf("Offset") < 0)
                    {
                        LoadCharInfoFromAssetBundle(item, imageId);
                    }

                }

            }

            abCR.assetBundle.Unload(true);
        }
        charConfigs.Remove(imageId);
    }
    /// <summary>
    /// Chooses the bundle for an id and action. Ids in 100000–100235 need their animation data
    /// first; until RoleAnima has it, a single LoadRoleConfig is started and false is returned. For
    /// those ids, actions below RIDE_RIDE and RIDE_SIT use the id's own bundle, while the other
    /// actions use the bundle from GetCharPosImageId with the original id's animation. Ride ids
    /// with any action except STAND or WALK use bundle imageId * 10, and all other ids use their
    /// own bundle.
    /// </summary>
    public bool LoadCharRideSprite(long imageId, GameObject go, ref Dictionary<long, Sprite> _CharSprite, int dir, int action, LoadCharSpriteCallBack cb = null, RoleShowImageInfo RoleShowImageInfo = null)
    {
        if (imageId <= 0)
        {
            return false;
        }

        if (CharImageIdInterval(imageId))
        {

            if (!m_RoleAnima.CheckRoleAnimaInfo(imageId))
            {

                if (!charConfigs.Contains(imageId))
                {
                    charConfigs.Add(imageId);
                    var path = Common.GetAssetBundleRealPath(string.Format("chardata{0}.assetbundle", imageId));
                    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Assets, LoadRoleConfig(path, imageId));
                }
                return false;
            }

            if (action < (int)ActionEnum.RIDE_RIDE || action == (int)ActionEnum.RIDE_SIT)
            {
                return LoadCharRideSprite(imageId, imageId, go, ref _CharSprite, dir, action, cb, RoleShowImageInfo);

            }
            else
            {
                long animaId = imageId;
                // GetCharPosImageId returns 0 when no animation entry exists, and the private
                // overload then returns false without starting a load.
                imageId = GetCharPosImageId(imageId, action);
                return LoadCharRideSprite(imageId, animaId, go, ref _CharSprite, dir, action, cb, RoleShowImageInfo);
            }
        }
        else if (action != (int)ActionEnum.STAND && action != (int)ActionEnum.WALK && RideImageIdInterval(imageId))
        {
            long animaId = imageId;
            imageId = getRideFightImageId(imageId);
            return LoadCharRideSprite(imageId, animaId, go, ref _CharSprite, dir, action, cb, RoleShowImageInfo);
        }
        else {

            return LoadCharRideSprite(imageId, imageId, go, ref _CharSprite, dir, action, cb, RoleShowImageInfo);
        }
    }

    /// <summary>
    /// Removes the id from m_downAbList if it is present.
    /// </summary>
    private void ClearDownCharAb(long imageId)
    {
        if (m_downAbList.ContainsKey(imageId))
        {
            m_downAbList.Remove(imageId);
        }

    }

    /// <summary>
    /// Starts the load coroutine and marks the id as in flight only when the bundle file exists;
    /// otherwise it logs an error and sets no flag, so the next request checks the file again.
    /// </summary>
    void downloadCharAb(long imageId, LoadCharSpriteCallBack cb = null, RoleShowImageInfo RoleShowImageInfo = null)
    {
        string imageName = string.Format("char{0}.assetbundle", imageId);
        if (File.Exists(Common.GetAssetBundleRealPath(imageName)))
        {
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Assets, DownLoadCharAssetBundle(imageId, cb));
            m_DownLoadCharFlag[imageId] = true;
            return;
        }
        Debug.LogError("downloadCharAb error:" + imageName + " is not exsit");
    }

    /// <summary>
    /// Same flow as the private LoadCharRideSprite, but the one image id chooses both the bundle
    /// and the frame list, and no chardata or derived bundle is involved.
    /// </summary>
    public bool LoadCharSprite(long imageId, GameObject go, ref Dictionary<long, Sprite> _CharSprite, int dir, int action, LoadCharSpriteCallBack cb = null)
    {
        if (imageId <= 0)
        {
            return false;
        }
        CharAssetBundleInfo _CharAssetBundleInfo;
        if (m_CharAssetBundle.TryGetValue(imageId, out _CharAssetBundleInfo) && _CharAssetBundleInfo.CharAssetBundle)
        {
            List<int> frames = m_RoleAnima.GetAnimaFrames(imageId, dir, action);
            if (frames == null || frames.Count <= 0)
            {
                return false;
            }

            Dictionary<long, Sprite> _Sprites;
            if (!m_CharSprites.TryGetValue(imageId, out _Sprites))
            {
                _Sprites = new Dictionary<long, Sprite>();
                m_CharSprites[imageId] = _Sprites;
            }

            Sprite _Sprite;
            foreach (var item in frames)
            {
                if (!_Sprites.TryGetValue(item, out _Sprite))
                {
                    _Sprite = _CharAssetBundleInfo.CharAssetBundle.LoadAsset<Sprite>(item.ToString());
                    _Sprites[item] = _Sprite;
                }
                if (_Sprite)
                {
                    if (_CharSprite == null)
                    {
                        _CharSprite = new Dictionary<long, Sprite>();
                        _CharSprite.Add(item, _Sprite);
                    }
                    else
                    {
                        if (!_CharSprite.ContainsKey(item))
                        {
                            _CharSprite.Add(item, _Sprite);
                        }
                    }
                }
            }
            if (null != _CharSprite && _CharSprite.Count > 0 && go != null)
            {
                _CharAssetBundleInfo.Ref[go] = 1;
                _CharAssetBundleInfo.UnLoadTime = 0;
            }

            return true;
        }


        if (!m_DownLoadCharFlag.ContainsKey(imageId))
        {
            downloadCharAb(imageId, cb);
        }

        return false;

    }

    /// <summary>
    /// Keeps one fight background bundle, named "mapbg" + mapId (map 12 gives "mapbg12"). Switching
    /// to another map unloads the previous bundle with true, which destroys sprites already
    /// returned from it. Each call loads the sprite from the bundle again and returns null when
    /// MapBgAtlasManager supplies no bundle.
    /// </summary>
    public Sprite GetMapFightBg(long mapId)
    {

        string name = "mapbg" + mapId;
        var m_USprite = (Sprite)null;
        if (m_mapId != mapId && _mapFightBgAB != null)
        {
            _mapFightBgAB.Unload(true);
            _mapFightBgAB = null;
        }
        m_mapId = mapId;
if (_mapFightBgAB == null) _mapFightBgAB = SingletonTemplate<MapBgAtlasManager>.Instance.GetMapBgAsset(name);

        if (_mapFightBgAB != null)
        {
            m_USprite = _mapFightBgAB.LoadAsset<Sprite>(name);
            return m_USprite;
        }
        

        return m_USprite;
    }

    /// <summary>
    /// Same as GetMapFightBg but with its own bundle and map id fields, so changing one background
    /// does not unload the other's bundle.
    /// </summary>
    public Sprite GetMapBg(long mapId)
    {
        string name = "mapbg" + mapId;
        var m_USprite = (Sprite)null;
        if (m_mapnId != mapId && _mapBgAB != null)
        {
            _mapBgAB.Unload(true);
            _mapBgAB = null;
        }
        m_mapnId = mapId;
if (_mapBgAB == null) _mapBgAB = SingletonTemplate<MapBgAtlasManager>.Instance.GetMapBgAsset(name);
        if (_mapBgAB != null)
        {
            m_USprite = _mapBgAB.LoadAsset<Sprite>(name);
            return m_USprite;
        }
        
        return m_USprite;
    }

    public void LoadAtlasPrefab()
    {
        LoadUISprite();
    }

    /// <summary>
    /// Loads the bundle synchronously on the first call only and keeps it under UI_PREFAB in
    /// PrefabAssetBundle.
    /// </summary>
    public void LoadUISprite()
    {
        if (!PrefabAssetBundle.ContainsKey(AssetBundleEnum.UI_PREFAB))
        {
            string path = Common.GetAssetBundleRealPath(m_PrefabNames[AssetBundleEnum.UI_PREFAB].prefabName);
            var offset = (ulong)(0 * 2);
            AssetBundle UIAB = AssetBundle.LoadFromFile(path, 0, offset + offsetValue);
            PrefabAssetBundle[AssetBundleEnum.UI_PREFAB] = UIAB;
        }
    }

    /// <summary>
    /// Synchronously loads "preload.assetbundle" from offsetValue; the returned bundle is not kept
    /// in any field of this class.
    /// </summary>
    public void PreLoadAssets()
    {
        string path = Common.GetAssetBundleRealPath("preload.assetbundle");
         var offset = (ulong)(0 * 2);
        AssetBundle.LoadFromFile(path, 0, offset + offsetValue);
    }

    public Sprite GetUISprite(string name)
    {
        Debug.Log("GetUISprite:" + name);

        return null;
    }

    /// <summary>
    /// Only creates the UIAtlasManager singleton; the atlas work happens there.
    /// </summary>
    public void LoadNewAtlasPrefab()
    {
        SingletonTemplate<UIAtlasManager>.CreateInstance();
    }

    public AudioClip GetAudioClip(int soundId)
    {
        return SingletonTemplate<SoundBgmManager>.Instance.GetGsound(soundId);
    }

    public AudioClip GetAudioBGMClip(int bgmSoundId)
    {
        return SingletonTemplate<SoundBgmManager>.Instance.GetAudioBGMClip(bgmSoundId);
    }

    public byte[] GetMapData(int mapId)
    {
        return null;
    }

    /// <summary>
    /// Clears the sound, asset, sprite frame, NPC and item caches of the other managers. Starting
    /// from a counter of 0, the 21st call unloads unused assets and runs a GC, then resets the
    /// counter to 0 and increments it to 1, so later collections come every 20th call.
    /// </summary>
    public void Clear()
    {
        SingletonTemplate<SoundBgmManager>.Instance.ClearGsound();
        SingletonTemplate<AssetsBundleManager>.Instance.WarpToRelease();
        SingletonTemplate<SpriteFrameAssetsMgr>.Instance.Clear();
        SingletonTemplate<NpcAtlasManager>.Instance.ClearAllSpriteAtlas();
        SingletonTemplate<ItemAtlasManager>.Instance.ClearAllItemSpriteAtlas();
        if (MapLogic.m_GCTimes >= 20)
        {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            MapLogic.m_GCTimes = 0;
        }
        MapLogic.m_GCTimes++;
    }

    /// <summary>
    /// Drops the GameObject's hold on the id's own bundle and on its derived bundle: char ids use
    /// getCharPosImageId, so 100047 also releases 100042, and ride ids release imageId * 10. Does
    /// nothing while DataManager.m_isNewImageShow is set.
    /// </summary>
    public void FreeCharSprite(GameObject go, long imageId)
    {
        if (DataManager.m_isNewImageShow) return;
        UnLoadCharAssetBundle(go, imageId);


        if (CharImageIdInterval(imageId))
        {
            imageId = getCharPosImageId(imageId);
            UnLoadCharAssetBundle(go, imageId);

        }
        else if (RideImageIdInterval(imageId))
        {
            imageId = getRideFightImageId(imageId);
            UnLoadCharAssetBundle(go, imageId);

        }
    }

    /// <summary>
    /// Uses GetCharPosImageId with the action, matching the bundle LoadCharRideSprite picked for
    /// it; when that returns 0 the second release finds no entry.
    /// </summary>
    public void FreeCharSprite(GameObject go, long imageId, long action)
    {
        if (DataManager.m_isNewImageShow) return;
        UnLoadCharAssetBundle(go, imageId);


        if (CharImageIdInterval(imageId))
        {
            imageId = GetCharPosImageId(imageId, action);
            UnLoadCharAssetBundle(go, imageId);

        }
        else if (RideImageIdInterval(imageId))
        {
            imageId = getRideFightImageId(imageId);
            UnLoadCharAssetBundle(go, imageId);

        }
    }

    /// <summary>
    /// Only schedules the unload: once no GameObject holds the bundle, UnLoadTime becomes now plus
    /// m_UnloadDealy, and CheckFreeCharAssetBundle does the freeing.
    /// </summary>
    private void UnLoadCharAssetBundle(GameObject go, long imageId)
    {
        CharAssetBundleInfo _CharAssetBundleInfo;
        if (m_CharAssetBundle.TryGetValue(imageId, out _CharAssetBundleInfo))
        {
            _CharAssetBundleInfo.Ref.Remove(go);
            if (_CharAssetBundleInfo.Ref.Count <= 0)
            {
                _CharAssetBundleInfo.UnLoadTime = Time.realtimeSinceStartup + m_UnloadDealy;
            }
        }
    }



    /// <summary>
    /// 是否骑宠图片ID区域
    /// </summary>
    /// <param name="imageId"></param>
    public bool RideImageIdInterval(long imageId)
    {
        return Common.m_Configs.GetRideByID((int)imageId) != null;
    }

    /// <summary>
    /// 是否角色图片ID区域
    /// </summary>
    /// <param name="imageId"></param>
    public static bool CharImageIdInterval(long imageId)
    {
        // Inclusive range, 236 ids from 100000 to 100235.
        return imageId >= 100000 && imageId <= 100235;
    }

    /// <summary>
    /// 获取骑宠战斗图片ID
    /// </summary>
    /// <param name="imageId"></param>
    public long getRideFightImageId(long imageId)
    {
        // For example 2005 becomes 20050; LoadRideBattleMask uses the same scaling.
        return imageId * 10;

    }

    /// <summary>
    /// 获取角色位置图片ID
    /// </summary>
    /// <param name="imageId"></param>
    private long getCharPosImageId(long imageId)
    {
        // Rounds the offset from 100000 down to a multiple of 20, then adds 100002: 100047 gives
        // floor(47 / 20) = 2, so 40 + 100002 = 100042, and 100235 gives 100222.
        return (Mathf.FloorToInt((imageId - 100000) / 20.0f) * 20 + 100002);
    }

    /// <summary>
    /// Builds the group id as in getCharPosImageId, then appends the decimal digits of the first
    /// frame of the action's animation in direction 0. For 100047 with first frame 3 the result is
    /// "100042" + "3" = 1000423. Returns 0 when RoleAnima has no entry for the id, direction 0 or
    /// action.
    /// </summary>
    private long GetCharPosImageId(long imageId, long action)
    {
        if (Singleton<RoleAnima>.Instance.m_RoleAnimaDic.ContainsKey(imageId) &&
            Singleton<RoleAnima>.Instance.m_RoleAnimaDic[imageId].ContainsKey(0) &&
            Singleton<RoleAnima>.Instance.m_RoleAnimaDic[imageId][0].ContainsKey(action))
        {
            var animaInfo = Singleton<RoleAnima>.Instance.m_RoleAnimaDic[imageId][0][action];
            imageId = (Mathf.FloorToInt((imageId - 100000) / 20.0f) * 20 + 100002);
            imageId = Convert.ToInt64(imageId.ToString() + animaInfo.frameList[0].ToString());
            return imageId;
        }
        return 0;
    }
    public void Update()
    {
        // Forwards the per-frame update to DownloadManager.
        SingletonTemplate<DownloadManager>.Instance.Update();
    }

    /// <summary>
    /// Frees at most one bundle per call: one with no GameObjects, an unload time set and already
    /// passed. Its sprites and masks are dropped and the bundle is unloaded with true. The break is
    /// needed because removing from m_CharAssetBundle while enumerating it would make the foreach
    /// throw. Skipped while m_isNewImageShow is set.
    /// </summary>
    public void CheckFreeCharAssetBundle()
    {
        if (DataManager.m_isNewImageShow) return;
        foreach (var item in m_CharAssetBundle)
        {
            if (item.Value.Ref.Count <= 0 && item.Value.UnLoadTime > 0 && item.Value.UnLoadTime <= Time.realtimeSinceStartup)
            {
                m_CharSprites.Remove(item.Key);
                maskCache.Remove(item.Key);
                if (item.Value.CharAssetBundle)
                {
                    item.Value.CharAssetBundle.Unload(true);
                    item.Value.CharAssetBundle = null;
                }
                m_CharAssetBundle.Remove(item.Key);
                break;
            }
        }
    }

    /// <summary>
    /// Unloads every char bundle whatever its references; the dictionary is cleared after the loop,
    /// because removing entries inside the foreach would throw.
    /// </summary>
    public void MandatoryFreeCharAssetBundle()
    {
        if (DataManager.m_isNewImageShow) return;
        foreach (var item in m_CharAssetBundle)
        {
            m_CharSprites.Remove(item.Key);
            maskCache.Remove(item.Key);
            if (item.Value.CharAssetBundle)
            {
                item.Value.CharAssetBundle.Unload(true);
                item.Value.CharAssetBundle = null;
            }
        }
        m_CharAssetBundle.Clear();
    }


    /// <summary>
    /// Returns the cached bundle, or loads it synchronously by the file name in m_PrefabNames.
    /// Returns null for a type that has no name entry, and a null load result is stored too, so
    /// later calls return null without loading again.
    /// </summary>
    public AssetBundle GetAssetBundle(AssetBundleEnum prefabType)
    {
        AssetBundle prefabAssetBundle = null;
        if (!PrefabAssetBundle.TryGetValue(prefabType, out prefabAssetBundle))
        {
            PrefabNameInfo prefabName;
            if (m_PrefabNames.TryGetValue(prefabType, out prefabName))
            {
                var offset = (ulong)(0 * 2);
                prefabAssetBundle = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(prefabName.prefabName), 0, offset + offsetValue);
                PrefabAssetBundle[prefabType] = prefabAssetBundle;
            }
        }
        return prefabAssetBundle;
    }

    public GameObject GetPrefabAssetBundle(AssetBundleEnum prefabType)
    {
        var ab = GetAssetBundle(prefabType);
        if (ab)
        {
            // The asset name comes from the same table entry that gave the bundle file name.
            return ab.LoadAsset<GameObject>(m_PrefabNames[prefabType].resourceName);
        }
        return null;
    }

    /// <summary>
    /// Unload(false) keeps objects already loaded from the bundle; the next GetAssetBundle for this
    /// type loads the file again.
    /// </summary>
    public void UnAssetBundle(AssetBundleEnum prefabType)
    {
        AssetBundle prefabAssetBundle = null;
        if (PrefabAssetBundle.TryGetValue(prefabType, out prefabAssetBundle))
        {
            prefabAssetBundle.Unload(false);
            PrefabAssetBundle.Remove(prefabType);
        }
    }

    /// <summary>
    /// Releases the background downloader when one is set, then the DownloadManager singleton.
    /// </summary>
    public void Release()
    {
        if (null != backgroundDown)
        {
            backgroundDown.Release();
        }
        SingletonTemplate<DownloadManager>.Instance.Release();
    }

    /// <summary>
    /// prefabName holds the bundle file name and resourceName the asset name inside that bundle.
    /// </summary>
    public class PrefabNameInfo
    {
        public string prefabName;
        public string resourceName;
        public bool loding;
        public PrefabNameInfo(string _prefabName, string _resourceName, bool _loding = false)
        {
            prefabName = _prefabName;
            resourceName = _resourceName;
            loding = _loding;
        }
    }

    /// <summary>
    /// Ref holds the GameObjects using the bundle; an UnLoadTime of 0 means no unload is scheduled.
    /// </summary>
    public class CharAssetBundleInfo
    {
        public AssetBundle CharAssetBundle;
        public Dictionary<GameObject, int> Ref = new Dictionary<GameObject, int>();
        public float UnLoadTime;

        public CharAssetBundleInfo(AssetBundle _CharAssetBundle)
        {
            CharAssetBundle = _CharAssetBundle;
        }
    }


    /// <summary>
    /// Deletes any file already at the update path for fileName, then has DownloadManager fetch the
    /// url into that path with the given callbacks.
    /// </summary>
    public void downTest(string url, string fileName, DownloadManager.DownFinishCallback cb = null, DownloadManager.DownProgressCallback pcb = null, DownloadManager.DownExceptionCallback ecb = null)
    {
        string filePath = Common.GetAssetBundleUpdatePath(fileName);
        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
        SingletonTemplate<DownloadManager>.Instance.Download(url, cb, pcb, ecb, filePath);
    }
}
