/*
 * Queues file downloads by URL, merges repeat requests for the same URL into one Downloader, and
 * runs at most MaxDownloaderCount downloads at a time. Download either answers at once when the
 * local file already exists, or registers a loader in mDownloading and in the waiting queue.
 * Update, called every frame, ticks running loaders, drops finished ones and starts waiting ones.
 * Each Downloader streams bytes through its nested DownloadHandlerScript into a ".temp" file,
 * renames it to the local path on completion, then fires the finish callbacks. Init must run
 * before any other call, since it creates the collections.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class DownloadManager : SingletonTemplate<DownloadManager>
{
    public delegate void DownFinishCallback(string localPath);
    public delegate void DownLengthCallback(int downedLength, int totalLength);
    public delegate void DownProgressCallback(float progress);
    public delegate void DownExceptionCallback(string url);

    /// <summary>
    /// Loaders not yet started, in request order. An entry can stay here after its loader has left
    /// mDownloading, which is why Update checks each one again before starting it.
    /// </summary>
    private Queue<Downloader> mWaitingLoader;
    /// <summary>
    /// Every loader that is waiting or running, keyed by URL. A second Download of the same URL
    /// finds its loader here and only adds its callbacks.
    /// </summary>
    private Dictionary<string, Downloader> mDownloading;
    // 这里采用链表主要是方便从链外直接移除一个Loader（例如在下载中又需要优先级更高的下载任务）
    private LinkedList<Downloader> mWorkingLoader;
    private NetworkReachability curNetworkReachability;

    /// <summary>
    /// 正在下载的数量
    /// </summary>
    public int DowningLoaderCount 
    {
        get
        {
            return mWorkingLoader.Count;
        }
    }

    public int MaxDownloaderCount = 5;

    public override void Init()
    {
        base.Init();
        mWaitingLoader = new Queue<Downloader>();
        mDownloading = new Dictionary<string, Downloader>();
        mWorkingLoader = new LinkedList<Downloader>();
    }

    public void Download(string url, DownFinishCallback callback, string localPath = null, DownExceptionCallback exceptionCallback = null)
    {
        Download(url, callback, null, exceptionCallback, localPath);
    }

    public void Download(string url, DownFinishCallback callback, DownProgressCallback progress, DownExceptionCallback exceptionCallback, string localPath = null)
    {
        Download(url, callback, null, progress, exceptionCallback, localPath, null);
    }

    public void SafeDownload(string url, string surl, DownFinishCallback callback, DownProgressCallback roteProgress, string localPath = null)
    {
        Download(url, callback, null, roteProgress, null, localPath, surl);
    }

    public void Download(string url, DownFinishCallback callback, DownLengthCallback progress, DownProgressCallback roteProgress, DownExceptionCallback exceptionCallback, string localPath = null, string surl = null)
    {
        // With no local path given, the path is the URL from "AssetBundle" onward, e.g.
        // "res/AssetBundle/ui/a.ab" becomes "AssetBundle/ui/a.ab". A URL without that text makes
        // IndexOf return -1, and Substring then throws.
        if (string.IsNullOrEmpty(localPath))
        {
            localPath = url.Substring(url.IndexOf("AssetBundle"));
        }
        // An existing file is reported synchronously as complete: length progress (1, 1), rate 1
        // and the finish callback. No loader is created.
        if (File.Exists(localPath))
        {
            if (progress != null)
                progress(1, 1);

            if (roteProgress != null)
                roteProgress(1f);

            if (callback != null)
                callback(localPath);
            return;
        }

        Downloader loader = null;
        // Only the first request for a URL sets the loader's local path. Later requests that pass
        // a different localPath still receive the first path in their finish callback.
        if (!mDownloading.TryGetValue(url, out loader))
        {
            loader = new Downloader(url, surl, localPath);
            mDownloading.Add(url, loader);
            mWaitingLoader.Enqueue(loader);
        }
        loader.AddCallBack(callback, progress, roteProgress, exceptionCallback);
    }

    /// <summary>
    /// Stopping disposes the loader without calling any of its callbacks. If the loader was still
    /// waiting, it stays in the queue, but Update skips it because it is no longer in mDownloading.
    /// </summary>
    public void StopDownload(string url)
    {
        Downloader loader = null;
        if (mDownloading.TryGetValue(url, out loader))
        {
            mWorkingLoader.Remove(loader);
            loader.OnDispose();
            mDownloading.Remove(url);
        }
    }

    private bool LoadFinished(Downloader loader)
    {
        // Removing the URL here lets a later Download of the same URL start a fresh loader.
        if (loader.Tick())
        {
            mDownloading.Remove(loader.Url);
            return true;
        }
        else
        {
            return false;
        }
    }

    public void Update()
    {
        // 更新载入器
        if (mWorkingLoader.Count > 0)
        {
            var node = mWorkingLoader.First;
            while (node != null)
            {
                if (LoadFinished(node.Value))
                {
                    // Next is read before Remove, because a removed node no longer links to the
                    // rest of the list.
                    var next = node.Next;
                    mWorkingLoader.Remove(node);
                    node = next;
                }
                else
                {
                    node = node.Next;
                }
            }
        }
        // 启动新的载入任务
        while (mWaitingLoader.Count > 0 && mWorkingLoader.Count < MaxDownloaderCount)
        {
            if (IsNetworkReachability())
            {
                var loader = mWaitingLoader.Dequeue();
                Downloader current;
                // A queued loader is skipped when its URL is gone (stopped or released) or maps to
                // a different loader.
                if (!mDownloading.TryGetValue(loader.Url, out current) || current != loader)
                    continue;
                loader.Start(loader.Url);
                mWorkingLoader.AddLast(loader);
            }
        }
    }

    /// <summary>
    /// Running and waiting loaders are both disposed through mDownloading. The waiting queue keeps
    /// its entries, but with the dictionary empty, Update discards them instead of starting them.
    /// </summary>
    public void Release()
    {
        mWorkingLoader.Clear();
        foreach (KeyValuePair<string, Downloader> kv in mDownloading)
        {
            kv.Value.OnDispose();
        }
        mDownloading.Clear();
    }

    /// <summary>
    /// Local area and carrier networks both allow 5 concurrent loaders. When the state changes to
    /// anything else, the limit drops to 0 and the call returns false.
    /// </summary>
    public bool IsNetworkReachability()
    {
        if (curNetworkReachability != Application.internetReachability)
        {
            curNetworkReachability = Application.internetReachability;
            if (curNetworkReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                MaxDownloaderCount = 5;
            }
            else if (curNetworkReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                MaxDownloaderCount = 5;
            }
            else
            {
                MaxDownloaderCount = 0;
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// One download of one URL into one local path, collecting the callbacks of every request that
    /// shares that URL.
    /// </summary>
    public class Downloader
    {
        public string Url { get; private set; }

        public string SUrl { get; private set; }

        private string mLocalPath;
        private string mTmpPath;

        private FileStream mFileStream;
        private UnityWebRequest mRequest;
        private int mContentLength;
        private int mDownedLength;

        private DownFinishCallback mFinishCallback;
        private DownLengthCallback mLengthProgress;
        private DownProgressCallback mRateProgress;
        private DownloadCallBack downloadCallBack;
        private DownExceptionCallback mExceptionCallback;

        public Downloader(string url, string sUrl, string localPath)
        {
            Url = url;
            SUrl = sUrl;
            mLocalPath = localPath;
            // Bytes go to localPath plus ".temp" (e.g. "a.ab.temp") and are renamed to localPath
            // only after a successful response, so a partial download is not left at the final
            // path.
            mTmpPath = localPath + ".temp";
        }

        /// <summary>
        /// Each delegate is either set to the first value given or extended with +=. Combining with
        /// null leaves the chain as it is, so requests that pass no callback add nothing.
        /// </summary>
        public void AddCallBack(DownFinishCallback callback, DownLengthCallback progress, DownProgressCallback roteProgress, DownExceptionCallback exception)
        {
            if (mFinishCallback == null)
                mFinishCallback = callback;
            else
                mFinishCallback += callback;

            if (mLengthProgress == null)
                mLengthProgress = progress;
            else
                mLengthProgress += progress;

            if (mRateProgress == null)
                mRateProgress = roteProgress;
            else
                mRateProgress += roteProgress;

            if (mExceptionCallback == null)
                mExceptionCallback = exception;
            else
                mExceptionCallback += exception;
        }

        /// <summary>
        /// Called once per frame by DownloadManager.Update, and true means the loader is finished.
        /// On an error it returns true after deleting the temp file and passing the URL to the
        /// exception callbacks. Otherwise it returns true once the request is done.
        /// </summary>
        public bool Tick()
        {
            if (mRequest.result == UnityWebRequest.Result.ConnectionError
                || mRequest.timeout > 0
                || !string.IsNullOrEmpty(mRequest.error))
            {
                mFileStream.Close();
                mFileStream.Dispose();
                File.Delete(mTmpPath);

                mRequest.Abort();
                mRequest.Dispose();
                if (mExceptionCallback != null) mExceptionCallback(Url);
                return true;
            }
            else if (mRequest.isDone)
            {
                mRequest.Dispose();
                return true;
            }
            return false;
        }

        public void Start(string url)
        {
            string dir = Path.GetDirectoryName(mTmpPath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // Any old temp file is deleted first, so the new FileStream is empty and mDownedLength
            // starts at 0.
            if (File.Exists(mTmpPath))
            {
                File.Delete(mTmpPath);
            }
            mFileStream = new FileStream(mTmpPath, FileMode.OpenOrCreate);
            mDownedLength = (int)mFileStream.Length;
            mFileStream.Position = mDownedLength;
            mRequest = UnityWebRequest.Get(url);
            mRequest.disposeDownloadHandlerOnDispose = true;
            mRequest.downloadHandler = new DownloadCallBack(this);
            mRequest.SendWebRequest();
        }

        /// <summary>
        /// Called by DownloadCallBack for each received chunk: appends it to the temp file and
        /// reports progress. It returns false only for an empty chunk.
        /// </summary>
        protected bool ReceiveData(byte[] data, int dataLength)
        {
            if (data == null || data.Length == 0)
            {
                return false;
            }
            mFileStream.Write(data, 0, dataLength);
            mDownedLength += dataLength;
            try
            {
                if (mLengthProgress != null)
                {
                    mLengthProgress(mDownedLength, mContentLength);
                }
                if (mRateProgress != null)
                {
                    // The rate is bytes received over expected bytes, e.g. 512 of 2048 gives 0.25.
                    // If no content length was reported, the divisor is 0 and the float result is
                    // infinity.
                    mRateProgress((float)mDownedLength / mContentLength);
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Download progress callback failed!! Error: {e.ToString()} Url: {Url} LocalPath: {mLocalPath}");
            }
            return true;
        }

        protected void ReceiveContentLength(int contentLength)
        {
            mContentLength = contentLength;
        }

        protected void CompleteContent()
        {
            mFileStream.Close();
            mFileStream.Dispose();
            // On an HTTP status of 400 or above, the temp file is left in place and no finish
            // callback runs.
            if (mRequest.responseCode >= 400)
            {
                return;
            }
            if (File.Exists(mTmpPath))
            {
                File.Move(mTmpPath, mLocalPath);
            }
            else
            {
                throw new Exception($"Download failed!! Error: Failed to generate file!! Url: {Url} LocalPath: {mLocalPath}");
            }

            if (mFinishCallback != null)
            {
                try
                {
                    mFinishCallback(mLocalPath);
                }
                catch (Exception e)
                {
                    throw new Exception($"Download callback failed!! Error: {e.ToString()} Url: {Url} LocalPath: {mLocalPath}");
                }
            }
        }

        /// <summary>
        /// Aborts any request and closes the file. The temp file itself is not deleted here.
        /// </summary>
        public void OnDispose()
        {
            if (mRequest != null)
            {
                mRequest.Abort();
                mRequest.Dispose();
            }
            if (mFileStream != null)
            {
                mFileStream.Close();
                mFileStream.Dispose();
            }
        }

        /// <summary>
        /// Unity download handler that forwards each received chunk, the content length and
        /// completion to the owning Downloader. It disposes itself after completion.
        /// </summary>
        public class DownloadCallBack : DownloadHandlerScript
        {
            Downloader downloader;
            public DownloadCallBack(Downloader _downloader) : base()
            {
                downloader = _downloader;
            }

            protected override bool ReceiveData(byte[] data, int dataLength)
            {
                return downloader.ReceiveData(data, dataLength);
            }

            protected override void ReceiveContentLength(int contentLength)
            {
                base.ReceiveContentLength(contentLength);
                downloader.ReceiveContentLength(contentLength);
            }

            protected override void CompleteContent()
            {
                base.CompleteContent();
                downloader.CompleteContent();
                Dispose();
            }
        }
    }     
}
