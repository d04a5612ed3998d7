/*
 * Maps sound numbers to audio clips and plays them as UI sounds through GameMusicMgr, with
 * shortcuts for common interface sounds.
 */
using UnityEngine;
using System;

public class Sound
{
    public static Vector3 UISoundPos = new Vector3(-10000, -10000, 0);

    /// <summary>
    /// Numbers below 10000 pass through unchanged. From 10100 up, 100 is subtracted first, so 10102
    /// becomes 10002 and then 251. Values with no case, such as 10050, give 250.
    /// </summary>
    public static int GetSoundNo(int rawSoundNo)
    {
        if (rawSoundNo < 10000)
        {
            return rawSoundNo;
        }
        if (rawSoundNo >= 10100)
        {
            rawSoundNo = rawSoundNo - 100;
        }
        switch (rawSoundNo)
        {
            case 10000:
                rawSoundNo = 250; break;
            case 10001:
                rawSoundNo = 254; break;
            case 10002:
                rawSoundNo = 251; break;
            case 10003:
                rawSoundNo = 251; break;
            case 10004:
                rawSoundNo = 252; break;
            case 10005:
                rawSoundNo = -1; break;
            case 10006:
                rawSoundNo = -1; break;
            case 10007:
                rawSoundNo = 254; break;
            default:
                rawSoundNo = 250; break;
        }
        return rawSoundNo;
    }

    public static int GetBattleBGMSoundNo()
    {
        System.Random ran = new System.Random();
        // Next excludes its upper bound, so rolls of 1–50 return 5 and rolls of 51–99 return 6.
        int roll = ran.Next(1, 100); //生成1~99的随机数
        if (roll <= 50)
        {
            return 5;
        }
        return 6;
    }


       public static void PlayBattleSound(int soundNo)
    {
        int realSoundNo = GetSoundNo(soundNo);
        // Results of zero or below, including the -1 cases from GetSoundNo, are silently skipped.
        if (realSoundNo > 0)
        {
            Sound.PlayImpl(realSoundNo);
        }
    }

    public static void PlayImpl(int soundNo)
    {
        AudioClip clip = Singleton<AssetBundleMgr>.Instance.GetAudioClip(soundNo);
        // Unity's object test skips a missing or destroyed clip.
        if (clip)
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(clip, false);
        }
    }

    public static void PlayImpl(SoundEnum soundNo)
    {
        PlayImpl((int)soundNo);
    }

    public static void PlayButtonClick()
    {
        PlayImpl(SoundEnum.BUTTON_CLICK_1);
    }

    public static void PlayWindowsOpen()
    {
        PlayImpl(SoundEnum.WINDOWS_OPEN);
    }

    public static void PlayWindowsClose()
    {
        PlayImpl(SoundEnum.WINDOWS_CLOSE);
    }
}
