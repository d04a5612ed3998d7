/*
 * Helpers for a resource updater: read a manifest of packaged files, compare a local file's MD5
 * with an expected value, and read version information from JSON.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections.Generic;


public class UpdaterTool
{
    /// <summary>
    /// 从本地文件中读取打包到APK的文件MD4码
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static List<ResInfo> LoadMD4FormFile(string path)
    {
        List<ResInfo> dirs = new List<ResInfo>();
        using (StreamReader sr = File.OpenText(path))
        {
            string line = null;
            while ((line = sr.ReadLine()) != null)
            {
                // Each line must hold name, md5 and size separated by commas in that order;
                // ResInfo throws on a line with fewer fields or a non-numeric size, a blank line
                // included.
                dirs.Add(new ResInfo(line));
            }
        }
        return dirs;
    }

    /// <summary>
    /// 为了 衡量文件是否需要更新， 只要文件md5相同，即使打的包不一样也不需要重新下载包。即使文件内容一样但文件打包附带了文件名就不一样了。
    /// </summary>
    /// <param name="file"></param>
    /// <param name="md5"></param>
    /// <returns></returns>
    public static bool IsFileSameByMd5(string file, string md5)
    {
        // A missing file returns false, the same as a hash mismatch.
        if (File.Exists(file) == true)
        {
            if (Common.GetMD5HashFromFile(file).CompareTo(md5) == 0)
                return true;
            else
                return false;
        }
        return false;
    }

    public static UpdateVersionInfo GetNewVersion(string filePath)
    {
        string jsonString = File.ReadAllText( filePath );

        // JsonUtility fills UpdateVersionInfo by matching JSON keys to its field names.
        return JsonUtility.FromJson<UpdateVersionInfo>( jsonString );
    }
}

public class ResInfo
{
    public string name;
    public int size;
    public string md5;

    public ResInfo(string data)
    {
        string[] info = data.Split(',');
        name = info[0];
        md5 = info[1];
        size = Convert.ToInt32(info[2]);
    }
}


[Serializable]
public class UpdateVersionInfo
{
    public string newVersion;
    public string newDownloadUrl;
    public bool isMustUpdate;
}
