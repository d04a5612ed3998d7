/*
 * Works through a queue of asset bundle paths read line by line from the "char" file. It drops the
 * front entry only when all of these hold: the device is on a local area network, the countdown
 * has run out, login is complete, no download is active and that entry's update-path file exists.
 * Update must be called every frame to drive the countdown. Release writes whatever entries remain
 * to the "char" update path and empties the list.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class BackgroundDown
{
    private List<string> charABPaths = new List<string>();
    private AssetBundleMgr assetBundleMgr;
    private DownloadManager downloadManager;

    private int downNamber;
    private string charAbPath;

    private float downTimeIntervals = 4f;
    private float downTime = 0;
    public BackgroundDown(AssetBundleMgr assetBundleMgr, DownloadManager downloadManager)
    {
        this.assetBundleMgr = assetBundleMgr;
        this.downloadManager = downloadManager;
        charAbPath = Common.GetAssetBundleRealPath("char");

        if (File.Exists(charAbPath))
        {
            charABPaths.AddRange(File.ReadAllLines(charAbPath));
        }
    }

    public void Update()
    {
        // downTime starts at 0, so even on a local area network the first frame only counts down.
        // After that, each dropped entry resets it to 1, which leaves about one second between
        // steps.
        if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork || downTime >= 0)
        {
            downTime -= Time.deltaTime;
            return;
        }
        if (!Singleton<Role>.Instance.loginOk)
        {
            return;
        }
        if (charABPaths.Count < 1)
        {
            return;
        }
        if (downloadManager.DowningLoaderCount > 0)
        {
            return;
        }
        // The front entry stays in place, and the whole list waits, until a file exists at that
        // entry's update path.
        if (!File.Exists(Common.GetAssetBundleUpdatePath(charABPaths[0])))
        {
            return;
        }
        charABPaths.RemoveAt(0);
        downTime = 1;
    }

    /// <summary>
    /// Removes the front entry and waits the longer downTimeIntervals (4 seconds) before the next
    /// step.
    /// </summary>
    private void DownFinishCallback(string localPath)
    {
        charABPaths.RemoveAt(0);
        downTime = downTimeIntervals;
    }

    public void Release()
    {
        File.WriteAllLines(Common.GetAssetBundleUpdatePath("char"), charABPaths);
        charABPaths.Clear();
    }
}
