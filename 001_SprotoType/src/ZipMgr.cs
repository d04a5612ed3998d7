/*
 * Extracts a list of zip archives into one folder as a coroutine, one entry per frame, and reports
 * progress, errors and completion through callbacks.
 */
using Ionic.Zip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.U2D;

public class ZipMgr
{
    static float deCompressCount;
    static float deCompressCountAll;

    private static bool IsInsideFolder(string folder, string entryName)
    {
        string baseFull = System.IO.Path.GetFullPath(folder);
        // The trailing separator keeps a sibling folder such as "target2" from passing a prefix
        // check against "target".
        if (!baseFull.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
        {
            baseFull += System.IO.Path.DirectorySeparatorChar;
        }
        string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseFull, entryName));
        // Entries whose names resolve outside the folder, such as "../x", fail this test.
        return full.StartsWith(baseFull, StringComparison.Ordinal);
    }

    
    /// <summary>
    /// 解压文件
    /// </summary>
    public static IEnumerator Decompress(List<string> sourceFiles, string targetPath , string newVersion , DecompressEndCallback endCb = null, 
        DecompressErrorCallback errorCb = null, DecompressProgressCallback progressCb = null , DecompressFileCallback fileCb = null)
    {
        for (int i = 0; i < sourceFiles.Count; i++)//解压文件
        {

            // A missing file is reported, but this does not end the loop.
            if (!System.IO.File.Exists(sourceFiles[i])) //文件是否存在
                errorCb?.Invoke(sourceFiles[i], "file not exist");
            if (!System.IO.Directory.Exists(targetPath)) //判断文件夹是否存在
                System.IO.Directory.CreateDirectory(targetPath);

            // Entry names are read as UTF-8.
            using (ZipFile zip = new ZipFile(sourceFiles[i], System.Text.Encoding.GetEncoding("UTF-8")))
            {
                // Progress restarts for each archive: the 3rd of 12 entries reports 0.25, along
                // with archive i+1 of the total.
                deCompressCountAll = zip.Count * 1.0f;
                deCompressCount = 0;
                foreach (ZipEntry item in zip)
                {
                    deCompressCount++;
                    progressCb?.Invoke(item.FileName, deCompressCount / deCompressCountAll , i + 1, sourceFiles.Count);//解压进度
                    try
                    {
                        if (!IsInsideFolder(targetPath, item.FileName))
                        {
                            throw new System.IO.IOException("entry path outside target folder");
                        }
                        item.Extract(targetPath, ExtractExistingFileAction.OverwriteSilently);//解压
                    }
                    catch (Exception e)
                    {
                        errorCb?.Invoke(item.FileName, e.Message);//解压出错
                        // Any entry failure stops the whole coroutine, so neither fileCb nor endCb
                        // is called.
                        yield break;
                    }
                    yield return null;//让解压进度显示出来
                }
            }
            bool finish = false;
            // fileCb fires only after the last archive, not after each one.
            if (i == sourceFiles.Count - 1)
            {
                finish = true;
            }

            if (fileCb != null && finish)
            {
                Debug.Log("fffff");
                fileCb(sourceFiles[i],null,false,null);

            }
        }

        // With an empty list, only endCb runs, receiving newVersion.
        if (endCb != null)
        {
            Debug.Log("kkk");
            endCb(newVersion);//解压完成
        }
    }
}
