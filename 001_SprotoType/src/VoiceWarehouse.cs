/*
 * In-memory store of voice records keyed by string id. Generated ids take the form rid_time, so
 * rid 42 at time 5000 gives 42_5000. Lookups for unknown ids return null rather than throwing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One voice clip. AddVoice fills path with the local file, url with the remote reference and text
/// with the transcription.
/// </summary>
public class VoiceInfo
{
    public long rid;
    public long time;
    public string path;
    public string url;
    public string text;
    public long sec;
}
public class VoiceWarehouse : SingletonTemplate<VoiceWarehouse>
{
    public static string testId;
    private Dictionary<string, VoiceInfo> VoicePaths = new Dictionary<string, VoiceInfo>();

    public string GetVoicePath(string vid)
    {
        VoiceInfo info;
        if (VoicePaths.TryGetValue(vid, out info))
        {
            return info.path;
        }
        return null;
    }
    public VoiceInfo GetVoice(string vid)
    {
        VoiceInfo info;
        if (VoicePaths.TryGetValue(vid, out info))
        {
            return info;
        }
        return null;
    }
    public string CreateVoiceID(long rid)
    {
        long milliseconds =  TimeUtil.Instance.UnifiedStandardTimeSeconds;
        return string.Format("{0}_{1}", rid, milliseconds);
    }

    public string CreateVoiceID(long rid,long time)
    {     
        return string.Format("{0}_{1}", rid, time);
    }

    public VoiceInfo AddVoice(long rid , string url, string text,string path = null)
    {
       // Derives the key from rid and the current TimeUtil value, then stores the record under it.
       return AddVoice(CreateVoiceID(rid),rid, url,text,path);
    }
    /// <summary>
    /// Stamps time with the current TimeUtil value. Dictionary.Add throws on a duplicate key, and
    /// testId keeps the last key added.
    /// </summary>
    public VoiceInfo AddVoice(string key, long rid, string url, string text, string path = null)
    {
        VoiceInfo info = new VoiceInfo();
        info.rid = rid;
        info.url = url;
        info.path = path;
        info.text = text;
        info.time = TimeUtil.Instance.UnifiedStandardTimeSeconds;
        VoicePaths.Add(key, info);
        testId = key;
        return info;
    }
    /// <summary>
    /// Unlike the other overloads, an existing key keeps its record and the new one is dropped
    /// without error.
    /// </summary>
    public void AddVoice(string key, VoiceInfo voiceInfo)
    {
        if (!VoicePaths.ContainsKey(key))
        {
            VoicePaths.Add(key, voiceInfo);
        }
    }

}
