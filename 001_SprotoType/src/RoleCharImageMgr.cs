/*
 * Keeps role and mount sprite asset bundles loaded per image id, loads them on demand in
 * coroutines, and downloads a bundle file when none exists locally. Callers ask for sprites
 * through GetRoleCharSprite or LoadRideMask, which return null until the bundle is registered in
 * m_RoleCharImageSpriteList, so a caller has to ask again on a later frame. Each request records
 * the requesting GameObject, and UnLoadAsset removes it; when no GameObject is left, the id is
 * queued in m_UnloadList. UnloadCharAsset then frees queued bundles. Animation config text inside
 * each bundle is passed to the RoleAnima singleton, either while a bundle loads or in bulk through
 * LoadAllRoleCharConfig.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;


public class RoleCharImageMgr : SingletonTemplate<RoleCharImageMgr>
{
	public override void Init()
	{
		base.Init();
	}

	public override void UnInit()
	{
		base.UnInit();

	    // Pending unloads, in-flight loads and download flags are cleared before the bundles are
	    // released, so no queued entry is left pointing at a removed id.
	    m_UnloadList.Clear();
		m_RoleCharImageAssetLoadingList.Clear();
		m_DownloadingList.Clear();
		ClearAllRoleCharImageSpriteList();
	}
    #region 新流程
    /// <summary>
    /// Image ids whose bundle coroutine has started but not yet finished. Checking this table
    /// together with m_RoleCharImageSpriteList stops two coroutines from loading the same bundle.
    /// </summary>
    Dictionary<long, bool> m_RoleCharImageAssetLoadingList = new Dictionary<long, bool>();

    /// <summary>
    /// Loaded bundles keyed by the image id they were loaded under. That id is already remapped to
    /// a pose or fight id where the remapping applies.
    /// </summary>
    Dictionary<long, RoleCharImageSprtieInfo> m_RoleCharImageSpriteList = new Dictionary<long, RoleCharImageSprtieInfo>();

    Dictionary<long, Dictionary<long, Sprite>> m_RoleMaskSpriteList = new Dictionary<long, Dictionary<long, Sprite>>();

    AssetBundleMgr m_AssetBundleMgr = AssetBundleMgr.Instance;
    public void FixUpdateEx()
    { 

    }
    /// <summary>
    /// Image id mapped to the realtimeSinceStartup value at which it may be unloaded. UnLoadAsset
    /// writes 0, so the entry is due on the very next UnloadCharAsset call. Any new sprite request
    /// for that id removes the entry and cancels the unload.
    /// </summary>
    Dictionary<long, float> m_UnloadList = new Dictionary<long, float>();
    /// <summary>
    /// Due ids go into a separate dictionary first because removing entries from m_UnloadList while
    /// enumerating it would throw. When noTime is true, every queued id is unloaded whatever its
    /// time value.
    /// </summary>
    public void UnloadCharAsset(bool noTime)
    {
        Dictionary<long, bool> destroyList = new Dictionary<long, bool>();
        foreach (KeyValuePair<long, float> item in m_UnloadList)
        {
            if (noTime || item.Value <= Time.realtimeSinceStartup)
            {
                destroyList[item.Key] = true;
            }
        }

        foreach (KeyValuePair<long, bool> item in destroyList)
        {
            if (m_RoleCharImageSpriteList.ContainsKey(item.Key))
            {
                if (m_RoleCharImageSpriteList[item.Key].assetBundle != null)
                {
                    // Unload(true) also destroys objects already loaded from the bundle, so
                    // sprites handed out earlier for this id stop being valid.
                    m_RoleCharImageSpriteList[item.Key].assetBundle.Unload(true);
                    m_RoleCharImageSpriteList[item.Key].assetBundle = null;
                }
                m_RoleCharImageSpriteList[item.Key].SprtieList.Clear();
                m_RoleCharImageSpriteList[item.Key].useGoList.Clear();
                m_RoleCharImageSpriteList[item.Key].MaskSprtieList?.Clear();
                m_RoleCharImageSpriteList.Remove(item.Key);
                Debug.Log("AB卸载成功：" + item.Key);
            }
            if (m_UnloadList.ContainsKey(item.Key))
            {
                m_UnloadList.Remove(item.Key);
            }
        }
    }

    public void ClearAllRoleCharImageSpriteList()
    {
        // Unlike UnloadCharAsset, this releases every loaded bundle, whether or not any GameObject
        // is still using it.
        foreach (KeyValuePair<long, RoleCharImageSprtieInfo> item in m_RoleCharImageSpriteList)
        {
            if (item.Value.assetBundle != null)
            {
                item.Value.assetBundle.Unload(true);
                item.Value.assetBundle = null;
            }
            item.Value.SprtieList.Clear();
            item.Value.useGoList.Clear();
            item.Value.MaskSprtieList?.Clear();
        }
        m_RoleCharImageSpriteList.Clear();
    }

	/// <returns>
	/// true:下载中
	/// false:没有下载中
	/// </returns>
	public bool CheckImageIdIsDownloading(long imageId)
	{
		// The downloading table is keyed by bundle file name rather than id. The name has to be
		// built here the same way NewGetRoleCharImageAssetBundle builds it, or the lookup never
		// matches.
		string strUpdateName = string.Format(@"char{0}.assetbundle", imageId);
		return m_DownloadingList.ContainsKey(strUpdateName);
	}

    /// <summary>
    /// Coroutine that loads one bundle. If the file exists, it loads it asynchronously and
    /// registers it. Otherwise it starts a download and ends without loading anything, so the
    /// bundle is only picked up when a later request starts a new pass.
    /// </summary>
    IEnumerator NewGetRoleCharImageAssetBundle(long imageId)
    {
        // A repeat request for an id that is already loading or loaded ends here, so a bundle is
        // never loaded twice.
        if (m_RoleCharImageAssetLoadingList.ContainsKey(imageId) || m_RoleCharImageSpriteList.ContainsKey(imageId))
        {
            Debug.LogError("m_RoleCharImageAssetLoadingList:" + imageId);
            yield break;
        }
        // Caching.ready is waited on before any file or bundle work begins.
        while (!Caching.ready)
        {
            yield return null;
        }

        string strFileName = string.Format(@"char{0}.assetbundle", imageId);

        string assetbundlePath = Common.GetAssetBundleRealPath(strFileName);
        // The id is marked as loading before the first yield. Requests made during the async load
        // therefore see the flag and do not start a second coroutine.
        m_RoleCharImageAssetLoadingList[imageId] = true;
        if (File.Exists(assetbundlePath))
        {
            // The bundle is read starting at a byte offset that depends on the id's last digit.
            // For example, id 100045 gives 5 * 2 = 10 bytes plus AssetBundleMgr.offsetValue.
            ulong offset = (ulong)((imageId % 10) * 2) + AssetBundleMgr.offsetValue;
            AssetBundleCreateRequest abCR = AssetBundle.LoadFromFileAsync(assetbundlePath, 0, offset);
            yield return abCR;
            if (abCR.assetBundle != null)
            {
                LoadCharImage(imageId, abCR.assetBundle);
                // Config text is read only for ids below 1000000 that
                // AssetBundleMgr.CharImageIdInterval rejects, which is the same test GetTxtInfo
                // applies.
                if (imageId < 1000000 && !AssetBundleMgr.CharImageIdInterval(imageId))
                {
                    LoadCharConfig(imageId, abCR.assetBundle);
                }
                if (m_RoleCharImageAssetLoadingList.ContainsKey(imageId))
                {
                    m_RoleCharImageAssetLoadingList.Remove(imageId);
                }
            }
        }
        else
        {
            // The loading flag is dropped straight away, so requests made while the download runs
            // fall through to this branch again. The m_DownloadingList check is what prevents
            // duplicate downloads.
            if (m_RoleCharImageAssetLoadingList.ContainsKey(imageId))
            {
                m_RoleCharImageAssetLoadingList.Remove(imageId);
            }
			if (!m_DownloadingList.ContainsKey(strFileName) && !File.Exists(assetbundlePath))
			{
				//没有正在补丁中 且 本地没有安装包也没有资源
				string tempFilePath = Common.GetAssetBundleRealPath(strFileName + ".temp");
				// A leftover .temp file is deleted before a new download begins.
				if (File.Exists(tempFilePath))
				{
                    File.Delete(tempFilePath);
				}
                m_DownloadingList[strFileName] = true;

                string url = UIUpdate.m_ResAssetBundleUrlEx + strFileName;
                // One frame is yielded between marking the download and starting it.
                yield return null;

				// The flag is cleared on both finish and exception, so a failed download can be
				// tried again by a later request.
				FileDownLoad(url, strFileName, (path) => {
					Debug.Log("下载char补丁完毕：" + strFileName);
					if (m_DownloadingList.ContainsKey(strFileName))
					{
						m_DownloadingList.Remove(strFileName);
					}

				}, ecb: delegate {
					if (m_DownloadingList.ContainsKey(strFileName))
					{
						m_DownloadingList.Remove(strFileName);
					}
				});
            }
        }
    }

    /// <summary>
    /// Maps a mount image id and action to the id of a pose bundle, or returns 0 when RoleAnima has
    /// no frame data for that id, variant 0 and that action. Example: 100045 gives (45 * 0.05)
    /// floored = 2, then 2 * 20 + 100002 = 100042. With a first frame of 3, the digits are joined
    /// to give 1000423.
    /// </summary>
    private long GetCharPosImageId(long imageId, int action)
    {
        if (!Singleton<RoleAnima>.Instance.m_RoleAnimaDic.ContainsKey(imageId) ||
                !Singleton<RoleAnima>.Instance.m_RoleAnimaDic[imageId].ContainsKey(0) ||
                !Singleton<RoleAnima>.Instance.m_RoleAnimaDic[imageId][0].ContainsKey(action))
        {
            return 0;
        }
        RoleAnimaInfo roleAnimaInfo = Singleton<RoleAnima>.Instance.m_RoleAnimaDic[imageId][0][action];

        imageId = Mathf.FloorToInt((imageId - 100000) * 0.05f) * 20 + 100002;

        imageId = Convert.ToInt64(imageId.ToString() + roleAnimaInfo.frameList[0].ToString());
        return imageId;
    }

    /// <summary>
    /// Returns whether the animation config for the id is ready. Ids outside the rule in the first
    /// check are reported ready without any check. For the others, a pending unload is cancelled
    /// first, because the bundle may be needed to read the config.
    /// </summary>
    public bool GetTxtInfo(long imageId, bool isInBattle)
    {

        if (imageId < 1000000 && !AssetBundleMgr.CharImageIdInterval(imageId))
        {
            if (m_UnloadList.ContainsKey(imageId))
            {
                m_UnloadList.Remove(imageId);
            }
            return LoadCharConfigByTextAsset(imageId, isInBattle);
        }
        return true;
    }

    /// <summary>
    /// Looks up the texture by its id string in the bundle for the remapped image id. If the bundle
    /// is not loaded yet, it starts the load and returns null.
    /// </summary>
    public Sprite GetRoleCharSprite(long imageId, long textureId, RoleShowImageInfo roleShowImageInfo, int action, GameObject go)
    {
        string _textureId = textureId.ToString();

        // Mount images switch to the pose bundle for scene-ride actions, except
        // RIDE_STAND. Role images that are ride ids switch to the fight bundle unless
        // the action is STAND or WALK.
        if (roleShowImageInfo.m_ImageType == RoleImageType.RIDE)
        {
            if (action >= (int)ActionEnum.RIDE_RIDE && action != (int)ActionEnum.RIDE_STAND)
            {
                imageId = GetCharPosImageId(imageId, action);
            }
        }
        else if (roleShowImageInfo.m_ImageType == RoleImageType.ROLE)
        {
            if (RideImageIdInterval(imageId) && action != (int)ActionEnum.STAND && action != (int)ActionEnum.WALK)
            {
                imageId = m_AssetBundleMgr.getRideFightImageId(imageId);
            }
        }

        if (m_UnloadList.ContainsKey(imageId))
        {
            m_UnloadList.Remove(imageId);
        }
        if (m_RoleCharImageSpriteList.ContainsKey(imageId))
        {
            // go is recorded as a user of this bundle. UnLoadAsset must be called later with the
            // same image type, action and go, so that it remaps to this same id and removes the
            // entry.
            m_RoleCharImageSpriteList[imageId].useGoList[go] = true;

            return m_RoleCharImageSpriteList[imageId].assetBundle.LoadAsset<Sprite>(_textureId);
        }

        // The loading check stops repeated calls during an async load from each starting a
        // coroutine.
        if (!m_RoleCharImageAssetLoadingList.ContainsKey(imageId) && !m_RoleCharImageSpriteList.ContainsKey(imageId))
        {
            CoroutineMgr.Instance.StartCoroutine(EWorkType.Assets, NewGetRoleCharImageAssetBundle(imageId));
        }
        return null;
    }

    /// <summary>
    /// 加载坐骑马甲
    /// </summary>
    public Sprite LoadRideMask(long imageId, long animaId, long rideRoleImageId, int action)
    {
        if (!RoleDefine.BaseRoleDef.ContainsKey(rideRoleImageId))
        {
            return null;
        }
        // The rider id becomes the shared base id from BaseRoleDef. For example, 100045 becomes
        // 100725, so all six ids in that group share one mask.
        rideRoleImageId = (int)RoleDefine.BaseRoleDef[rideRoleImageId];

        // This uses the same ride-to-fight remapping as the ROLE branch of GetRoleCharSprite, so
        // the mask is read from the same bundle as the body sprite.
        if (RideImageIdInterval(imageId) && action != (int)ActionEnum.STAND && action != (int)ActionEnum.WALK)
        {
            imageId = m_AssetBundleMgr.getRideFightImageId(imageId);
        }

        if (m_RoleCharImageSpriteList.ContainsKey(imageId) && m_RoleCharImageSpriteList[imageId].MaskSprtieList != null)
        {
            if (m_RoleCharImageSpriteList[imageId].MaskSprtieList.ContainsKey(animaId) && m_RoleCharImageSpriteList[imageId].MaskSprtieList[animaId].ContainsKey(rideRoleImageId))
            {
                return m_RoleCharImageSpriteList[imageId].MaskSprtieList[animaId][rideRoleImageId];
            }
        }

        if (m_RoleCharImageSpriteList.ContainsKey(imageId))
        {
            // Example: animaId 12 with base id 100725 gives the asset name "12_100725.mask".
            string pngNmae = string.Format("{0}_{1}.mask", animaId, rideRoleImageId);

            Sprite sprite = m_RoleCharImageSpriteList[imageId].assetBundle.LoadAsset<Sprite>(pngNmae);
            if (sprite != null)
            {
                if (m_RoleCharImageSpriteList[imageId].MaskSprtieList == null)
                {
                    m_RoleCharImageSpriteList[imageId].MaskSprtieList = new Dictionary<long, Dictionary<long, Sprite>>();
                }
                if (!m_RoleCharImageSpriteList[imageId].MaskSprtieList.ContainsKey(animaId))
                {
                    m_RoleCharImageSpriteList[imageId].MaskSprtieList[animaId] = new Dictionary<long, Sprite>();
                }

                m_RoleCharImageSpriteList[imageId].MaskSprtieList[animaId][rideRoleImageId] = sprite;
            }
            return sprite;
        }

        return null;
    }



    /// <summary>
    /// Registers a freshly loaded bundle. It keeps the first bundle stored for an id and ignores a
    /// later one.
    /// </summary>
    private void LoadCharImage(long imageId, AssetBundle assetBundle)
    {
        if (m_RoleCharImageSpriteList.ContainsKey(imageId))
        {
            return;
        }
        RoleCharImageSprtieInfo roleCharImageSprtieInfo = new RoleCharImageSprtieInfo();

        roleCharImageSprtieInfo.assetBundle = assetBundle;

        m_RoleCharImageSpriteList[imageId] = roleCharImageSprtieInfo;
    }

    /// <summary>
    /// Loads config synchronously for every id in m_RoleImageIdList (12 rows of 4). It skips ids
    /// RoleAnima already has, and it unloads each chardata bundle right after reading it, so no
    /// sprites are kept.
    /// </summary>
    public void LoadAllRoleCharConfig()
    {
        long imageId = 0;
        for (int i = 0, max = RoleDefine.m_RoleImageIdList.GetLength(0); i < max; i++)
        {
            for (int j = 0, max1 = RoleDefine.m_RoleImageIdList.GetLength(1); j < max1; j++)
            {
                imageId = RoleDefine.m_RoleImageIdList[i, j];
                if (Singleton<RoleAnima>.Instance.CheckRoleAnimaInfo(imageId))
                {
                    continue;
                }

                string assetbundlePath = Common.GetAssetBundleRealPath(@"chardata" + imageId + ".assetbundle");

                // The id term is zero here, so every chardata bundle is read at the plain
                // AssetBundleMgr.offsetValue offset.
                ulong offset = (ulong)(0 * 2) + AssetBundleMgr.offsetValue;
                AssetBundle assetBundle = AssetBundle.LoadFromFile(assetbundlePath, 0, offset);
                if (assetBundle != null)
                {
                    //                                       加载资源配置
                    TextAsset[] txts = assetBundle.LoadAllAssets<TextAsset>();

                    if (txts != null && txts.Length != 0)
                    {
                        foreach (TextAsset item in txts)
                        {
                            // Only the first text asset whose name contains "Offset" is applied,
                            // and it is applied before all the others.
                            if (item.name.IndexOf("Offset") >= 0)
                            {
                                Singleton<RoleAnima>.Instance.SetRoleAnimdInfo(item.name, item.text, imageId);
                                break;
                            }
                        }

                        foreach (TextAsset item in txts)
                        {
                            if (item.name.IndexOf("Offset") < 0)
                            {
                                Singleton<RoleAnima>.Instance.SetRoleAnimdInfo(item.name, item.text, imageId);
                            }
                        }
                    }
                    assetBundle.Unload(true);
                    assetBundle = null;
                }
            }
        }
    }

    /// <summary>
    /// Reads config from a sprite bundle that is already loaded. Unlike LoadAllRoleCharConfig, this
    /// applies every asset whose name contains "Offset" before the rest, and it leaves the bundle
    /// loaded.
    /// </summary>
    private void LoadCharConfig(long imageId, AssetBundle assetBundle)
    {
        if (Singleton<RoleAnima>.Instance.CheckRoleAnimaInfo(imageId))
        {
            return;
        }
        //                                       加载资源配置
        TextAsset[] txts = assetBundle.LoadAllAssets<TextAsset>();

        if (txts == null || txts.Length == 0)
        {
            return;
        }

        foreach (TextAsset item in txts)
        {
            if (item.name.IndexOf("Offset") >= 0)
            {
                Singleton<RoleAnima>.Instance.SetRoleAnimdInfo(item.name, item.text, imageId);
            }
        }

        foreach (TextAsset item in txts)
        {
            if (item.name.IndexOf("Offset") < 0)
            {
                Singleton<RoleAnima>.Instance.SetRoleAnimdInfo(item.name, item.text, imageId);
            }
        }
    }

    /// <summary>
    /// Outside battle, this returns true once RoleAnima has the id's config. In battle, a ride id
    /// also needs its fight bundle loaded before it returns true. In every other case it starts the
    /// missing loads and returns false, so the caller should ask again later.
    /// </summary>
    private bool LoadCharConfigByTextAsset(long imageId, bool isInBattle)
    {
        if (!isInBattle)
        {
            if (Singleton<RoleAnima>.Instance.CheckRoleAnimaInfo(imageId))
            {
                return true;
            }
        }
        else
        {
            bool isLoaded = false;
            if (Singleton<RoleAnima>.Instance.CheckRoleAnimaInfo(imageId))
            {
                isLoaded = true;
            }

            if (RideImageIdInterval(imageId))
            {
                long _imageId = m_AssetBundleMgr.getRideFightImageId(imageId);
                // If the config is present but the fight bundle is missing, the fight bundle load
                // is started. The code then falls through and may also start a load of the id's
                // own bundle.
                if (isLoaded)
                {
                    if (ImageIsLoaded(_imageId))
                    {
                        return true;
                    }
                }

                if (!m_RoleCharImageAssetLoadingList.ContainsKey(_imageId) && !m_RoleCharImageSpriteList.ContainsKey(_imageId))
                {
                    CoroutineMgr.Instance.StartCoroutine(EWorkType.Assets, NewGetRoleCharImageAssetBundle(_imageId));
                }
            }
            else
            {
                if (isLoaded)
                {
                    return true;
                }
            }
        }

        if (!m_RoleCharImageAssetLoadingList.ContainsKey(imageId) && !m_RoleCharImageSpriteList.ContainsKey(imageId))
        {
            CoroutineMgr.Instance.StartCoroutine(EWorkType.Assets, NewGetRoleCharImageAssetBundle(imageId));
        }
        return false;
    }

    /// <summary>
    /// Checks membership by looking up the ride config table with the id cast to int.
    /// </summary>
    public bool RideImageIdInterval(long imageId)
    {
        return Common.m_Configs.GetRideByID((int)imageId) != null;
    }

    /// <summary>
    /// True only once the bundle is registered. An id that is still loading counts as not loaded.
    /// </summary>
    public bool ImageIsLoaded(long imageId)
    {
        return m_RoleCharImageSpriteList.ContainsKey(imageId);
    }

    /// <summary>
    /// Remaps the id the same way GetRoleCharSprite does, so the release reaches the bundle the
    /// sprite came from. When the last user GameObject is removed, the id is queued for unload at
    /// time 0.
    /// </summary>
    public void UnLoadAsset(long imageId, RoleImageType RoleImageType, int action, GameObject go)
    {
        if (RoleImageType == RoleImageType.RIDE)
        {
            if (action >= (int)ActionEnum.RIDE_RIDE && action != (int)ActionEnum.RIDE_STAND)
            {
                imageId = GetCharPosImageId(imageId, action);
            }
        }
        else if (RoleImageType == RoleImageType.ROLE)
        {
            if (RideImageIdInterval(imageId) && action != (int)ActionEnum.STAND && action != (int)ActionEnum.WALK)
            {
                imageId = m_AssetBundleMgr.getRideFightImageId(imageId);
            }
        }

        if (m_RoleCharImageSpriteList.ContainsKey(imageId))
        {
            if (m_RoleCharImageSpriteList[imageId].useGoList.ContainsKey(go))
            {
                m_RoleCharImageSpriteList[imageId].useGoList.Remove(go);
            }
            if (m_RoleCharImageSpriteList[imageId].useGoList.Count <= 0)
            {
                m_UnloadList[imageId] = 0;
            }
        }
    }

    /// <summary>
    /// Bundle file names with a download in progress. Entries are added in
    /// NewGetRoleCharImageAssetBundle and removed by the download callbacks or by UnInit.
    /// </summary>
    Dictionary<string, bool> m_DownloadingList = new Dictionary<string, bool>();
    private void FileDownLoad(string url, string fileName, DownloadManager.DownFinishCallback cb = null, DownloadManager.DownProgressCallback pcb = null, DownloadManager.DownExceptionCallback ecb = null)
    {
        // The target comes from GetAssetBundleUpdatePath, and any file already there is deleted
        // before the download is handed to DownloadManager.
        string Path = Common.GetAssetBundleUpdatePath(fileName);

        if (File.Exists(Path))
        {
            File.Delete(Path);
        }

        DownloadManager.Instance.Download(url, cb, pcb, ecb, Path);
    }
    #endregion
}

/// <summary>
/// Static id tables for role images, used in this file by the bulk config loader and by the mask
/// lookup.
/// </summary>
public class RoleDefine
{
    /// <summary>
    /// 变身相关数据
    /// </summary>
    public static int[,] m_RoleMetamoList = { { 100000, 100005, 100010, 100015, 100700, 100705 },
                                    {100025,100030,100035,100020,100710,100715 },
                                    {100055,100050,100045,100040,100720,100725 },
                                    {100060,100065,100070,100075,100730,100735 },
                                    {100095,100085,100090,100080,100740,100745 },
                                    {100100,100115,100110,100105,100750,100755 },
                                    {100135,100120,100125,100130,100760,100765 },
                                    {100145,100140,100150,100155,100770,100775 },
                                    {100165,100170,100160,100175,100780,100785 },
                                    {100190,100195,100185,100180,100790,100795 },
                                    {100200,100215,100210,100205,100800,100805 },
                                    {100230,100225,100220,100235,100810,100815 }
                                    };


    /// <summary>
    /// 角色Id列表
    /// </summary>
    public static int[,] m_RoleImageIdList = { { 100000, 100005, 100010, 100015 },
    										{ 100025,100030,100035,100020 },
                                    		{ 100055,100050,100045,100040 },
                                    		{ 100060,100065,100070,100075 },
                                    		{ 100095,100085,100090,100080 },
                                    		{ 100100,100115,100110,100105 },
                                    		{ 100135,100120,100125,100130 },
                                    		{ 100145,100140,100150,100155 },
                                    		{ 100165,100170,100160,100175 },
                                    		{ 100190,100195,100185,100180 },
                                    		{ 100200,100215,100210,100205 },
                                    		{ 100230,100225,100220,100235 },
    };

    /// <summary>
    /// Keys are the last column of m_RoleMetamoList.
    /// </summary>
    public static Dictionary<long,long> rideImgData = new Dictionary<long,long>
	{
		{ 100705,100002},
		{ 100715,100022},
		{ 100725,100042},
		{ 100735,100002},
		{ 100745,100062},
		{ 100755,100082},
		{ 100765,100102},
		{ 100775,100122},
		{ 100785,100142},
		{ 100795,100162},
		{ 100805,100182},
		{ 100815,100202},
	};

	
	/// <summary>
	/// Maps each of the six ids in a row of m_RoleMetamoList to that row's last id. LoadRideMask
	/// uses it to find the shared mask name, and returns null for any rider id missing from this
	/// table.
	/// </summary>
	public static Dictionary<long, long> BaseRoleDef = new Dictionary<long, long>
	{
		{ 100000,100705},
		{ 100005,100705},
		{ 100010,100705},
		{ 100015,100705},
		{ 100700,100705},
		{ 100705,100705},
		
		{ 100025,100715},
		{ 100030,100715},
		{ 100035,100715},
		{ 100020,100715},
		{ 100710,100715},
		{ 100715,100715},
		
		{ 100055,100725},
		{ 100050,100725},
		{ 100045,100725},
		{ 100040,100725},
		{ 100720,100725},
		{ 100725,100725},
		
		{ 100060,100735},
		{ 100065,100735},
		{ 100070,100735},
		{ 100075,100735},
		{ 100730,100735},
		{ 100735,100735},
		
		{ 100095,100745},
		{ 100085,100745},
		{ 100090,100745},
		{ 100080,100745},
		{ 100740,100745},
		{ 100745,100745},
		
		{ 100100,100755},
		{ 100115,100755},
		{ 100110,100755},
		{ 100105,100755},
		{ 100750,100755},
		{ 100755,100755},
		
		{ 100135,100765},
		{ 100120,100765},
		{ 100125,100765},
		{ 100130,100765},
		{ 100760,100765},
		{ 100765,100765},
		
		{ 100145,100775},
		{ 100140,100775},
		{ 100150,100775},
		{ 100155,100775},
		{ 100770,100775},
		{ 100775,100775},
		
		{ 100165,100785},
		{ 100170,100785},
		{ 100160,100785},
		{ 100175,100785},
		{ 100780,100785},
		{ 100785,100785},
		
		{ 100190,100795},
		{ 100195,100795},
		{ 100185,100795},
		{ 100180,100795},
		{ 100790,100795},
		{ 100795,100795},
		
		{ 100200,100805},
		{ 100215,100805},
		{ 100210,100805},
		{ 100205,100805},
		{ 100800,100805},
		{ 100805,100805},
		
		{ 100230,100815},
		{ 100225,100815},
		{ 100220,100815},
		{ 100235,100815},
		{ 100810,100815},
		{ 100815,100815},
	};

	/// <summary>
	/// 12 rows of 7 names, with one name repeated across each row.
	/// </summary>
	public static string[,] m_RoleHeadList = { { "head_1", "head_1", "head_1", "head_1", "head_1", "head_1", "head_1" },
										{ "head_2", "head_2", "head_2", "head_2", "head_2", "head_2", "head_2" },
                                    { "head_3", "head_3", "head_3", "head_3", "head_3", "head_3", "head_3" },
                                    { "head_4", "head_4", "head_4", "head_4", "head_4", "head_4", "head_4" },
                                    { "head_5", "head_5", "head_5", "head_5", "head_5", "head_5", "head_5" },
                                    { "head_6", "head_6", "head_6", "head_6", "head_6", "head_6", "head_6" },
                                    { "head_7", "head_7", "head_7", "head_7", "head_7", "head_7", "head_7" },
                                    { "head_8", "head_8", "head_8", "head_8", "head_8", "head_8", "head_8" },
                                    { "head_9", "head_9", "head_9", "head_9", "head_9", "head_9", "head_9" },
                                    { "head_10", "head_10", "head_10", "head_10", "head_10", "head_10", "head_10" },
                                    { "head_11", "head_11", "head_11", "head_11", "head_11", "head_11", "head_11" },
                                    { "head_12", "head_12", "head_12", "head_12", "head_12", "head_12", "head_12" },
    };
}
