/*
 * Runs voice chat for the local role. It records to a file under persistent data and hands the
 * finished file to speech-to-text. The transcription is stored in VoiceWarehouse and broadcast
 * through EventManager. Init must run first; the recording calls log an error and do nothing if
 * VoiceSdk.Init reported failure. Game music is paused while recording or playing and resumed when
 * either stops.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

public class VoiceManager : SingletonMono<VoiceManager>
{

    public string audioRoot;
    public bool IsPlaying { get; private set; }
    private RecordMode mode = RecordMode.Stream;

    /// <summary>
    /// Short language code set by ChangeLanguage; LanguageConvert maps it to the locale tag sent
    /// with each transcription request.
    /// </summary>
    string selectLanguage = "scn";
    private bool IsInitOk = false;
    public VoiceInfo LastVoice;

    public override void Init()
    {
        audioRoot = Path.Combine(Application.persistentDataPath, "voice");
        Directory.CreateDirectory(audioRoot);
        IsInitOk = VoiceSdk.Init(OnRecordFileComplete, SpeechComplete);
    }

    public void ChangeLanguage(string content)
    {
       

        selectLanguage = content;
    }

    /// <summary>
    /// Any value other than scn or tcn falls back to en-US.
    /// </summary>
    string LanguageConvert()
    {

        if (selectLanguage == "scn")
        {
            return "cmn-Hans-CN";
        }
        else if (selectLanguage == "tcn")
        {
            return "cmn-Hant-TW";
        }
        else
        {
            return "en-US";
        }
    }

    /// <summary>
    /// VoiceSdk callback after a recording file is written. Only code 0 sends the file on for
    /// transcription; other codes are only logged.
    /// </summary>
    void OnRecordFileComplete(int code, string filepath)
    {
        Debug.Log("OnRecordFileComplete code " + code);
        Debug.Log("OnRecordFileComplete filepath " + filepath);
        if (code == 0)
        {
            VoiceSdk.SpeechToText(filepath, LanguageConvert());
        }
    }

    void OnDownloadFileComplete(int code, string filepath, string fileid)
    {
        if (IsPlaying)
        {
            PlayVoice(filepath);
        }
    }

    void SpeechRunning(int code, string fileid, string filepath, string result)
    {
        Debug.Log("SpeechRunning code " + code);
        Debug.Log("SpeechRunning result " + result);

    }

    /// <summary>
    /// The fileid serves as both the warehouse key and the stored url, tied to the local role's
    /// rid. AddVoice uses Dictionary.Add, so a repeated fileid throws here.
    /// </summary>
    void SpeechComplete(int code, string fileid, string filepath, string result)
    {
        LastVoice = VoiceWarehouse.Instance.AddVoice(fileid, Role.Instance.roleAttr.rid, fileid, result, filepath);
        EventManager.OnVoiceComplete.BroadcastMessage(result);
    }
    public void SetVolume(float value)
    {
        
    }

    public void PlayVoiceById(string id)
    {
        // A set IsPlaying blocks overlapping playback until OnPlayFileComplete or StopVoice clears
        // it.
        if (IsPlaying)
        {
            Debug.Log("正在播放语音");
            return;
        }

        VoiceInfo voiceInfo = VoiceWarehouse.Instance.GetVoice(id);
        if (voiceInfo == null)
        {
            Debug.Log($"此 {id} id没有语音记录！");
            return;
        }
        // When the file is missing, only the expected local path is recorded on the entry, and the
        // method returns without playing or setting IsPlaying.
        if (File.Exists(voiceInfo.path))
        {
            PlayVoice(voiceInfo.path);
        }
        else
        {
            voiceInfo.path = CreateFilePath(id);
            return;
        }

        IsPlaying = true;
    }

    /// <summary>
    /// Sets IsPlaying and pauses game music; the flag stays set until OnPlayFileComplete or
    /// StopVoice clears it.
    /// </summary>
    public void PlayVoice(string path)
    {
        IsPlaying = true;
        GameMusicMgr.Instance.Pause();
    }

    void OnPlayFileComplete(int code, string filepath)
    {
        GameMusicMgr.Instance.Resume();
        IsPlaying = false;
    }
    public void StopVoice()
    {
        // Music is resumed only if playback was active, so calling StopVoice while idle leaves
        // music as it is.
        if (IsPlaying)
        {
            GameMusicMgr.Instance.Resume();
        }
        IsPlaying = false;
        
    }

    /// <summary>
    /// The rid overload builds a fresh id from rid and the current time, giving a new path per
    /// recording. The string overload reuses an existing id.
    /// </summary>
    string CreateFilePath(long rid)
    {
        string vid = VoiceWarehouse.Instance.CreateVoiceID(rid);
        return Path.Combine(audioRoot, vid);
    }
    string CreateFilePath(string vid)
    {     
        return Path.Combine(audioRoot, vid);
    }

    public void StartRecording()
    {
        if (!IsInitOk)
        {
            Debug.LogError(" 语言初始化失败 ");
            return;
        }
        // Music is paused before the SDK starts, and StopRecording resumes it.
        string path = CreateFilePath(Role.Instance.roleAttr.rid);
        GameMusicMgr.Instance.Pause();
        VoiceSdk.StartRecording(path);
        EventManager.OnVoiceRecording.BroadcastMessage();
    }

    public void StopRecording()
    {
        if (!IsInitOk)
        {
            Debug.LogError(" 语言初始化失败 ");
            return;
        }
        GameMusicMgr.Instance.Resume();
        VoiceSdk.StopRecording();
    }

    public int GetMicLevel()
    {
        return 0;
    }

    private void OnApplicationPause(bool pause)
    {

    }

}
