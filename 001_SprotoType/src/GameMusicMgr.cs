/*
 * Plays looping background music on this object's own AudioSource and short UI clips on pooled
 * child objects that carry a UISource. Init must run before anything else. It creates the pool and
 * id table, adds an AudioListener, subscribes to the stop and mute events and applies the stored
 * mute flag. PlayUISound hands out a fresh id from the getId counter and records the source in
 * allSound. StopUISound, which also runs when OnUISourceStop fires, stops that source, deactivates
 * it and puts it back in the pool for reuse.
 */
using System.Collections.Generic;
using UnityEngine;
using Framework;
using UnityEngine.UI;

/// <summary>
/// Init reads the music source with GetComponent, so the attribute makes sure an AudioSource is
/// present.
/// </summary>
[RequireComponent(typeof(AudioSource))]
/*背景音乐和音效播放器*/
public class GameMusicMgr : SingletonMono<GameMusicMgr>
{
    /// <summary>
    /// Single looping source for background music; PlayMapBGM and PlayBattleBGM swap its clip.
    /// </summary>
    private AudioSource m_MainAudio;
    /// <summary>
    /// UI sounds that are still playing, keyed by the id PlayUISound returned; StopUISound removes
    /// the entry.
    /// </summary>
    private Dictionary<int, UISource> allSound;
    /// <summary>
    /// Deactivated UISource objects waiting for reuse; PlayUISound takes index 0 first.
    /// </summary>
    private List<GameObject> pools;
    private int _getId;
    /// <summary>
    /// Post-increment, so reads return 0, 1, 2 and so on; every read uses up an id.
    /// </summary>
    private int getId
    {
        get
        {
            return _getId++;
        }
    }
    private AudioListener m_AudioListener;
    public override void Init()
    {
        base.Init();
        if (null == m_AudioListener)
        {
            // Muting works by switching this one listener on or off, not by changing each source.
            m_AudioListener = gameObject.AddComponent<AudioListener>();
        }
        m_MainAudio = GetComponent<AudioSource>();
        allSound = new Dictionary<int, UISource>();
        pools = new List<GameObject>();
        m_MainAudio.loop = true;
        EventManager.OnUISourceStop.AddEventListener(StopUISound);
        EventManager.OnHandleAllSond.AddEventListener(OnHandleAllSond);
        // A stored value of 1 means all sound is closed, so false is passed; any other value turns
        // sound on.
        var closeAudio = LocalStore.GetIntValue(LocalName.AllSoundCloseFlg) == 1;
        OnHandleAllSond(!closeAudio);
    }

    public override void UnInit()
    {
        base.UnInit();
        EventManager.OnUISourceStop.RemoveListener(StopUISound);
        EventManager.OnHandleAllSond.RemoveListener(OnHandleAllSond);
    }

    /// <summary>
    /// Enables or disables the listener, then restarts the main music with Play in both cases.
    /// </summary>
    private void OnHandleAllSond(bool soundOn)
    {
        if (null != m_AudioListener)
        {
            m_AudioListener.enabled = soundOn;
            m_MainAudio.Play();
        }
    }

    public void Pause()
    {
        if (m_MainAudio.isPlaying)
        {
            m_MainAudio.Pause();
        }
    }

    public void Resume()
    {
        if (m_MainAudio.isPlaying == false)
        {
            m_MainAudio.Play();
        }
    }

    /*播放背景音乐*/
    public void PlayMapBGM(bool play = true)
    {
        if (null == m_MainAudio)
        {
            return;
        }
        if (play)
        {
            // The role's current map id selects the config entry whose mapBgm names the clip; with
            // no entry the current music stays as it is.
            var mapDefine = Common.m_Configs.GetMapNameByID((int)Singleton<Role>.Instance.roleAttr.map);
            if (null == mapDefine)
            {
                return;
            }
            m_MainAudio.clip = Singleton<AssetBundleMgr>.Instance.GetAudioBGMClip(mapDefine.mapBgm);
            m_MainAudio.Play();
            var vol = LocalStore.GetFloatValue(LocalName.BgMusice);
            // InvalidFloat means no volume was saved, so full volume 1.0 is used.
            if (vol == LocalName.InvalidFloat)
            {
                vol = 1.0f;
            }
            m_MainAudio.volume = (vol);//设置音量
        }
        else
        {
            m_MainAudio.Stop();
        }
    }

    /// <summary>
    /// Re-applies the saved volume to the running music without restarting the clip.
    /// </summary>
    public void ChangeBgVolume()
    {
        var vol = LocalStore.GetFloatValue(LocalName.BgMusice);
        if (vol == LocalName.InvalidFloat)
        {
            vol = 1.0f;
        }
        m_MainAudio.volume = (vol);
    }

    public void PlayBattleBGM(bool play = true)
    {
        if (play)
        {
            var soundNo = Sound.GetBattleBGMSoundNo();
            m_MainAudio.clip = Singleton<AssetBundleMgr>.Instance.GetAudioBGMClip(soundNo);
            m_MainAudio.Play();
            var vol = LocalStore.GetFloatValue(LocalName.BgMusice);
            if (vol == LocalName.InvalidFloat)
            {
                vol = 1.0f;
            }
            m_MainAudio.volume = (vol);//设置音量
        }
        else
        {
            m_MainAudio.Stop();
        }
    }

    public int PlayUISound(AudioClip audioClip, bool loop = false)
    {
        if (null == audioClip)
        {
            return 0;
        }
        UISource uiSound;
        // A pooled object is reactivated and removed from the pool before it is reused.
        if (pools.Count > 0)
        {
            uiSound = pools[0].GetComponent<UISource>();
            uiSound.SetActiveEx(true);
            pools.RemoveAt(0);
        }
        else
        {
            // New sources are parented under the manager, so they live as long as it does.
            var go = new GameObject();
            uiSound = go.AddComponent<UISource>();
            uiSound.transform.SetParent(this.transform);
        }
        int soundId = getId;
        uiSound.SetSource(audioClip, loop, soundId);
        // Dictionary.Add throws on a duplicate key; the counter only grows, so each new id is a
        // new key.
        allSound.Add(soundId, uiSound);
        return soundId;
    }

    public void StopUISound(int soundId)
    {
        // Unknown ids, or ids already stopped, are ignored, so stopping the same id twice does
        // nothing more.
        if (allSound.ContainsKey(soundId))
        {
            allSound[soundId].SetStop();
            allSound[soundId].gameObject.SetActive(false);
            // Stopped objects go to the end of the pool while PlayUISound takes from the front, so
            // the object stopped earliest is reused first.
            pools.Add(allSound[soundId].gameObject);
            allSound.Remove(soundId);
        }
    }
}
