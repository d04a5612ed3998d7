/*
 * Reads local files for callers, either through callback methods or synchronously. The public
 * callback methods use System.IO directly and invoke the callback before they return. The private
 * coroutines do the same job through UnityWebRequest and deliver the result once the request
 * finishes. Failures are logged and come back as false or null rather than as exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class AndroidFileLoader : SingletonTemplate<AndroidFileLoader>
{
    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
    }

    public void CheckFileExists(string filePath, Action<bool> callback)
    {
        // The callback runs at once, on the caller's thread. File.Exists returns false instead of
        // throwing for a missing, null or inaccessible path.
        callback.Invoke(System.IO.File.Exists(filePath));
    }

    private IEnumerator CheckFileExistsCoroutine(string filePath, Action<bool> callback)
    {
        // 使用HEAD请求检查文件是否存在，避免下载整个文件
        UnityWebRequest request = UnityWebRequest.Head(filePath);
        yield return request.SendWebRequest();

        bool exists = false;
        if (request.result == UnityWebRequest.Result.Success)
        {
            // Existence is reported only for status 200. A successful request with any other
            // status still yields false.
            exists = request.responseCode == 200;
        }
        else
        {
            Debug.Log("[AndroidFileLoader] 文件检查失败: " + filePath + ", 错误: " + request.error);
        }

        callback?.Invoke(exists);
    }

    public void LoadFileData(string filePath, Action<byte[]> callback)
    {
        try
        {
            // Any read exception lands in the catch below, so the callback gets null. An empty
            // file gives a non-null empty array.
            byte[] data = System.IO.File.ReadAllBytes(filePath);
            if(callback != null)
            {
                callback.Invoke(data);
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError("[AndroidFileLoader] 文件加载失败: " + filePath + ", 错误: " + e.Message);
            if (callback != null)
            {
                callback.Invoke(null);
            }
        }
    }

    private IEnumerator LoadFileDataCoroutine(string filePath, Action<byte[]> callback)
    {
        UnityWebRequest request = UnityWebRequest.Get(filePath);
        yield return request.SendWebRequest();

        byte[] data = null;
        if (request.result == UnityWebRequest.Result.Success)
        {
            data = request.downloadHandler.data;

        }
        else
        {
            Debug.LogError("[AndroidFileLoader] 文件加载失败: " + filePath + ", 错误: " + request.error);
        }

        // Data stays null on failure, so callers get the same null contract as LoadFileData.
        callback?.Invoke(data);
    }

    // 同步检查文件是否存在
    public bool CheckFileExistsSync(string filePath)
    {
        return System.IO.File.Exists(filePath);
    }

    // 同步加载文件数据
    public byte[] LoadFileDataSync(string filePath)
    {
        try
        {
            // Returns null on any failure. Callers can therefore tell a failed read (null) from an
            // empty file (zero-length array).
            return System.IO.File.ReadAllBytes(filePath);
        }
        catch (System.Exception e)
        {
            Debug.LogError("[AndroidFileLoader] 文件加载失败: " + filePath + ", 错误: " + e.Message);
            return null;
        }
    }
}
