/*
 * Loads audio clips from asset bundles on disk and caches both the clips and the bundles.
 * Background music uses a single slot keyed by m_bgmSoundId, replaced whenever a different id is
 * asked for. Gsound clips are cached per integer id. Lottery and syn sounds share one name-keyed
 * clip cache over their named bundles. Every Clear or Unload method calls
 * AssetBundle.Unload(true), which also destroys clips loaded from the bundle, so the matching clip
 * caches are emptied in the same call.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundBgmManager : SingletonTemplate<SoundBgmManager>
{
    /// <summary>
    /// Open bundles keyed by file name: the lottery and syn sound bundles.
    /// </summary>
    private Dictionary<string,AssetBundle> m_soundList = new Dictionary<string,AssetBundle>();
    /// <summary>
    /// Clip cache shared by GetLotterySound and GetSynSoundSound, keyed only by sound name; entries
    /// may be null.
    /// </summary>
    private Dictionary<string, AudioClip> m_AudioClipList = new Dictionary<string, AudioClip>();
    private Dictionary<int, AudioClip> m_GSoundClipList = new Dictionary<int, AudioClip>();
    private Dictionary<int, AssetBundle> m_GSoundAssetList = new Dictionary<int, AssetBundle>();
    /// <summary>
    /// -1 means no BGM is loaded; ClearBgmAssetBundle resets it to this.
    /// </summary>
    private int m_bgmSoundId = -1;
    
    public override void Init()
    {
        Debug.Log("SoundBgmManager init");
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
        ClearBgmAssetBundle();
        ClearSoundAssetBundle();
    }

    public void ClearSoundAssetBundle()
    {
        foreach (KeyValuePair<string, AssetBundle> item in m_soundList)
        {
            if (item.Value != null)
            {
                item.Value.Unload(true);
            }
        }
        
        m_soundList.Clear();
        m_AudioClipList.Clear();
    }

    public void ClearBgmAssetBundle()
    {
        if (m_BgmAsset != null)
        {
            m_BgmAsset.Unload(true);
            m_BgmAsset = null;
        }

        m_BgmAudioClip = null;
        m_bgmSoundId = -1;
    }

    public void ClearGsound()
    {
        foreach (KeyValuePair<int, AssetBundle> item in m_GSoundAssetList)
        {
            if (item.Value != null)
            {
                item.Value.Unload(true);
            }
        }

        m_GSoundAssetList.Clear();
        m_GSoundClipList.Clear();
    }
    
    public AudioClip GetGsound(int soundId)
    {
        AudioClip clip = null;
        if (!m_GSoundClipList.TryGetValue(soundId, out clip))
        {
            // The expression reduces to AssetBundleMgr.offsetValue, passed to LoadFromFile as the
            // file offset.
            ulong offset = 0 * AssetBundleMgr.offsetValue * 2 + AssetBundleMgr.offsetValue;
            var asset = AssetBundle.LoadFromFile(
                Common.GetAssetBundleRealPath(
                    string.Format("gsound_{0}.assetbundle", soundId)), 0, offset);
            // A failed load caches nothing, so this call returns null and the next call for the
            // same id tries the file again.
            if (asset != null)
            {
                clip = asset.LoadAsset<AudioClip>(string.Format("gsound_{0}", soundId));
                m_GSoundAssetList[soundId] = asset;
                m_GSoundClipList[soundId] = clip;    
            }
        }

        return clip;
    }
    
    private AssetBundle m_BgmAsset;

    private AudioClip m_BgmAudioClip;
    
    public AudioClip GetAudioBGMClip(int bgmSoundId)
    {
        // A different id drops the previous BGM bundle and clip first, so only one BGM is held at
        // a time.
        if (m_bgmSoundId != bgmSoundId)
        {
            ClearBgmAssetBundle();
        }
        if (m_BgmAudioClip != null)
        {
            return m_BgmAudioClip;
        }

        AudioClip clip = null;
        AssetBundle asset = null;
        // A bundle can be present without a clip when an earlier LoadAsset for this id returned
        // null; the open bundle is then reused rather than reopened.
        if (m_BgmAsset == null)
        {
            ulong offset = 0 * AssetBundleMgr.offsetValue * 2 + AssetBundleMgr.offsetValue;
            asset = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(string.Format("bgm_{0}.assetbundle", bgmSoundId)), 0, offset);
            m_BgmAsset = asset;
        }
        else
        {
            asset = m_BgmAsset;
        }

        if (asset)
        {
            clip = asset.LoadAsset<AudioClip>(string.Format("bgm_{0}", bgmSoundId));
        }
        // The id is stored even when clip is null. A repeat call then skips the clear and retries
        // LoadAsset, or the file load if the bundle failed.
        m_bgmSoundId = bgmSoundId;
        m_BgmAudioClip = clip;
        return clip;
    }

    public AudioClip GetLotterySound(string soundName)
    {
        // A name asked for before returns its cached entry, including a null from a failed lookup,
        // with no retry.
        if (m_AudioClipList.ContainsKey(soundName))
        {
            return m_AudioClipList[soundName];
        }

        AudioClip clip = null;
        AssetBundle asset = null;
        string bundleName = "lotterysound.assetbundle";
        if (!m_soundList.TryGetValue(bundleName, out asset))
        {
            string tmpAssetBundlePath = Common.GetAssetBundleRealPath(bundleName);
            ulong offset = 0 * AssetBundleMgr.offsetValue * 2 + AssetBundleMgr.offsetValue;
            asset = AssetBundle.LoadFromFile(tmpAssetBundlePath, 0, offset);
            if (asset)
            {
                // Only a bundle that opened is kept, so a failed open is retried on the next call.
                m_soundList[bundleName] = asset;
            }
        }

        if (asset)
        {
            clip = asset.LoadAsset<AudioClip>(soundName);
        }

        // Null is cached too, so a missing name is not searched again until the clip cache is
        // cleared.
        m_AudioClipList[soundName] = clip;
        return clip;
    }

    public void UnloadLotterySoundAsset()
    {
        string bundleName = "lotterysound.assetbundle";
        if (m_soundList.ContainsKey(bundleName))
        {
            m_soundList[bundleName].Unload(true);
            m_soundList.Remove(bundleName);
        }
        // Clears every cached name, including clips from the syn sound bundle, since both share
        // m_AudioClipList.
        m_AudioClipList.Clear();
    }
    
    public AudioClip GetSynSoundSound(string soundName)
    {
        if (m_AudioClipList.ContainsKey(soundName))
        {
            return m_AudioClipList[soundName];
        }

        AudioClip clip = null;
        AssetBundle asset = null;
        string bundleName = "synsound.assetbundle";
        if (!m_soundList.TryGetValue(bundleName, out asset))
        {
            string tmpAssetBundlePath = Common.GetAssetBundleRealPath(bundleName);
            ulong offset = 0 * AssetBundleMgr.offsetValue * 2 + AssetBundleMgr.offsetValue;
            asset = AssetBundle.LoadFromFile(tmpAssetBundlePath, 0, offset);
            if (asset)
            {
                m_soundList[bundleName] = asset;
            }
        }

        if (asset)
        {
            clip = asset.LoadAsset<AudioClip>(soundName);
        }

        m_AudioClipList[soundName] = clip;
        return clip;
    }

    public void UnloadSynSoundSoundAsset()
    {
        string bundleName = "synsound.assetbundle";
        if (m_soundList.ContainsKey(bundleName))
        {
            m_soundList[bundleName].Unload(true);
            m_soundList.Remove(bundleName);
        }
        // Clears every cached name, including lottery clips, since both share m_AudioClipList.
        m_AudioClipList.Clear();
    }
}
