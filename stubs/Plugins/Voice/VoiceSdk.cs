// Stands in for the voice SDK behind VoiceManager: its recorder on the device's microphone and its
// speech service, which turns a recording into text; each calls back as VoiceManager's handlers take
// it (a code, 0 for success, the file, the recording's id on the service and the text). This machine
// has no microphone: a recording hears nothing and is kept as that much silence (a WAV file of 8 kHz,
// 8-bit mono samples), and in silence the speech service recognises no words (an empty text). The
// recording's id on the service is its file's name.
using System;
using System.IO;
using System.Text;

public static class VoiceSdk
{
    const int Rate = 8000;
    static Action<int, string> recordComplete;
    static Action<int, string, string, string> speechComplete;
    static string recording;
    static DateTime started;

    // Takes the handlers of a finished recording and of a finished recognition; true: ready.
    public static bool Init(Action<int, string> onRecordFileComplete, Action<int, string, string, string> onSpeechComplete)
    {
        recordComplete = onRecordFileComplete;
        speechComplete = onSpeechComplete;
        return true;
    }

    // Starts recording into the file (its folder must exist); false while a recording runs.
    public static bool StartRecording(string path)
    {
        if (recording != null) return false;
        recording = path;
        started = DateTime.UtcNow;
        return true;
    }

    // Ends the recording running, if any: its file is written, then onRecordFileComplete(0, path).
    public static void StopRecording()
    {
        if (recording == null) return;
        string path = recording;
        recording = null;
        int samples = (int)Math.Min((DateTime.UtcNow - started).TotalSeconds * Rate, int.MaxValue - 36);
        using (var file = new BinaryWriter(File.Create(path)))
        {
            file.Write(Encoding.ASCII.GetBytes("RIFF"));
            file.Write(36 + samples);
            file.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            file.Write(16);
            file.Write((short)1);
            file.Write((short)1);
            file.Write(Rate);
            file.Write(Rate);
            file.Write((short)1);
            file.Write((short)8);
            file.Write(Encoding.ASCII.GetBytes("data"));
            file.Write(samples);
            for (int i = 0; i < samples; i++) file.Write((byte)128);
        }
        recordComplete?.Invoke(0, path);
    }

    // Recognises the words of a recorded file in the language (a locale tag, e.g. cmn-Hans-CN):
    // onSpeechComplete(0, its id, path, text), or -1 with no text for a file that is not there.
    public static void SpeechToText(string path, string language)
    {
        bool found = File.Exists(path);
        speechComplete?.Invoke(found ? 0 : -1, Path.GetFileName(path), path, "");
    }
}
