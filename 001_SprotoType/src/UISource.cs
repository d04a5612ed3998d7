/*
 * Plays one audio clip on an AudioSource fetched on first use and tags it with an id. Each frame
 * it reports that id through OnUISourceStop while a clip is assigned but not playing.
 */
using UnityEngine;

public class UISource : MonoBehaviour
{
    private AudioSource m_audio;
    private int id;

    /// <summary>
    /// Uses an AudioSource already on the object, adds one only if there is none, and caches it.
    /// </summary>
    private AudioSource audio{
        get
        {
            if (m_audio == null)
            {
                m_audio = transform.GetComponent<AudioSource>();
                if (m_audio == null)
                {
                    m_audio = gameObject.AddComponent<AudioSource>();
                } 
            }

            return m_audio;
        }
    }

    public void SetSource(AudioClip _audio, bool loop, int _id)
    {
        // A null clip leaves the id, clip and playback as they were.
        if (_audio == null)
        {
            return;
        }

        id = _id;
        audio.clip = _audio;
        audio.loop = loop;
        audio.Play();
        // Volume comes from the stored effect setting, and the invalid marker falls back to full
        // volume 1.
        float playerPrefsMusic = LocalStore.GetFloatValue(LocalName.EffectMusice, 0);
        if (playerPrefsMusic == LocalName.InvalidFloat)
        {
            playerPrefsMusic = 1f;
        }
        audio.volume = playerPrefsMusic;
    }
    
    private void Update()
    {
        if (audio != null && audio.clip != null)
        {
            if (!audio.isPlaying)
            {
                EventManager.OnUISourceStop.BroadcastMessage(id);
            }
            
            if (audio.clip == null)
            {
                Destroy(gameObject);
            }
        }
    }

    public void SetStop()
    {
        audio?.Stop();
    }
}
