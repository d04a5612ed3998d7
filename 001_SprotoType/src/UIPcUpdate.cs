/*
 * Runs a Windows self-update of the whole application. On Awake it reads a local config file for
 * the executable name, the download domain and the language. It then kills any running copy of
 * that executable and builds the download URLs. Start begins a ten-second countdown that Update
 * shows each frame; when it ends, downExe clears leftovers and downloads the archive through
 * DownloadManager, which Update must pump every frame. After a 1.5 s wait, ZipMgr unpacks the
 * archive two folders above the data folder, then the configured executable is launched and this
 * process quits.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPcUpdate : MonoBehaviour
{
    public Image lan;
    public Image Cheng;
    public TextMeshProUGUI tip;

    /// <summary>
    /// Realtime deadline for starting the download; 0 means no countdown is pending, so Update
    /// triggers the download only once.
    /// </summary>
    private float m_startTime = 0;

    string mainDomain = "https://updates.example/";
    //热更图源地址
    string appVerName = "app.ver";        //同源地址，存储app版本的文件名字 
    string appResName = "MD5";        //同源地址，存储res版本的文件名字 

    string AndroidApk = "sa.apk";
    string pcExeName = "selvevan.zip";
    //相关地址

    string m_ResVersionUrl;
    string m_AppVersionUrl;
    string m_ResAssetBundleUrl;
    string m_AppUrl;
    string m_ResAssetBundleUrlEx;
    public UIUpdateConfirm m_UIUpdateConfirm;

    private string m_exeName;

    /// <summary>
    /// Builds every URL from mainDomain, so it must run after readConfig may have replaced it; with
    /// domain D the archive URL is D + pcExeName and the resource version URL is D +
    /// "AssetBundle/Windows/" + appResName.
    /// </summary>
    private void GetDownloadUrl()
    {
        m_ResAssetBundleUrl = mainDomain + "AssetBundle";
        m_AppUrl = mainDomain + pcExeName;

        m_AppVersionUrl = mainDomain + "Version/Windows/" + appVerName;
        m_ResVersionUrl = m_ResAssetBundleUrl + "/Windows/" + appResName;
        m_ResAssetBundleUrlEx = m_ResAssetBundleUrl + "/Windows/";

    }

    private void Update()
    {
        if (m_startTime>0)
        {
            if (m_startTime <= Time.realtimeSinceStartup)
            {
                // Cleared before downloading so the download starts once and later frames skip the
                // countdown entirely.
                m_startTime = 0;
                ShowProgress("正在準備下載更新包請稍後！", 1);
                downExe();
            }
            else
            {

                // Shows the seconds left until the deadline through a localized format string,
                // e.g. 10 right after Start, counting down toward 0.
                ShowProgress(string.Format(LanguageUtil.GetLanguageMsgByID(71162),m_startTime - Time.realtimeSinceStartup), 1);
            }
        }
        // Pumped every frame whether or not the countdown is running, because the download
        // callbacks set up in downExe depend on it.
        DownloadManager.Instance.Update();
    }

    private void Awake()
    {
        // Must come before GetDownloadUrl because it may overwrite mainDomain.
        readConfig();

        Common.InitConfigsData(false);

        GetDownloadUrl();
    }

    void readConfig()
    {
        string configPath=Common.GetAssetBundleRealPath("upconfig.txt");
        if (System.IO.File.Exists(configPath))
        {
            string[] l = System.IO.File.ReadAllLines(configPath);

        m_exeName = l[0];
        mainDomain = l[1];
        bool isTW= l[2].Contains("tn");
        if(isTW)
         LocalStore.SetStringValue(LocalName.Language, "tcn");
        else
         LocalStore.SetStringValue(LocalName.Language, "scn");

            // The process name is the part before the first dot, e.g. "Game.exe" gives "Game", so
            // a running copy is closed before the update starts.
            string[] aa = m_exeName.Split(".");
            if (!string.IsNullOrEmpty(aa[0]))
            {
                KillProcess(aa[0]);
            }
        }
        
    }
    private void Start()
    {
        // Ten-second delay before downloading; realtimeSinceStartup is used, so Time.timeScale
        // does not slow the countdown.
        m_startTime = Time.realtimeSinceStartup + 10;
        ShowProgress(LanguageUtil.GetLanguageMsgByID(71163), 1);
    }
    void downExe()
    {
        // Removes both the finished archive and its .temp partial file, so every run downloads
        // from scratch.
        string fn = Common.GetAssetBundleUpdatePath(pcExeName);
        if (System.IO.File.Exists(fn))
        {
            System.IO.File.Delete(fn);

        }
        fn = Common.GetAssetBundleUpdatePath(pcExeName+".temp");
        if (System.IO.File.Exists(fn))
        {
            System.IO.File.Delete(fn);

        }
        FileDownLoad(m_AppUrl, pcExeName, (path) =>
        {
            Debug.Log("downExe over");
            // Waits 1.5 s after the download completes before unpacking.
            Scheduler.DaleyScheduler(1.5f, () =>
            {
                DownResOverCallback(pcExeName);
                Debug.Log("解压");
            });

        }, (progress) =>
        {
            // Progress is a 0 to 1 fraction; 0.5 shows as 50% and fills the bar halfway.
            ShowProgress(LanguageUtil.GetLanguageMsgByID(71164)+ (progress * 100).ToString() + "%", progress);

        }, (path) =>
        {
            Debug.Log("path:" + path);

        });
    }
    void DownResOverCallback(string filename)
    {
        List<string> files = new List<string>();

        string fname = Common.GetAssetBundleUpdatePath(filename);
        Debug.Log("fname:" + fname);
        files.Add(fname);
     
        // Extracts into the folder two levels above Application.dataPath, passing the fixed
        // version string "1.0.0".
        StartCoroutine(ZipMgr.Decompress(files, Application.dataPath+"/../../", "1.0.0"
, UnpackResOverCallback, UnpackResErrorCallback
, UnpackResProgressCallback, ResFileCallback));
    }
    void UnpackResOverCallback(string newVersion)
    {
        Scheduler.DaleyScheduler(1, () =>
        {
            // Launches the configured executable from the extraction folder, then quits so the new
            // build runs in place of this process.
            Application.OpenURL(Application.dataPath+ "/../../"+m_exeName);
            Application.Quit();
        });
    }
    void ResFileCallback(string file, string version
, bool lastPacth, List<string> unpackFiles)
    {
        // Deletes the file path it is handed, if that file still exists.
        if (System.IO.File.Exists(file))
        {
            System.IO.File.Delete(file);
        }
    }
    void UnpackResErrorCallback(string name, string msg)
    {
        ShowProgress(string.Format(Common.GetLanguageMsgByIDEx(10000147), name, msg), 1);
    }

    void UnpackResProgressCallback(string name, float progress, int now, int all)
    {
        ShowProgress(string.Format(Common.GetLanguageMsgByIDEx(10000148), name, now, all), progress);
    }

    /// <summary>
    /// Single place that updates the tip text and the lan fill bar; p should be in the 0 to 1 range
    /// used by Image.fillAmount.
    /// </summary>
    void ShowProgress(string str, float p)
    {
        tip.text = str;
        lan.fillAmount = p;
    }

    void FileDownLoad(string url, string fileName, DownloadManager.DownFinishCallback cb = null
        , DownloadManager.DownProgressCallback pcb = null
        , DownloadManager.DownExceptionCallback ecb = null)
    {
        // Any existing file at the target path is deleted before DownloadManager writes to it.
        string fn = Common.GetAssetBundleUpdatePath(fileName);
        if (System.IO.File.Exists(fn))
        {
            System.IO.File.Delete(fn);

        }
        DownloadManager.Instance.Download(url, cb, pcb, ecb, fn);
    }



    private void KillProcess(string processName)
    {
        // Scans every process on the machine and kills each live one whose name matches exactly.
        System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
        foreach (System.Diagnostics.Process p in processes)
        {
            // A process can exit or refuse access between the check and Kill; both exceptions are
            // logged and the loop moves on to the next process.
            try
            {
                if (!p.HasExited && p.ProcessName == processName)
                {
                    p.Kill();
                    Debug.Log("已关闭进程");
                }
            }
            catch (System.InvalidOperationException e)
            {
                Debug.Log(e);
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                Debug.Log(e);
            }
        }
    }
}
