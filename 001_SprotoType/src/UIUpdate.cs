using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Networking;
using TMPro;


public class UIUpdate : MonoBehaviour
{
    public UIUpdateConfirm m_UIUpdateConfirm;

    private string mainDomain = "https://cdn.example/game/";

    private string appVerName = "app.ver";

    private string appResName = "MD5";

    private string AndroidApk = "sa.apk";

    private string pcExeName = "shiqi.zip";

    public Image lan;
    public Image Cheng;
    public TextMeshProUGUI text1;
    public TextMeshProUGUI text2;
    public Button line;

    public GameObject m_lineObj;


    public List<LoginImgInfo> m_LoginImgInfo;

    // 资源版本的下载路径
    private string m_ResVersionUrl;
    // app版本的下载路径
    private string m_AppVersionUrl;
    //资源的路径
    private string m_ResAssetBundleUrl;
    public static string m_ResAssetBundleUrlEx;
    //app的路径
    private string m_AppUrl;
    private string m_iosUpdataWeb;
    
    private Dictionary<string, bool> m_needDownList = new Dictionary<string, bool>();

    private long m_nowResVer = 0;	//服务器资源版本
    private int m_downCount;	//已下载资源数量

    void Awake()
    {

        readNoLimitFile();//读取是否为白名单
		//初始化本地配置表数据
        if (Common.m_Configs == null)
        {
            Common.InitConfigsData(true);
        }


        setBgImage();

        m_lineObj.SetActive(false);
        LocalStore.InitAll();

        line.onClick.AddListener(OnClick);
        setChengText("", 1);
        setAllText("", 1);

        Handle();

	}

    private void setBgImage()
    {
        string strImage = Common.m_Configs.GetUiManagerByID("UIVersionName", null).abname;
        if (m_LoginImgInfo != null)
        {
            for (int i = 0; i < m_LoginImgInfo.Count; i++)
            {
                if (m_LoginImgInfo[i].name == strImage)
                {
                    m_LoginImgInfo[i].img.SetActiveEx(true);
                    break;
                }
            }

        }
    }
    private void Handle()
    {
        //获取资源下载路径
        //开始自动更新流程
        GetDownloadUrl();

        CheckVersion();
    }

    private void EnterGame()
    {
        Debug.Log("进入游戏");
        m_lineObj.SetActive(false);
        text1.SetActiveEx(false);
        text2.SetActiveEx(false);
        StateMachine.InitState<Branch>();
    }

    /// <summary>  
    /// 资源下载的路径 
    /// </summary>  
    private void GetDownloadUrl()
    {
        m_ResAssetBundleUrl = mainDomain + "AssetBundle";

        m_AppUrl = mainDomain + pcExeName;
        m_AppVersionUrl = mainDomain + "Version/Windows/" + appVerName;
        m_ResVersionUrl = m_ResAssetBundleUrl + "/Windows/" + appResName;

        m_ResAssetBundleUrlEx = m_ResAssetBundleUrl + "/Windows/";
    }

    #region 自动更新流程

    /// <summary>  
    /// 开始检查版本信息  
    /// (通过下载版本信息进行比较)
    /// </summary>  
    void CheckVersion()
    {

        m_lineObj.SetActive(true);
        setAllText("now check the version please wait", 1);
        Debug.Log(m_AppVersionUrl);
        FileDownLoad(m_AppVersionUrl, appVerName, (path) =>
        {
            ReadAppVerAndCheck();
        },
        (progress) =>
        {
            setChengText("", progress);
        });
    }
    //读取是否为白名单
    private void readNoLimitFile()
    {
        string filepath = Common.GetAssetBundleUpdatePath("patchlogin.txt");
        if (File.Exists(filepath))
        {
            GameFrame.noLimitLogin = true;
            string[] linestr = File.ReadAllLines(filepath);

            if (linestr != null && linestr.Length > 0 && linestr[0].Length > 0)
            {
                GameFrame.noLimitCode = linestr[0];
                Debug.Log("noLimitCode:" + GameFrame.noLimitCode);
            }
        }
    }
    private void ReadAppVerAndCheck()
    {
        string appVerFilePath = Common.GetAssetBundleUpdatePath(appVerName);
        if (File.Exists(appVerFilePath))
        {
            string[] verArr;
            string strVer = File.ReadAllText(appVerFilePath);
            string onLineVersion;
            if (strVer.Contains("@"))
            {
                verArr = strVer.Split('@');
                onLineVersion = verArr[0];
                m_iosUpdataWeb = verArr[1];
            }
            else
            {
                onLineVersion = strVer;
            }
            string appNowVersion = SingletonMono<GameFrame>.Instance.AppVersion;

            Debug.Log("onLineVersion" + onLineVersion);
            Debug.Log("appNowVersion" + appNowVersion);

            if (CompareVersion(onLineVersion, appNowVersion) > 0)
            {//服务器版本大于当前版本

                Debug.Log("UpdateApp");
                UpdateApp();
            }
            else
            {
                Debug.Log("DownAndCheckAbFileMd5");
                DownAndCheckAbFileMd5();
            }
        }
        else
        {
            Debug.Log("EnterGame");
            EnterGame();
        }
    }

    //下载md5文件 并校验AB包
    void DownAndCheckAbFileMd5()
    {
        setAllText("now download the md5 please wait..", 1);
        Debug.Log(m_ResVersionUrl);
        FileDownLoad(m_ResVersionUrl, appResName, (path) =>
        {
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Waiter, DownMD5FinishHandle());
        }, (progress) =>
        {
            setChengText("downloading md5", progress);
        });
    }

    /// <summary>
    /// md5文件下载后，对需要下载的ab包进行下载
    /// </summary>
    /// <returns></returns>
    IEnumerator DownMD5FinishHandle()
    {
        string md5FilePath = Common.GetAssetBundleUpdatePath(appResName);
        Dictionary<string, bool> needDownList = new Dictionary<string, bool>();
        long allDownSize = 0;
        setAllText(LanguageUtil.GetLanguageMsgByID(71165), 0);
        Debug.Log(md5FilePath);
        if (File.Exists(md5FilePath))
        {
            List<string> charABPaths = new List<string>();
            charABPaths.AddRange(File.ReadAllLines(md5FilePath));
            if (charABPaths.Count > 0)
            {
                m_nowResVer = Common.tonum64(charABPaths[0]);//获取最新的版本号
                for (int i = 1; i < charABPaths.Count; i++)
                {
                    if (i % 500 == 0)
                    {
                        setAllText(LanguageUtil.GetLanguageMsgByID(71166), (float)(i + 1) / charABPaths.Count); yield return null;
                    }
                    if (charABPaths[i].Contains(","))
                    {
                        string strParts = charABPaths[i];
                        string[] fileInfo = strParts.Split(',');
                        string fileName = fileInfo[0];
                        if (!IsRelativeUpdateName(fileName))
                        {
                            continue;
                        }
                        var fileNameRaw = fileName;
                        string filemd5 = fileInfo[1];
                        long fileLength = Convert.ToInt64(fileInfo[2]);
                        string filePath = Common.GetAssetBundleUpdatePath(fileName);
                        string filePathTemp = Common.GetAssetBundleUpdatePath(fileName + ".temp");

                        //先删除temp的文件

                        if (File.Exists(filePathTemp))       //如果存在
                        {
                            File.Delete(filePathTemp);
                        }

                        //当是char模型的ab包时，
                        if (fileName.StartsWith("char") && fileName.EndsWith(".assetbundle") && !fileName.Contains("chardata"))
                        {
                            if (File.Exists(filePath) && !GetMD5HashFromFile(filePath).Contains(filemd5))
                            {
                                File.Delete(filePath);
                            }
                            continue;

                        }
                        else if (!File.Exists(filePath) || !GetMD5HashFromFile(filePath).Contains(filemd5))
                        {
                            needDownList[fileNameRaw] = true;
                            allDownSize += fileLength;
                        }
                    }
                }
            }
        }
        setAllText(LanguageUtil.GetLanguageMsgByID(71167), 1);
        if (needDownList.Count > 0)
        {
            m_UIUpdateConfirm.InitConfirm(LanguageUtil.GetLanguageMsgByID(71168) + needDownList.Count.ToString() + LanguageUtil.GetLanguageMsgByID(71169) + Common.SizeToString(allDownSize), () =>
            {
                StartCoroutine(downLoadNeedFileByMd5(needDownList));
            }, () =>
            {
                Application.Quit();
            });
        }
        else
        {
            EnterGame();
        }

    }

    IEnumerator downLoadNeedFileByMd5(Dictionary<string, bool> needDownList)
    {
        Debug.Log("downLoadNeedFileByMd5");
        m_downCount = 0;
        m_needDownList = needDownList;
        string path = string.Empty;
        foreach (var item in needDownList)
        {
            path = m_ResAssetBundleUrlEx + item.Key;
            Debug.Log(path);
            FileDownLoad(path, item.Key, DownFishOneFileCb, DownFishOneFileProgress);
            yield return null;
        }
    }

    void DownFishOneFileProgress(float progress)
    {
        setChengText(LanguageUtil.GetLanguageMsgByID(40000000072), progress);
    }

    void DownFishOneFileCb(string path)
    {
        Debug.Log("DownFishOneFileCb m_downCount:" + m_downCount);
        m_downCount++;
        string str = string.Format(LanguageUtil.GetLanguageMsgByID(71170), "", m_downCount, m_needDownList.Count);
        setAllText(str, (float)m_downCount / (m_needDownList.Count));
        if (m_downCount >= m_needDownList.Count)
        {
            if (m_nowResVer > 0)
            {
                LocalStore.SetIntValue("MD5Version", (int)m_nowResVer);
            }
            setAllText(LanguageUtil.GetLanguageMsgByID(71171), 1); setChengText("", 1);
            Debug.Log("EnterGame:");
            m_needDownList.Clear();
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Waiter, DownMD5FinishHandle());
        }
    }

    /// <summary>  
    /// 更新APP程序
    /// </summary>  
    void UpdateApp()
    {
        int appSystem = getSystem();
        Debug.Log("appSystem" + appSystem);
        if (appSystem == 1)//pc
        {
            Application.OpenURL(Application.dataPath + "/../update/update.exe");
            Application.Quit();
        }
        else if (appSystem == 2)//安卓
        {
            if (getSDKInt() < 24)//android<7.0走这
            {
                Debug.LogError("11111111");
                FileDownLoad(m_AppUrl, AndroidApk, (path) =>
                {
                    m_UIUpdateConfirm.InitConfirm(LanguageUtil.GetLanguageMsgByID(40000000071), () =>
                    {
                        Debug.LogError("222222");
                        installApk(Common.GetAssetBundleUpdatePath(AndroidApk));
                    }, () =>
                    {
                        Debug.LogError("333333");
                        installApk(Common.GetAssetBundleUpdatePath(AndroidApk));
                    });
                }, (progress) =>
                {
                    setAllText(LanguageUtil.GetLanguageMsgByID(71174) + "(" + (progress * 100).ToString() + "%)", progress);
                    setChengText("", 1);
                });
            }
            else//android>=7.0
            {
                FileDownLoad(m_AppUrl, AndroidApk, (path) =>
                {
                    m_UIUpdateConfirm.InitConfirm(LanguageUtil.GetLanguageMsgByID(40000000071), () =>
                    {
                        Debug.LogError("55555");
                        installApk(Common.GetAssetBundleUpdatePath(AndroidApk));
                    }, () =>
                    {
                        Debug.LogError("66666");
                        installApk(Common.GetAssetBundleUpdatePath(AndroidApk));
                    });
                }, (progress) =>
                {
                    setAllText(LanguageUtil.GetLanguageMsgByID(71174) + "(" + (progress * 100).ToString() + "%)", progress);
                    setChengText("", 1);
                });
            }

        }
        else if (appSystem == 3)//苹果
        {
            m_UIUpdateConfirm.InitConfirm(LanguageUtil.GetLanguageMsgByID(40000000071), () =>
            {
                if (!string.IsNullOrEmpty(m_iosUpdataWeb))
                {
                    Application.OpenURL(m_iosUpdataWeb);
                }
                
                Application.Quit();
                }, () =>
            {
                Application.Quit();
            });
        }
    }

    void setAllText(string all, float allProcess)
    {
        if (all != null)
        {
            text1.text = all;
        }
        lan.fillAmount = allProcess;
    }

    void setChengText(string cheng, float chengProcess)
    {
        if (cheng != null)
        {
            text2.text = cheng;
        }

        Cheng.fillAmount = chengProcess;
    }

    void SetAllProgress(float fill, float all)
    {
        lan.fillAmount = fill / all;

        text1.text = string.Format(LanguageUtil.GetLanguageMsgByID(71175), fill, all);
    }

    void SetChengProgress(string str, float fill, float all)
    {
        text2.text = str;

        Cheng.fillAmount = fill / all;
    }

    void OnClick()
    {
    }
    #endregion

    #region 文件下载
    /// <summary>  
    /// 文件下载  
    /// 下载文件的大类(大小，版本，新增资源文件)  
    /// </summary>  
    /// <param name="url">下载文件的路径地址</param>  
    void FileDownLoad(string url, string fileName, DownloadManager.DownFinishCallback cb = null, DownloadManager.DownProgressCallback pcb = null, DownloadManager.DownExceptionCallback ecb = null)
    {
        string path = Common.GetAssetBundleUpdatePath(fileName);
        if (File.Exists(path))
        {
            File.Delete(path);
        }

        SingletonTemplate<DownloadManager>.Instance.Download(url, cb, pcb, ecb, path);

    }

    #endregion

    #region android

    int getSDKInt()
    {
#if UNITY_ANDROID && !UNITY_EDITOR

        AndroidJavaClass version = new AndroidJavaClass("android.os.Build.VERSION");
        int ret = version.GetStatic<int>("SDK_INT");
        return ret;

#endif

        return 0;
    }

    /// <summary>
    /// 获取当前系统  1：win  2:安卓  3:ios
    /// </summary>
    /// <returns></returns>
    int getSystem()
    {
#if UNITY_STANDALONE_WIN && !UNITY_EDITOR
		return 1;
#elif UNITY_ANDROID && !UNITY_EDITOR
		return 2;
#elif UNITY_IPHONE && !UNITY_EDITOR
		return 3;
#endif

        return 1;//EditorMode;
    }

    /// <summary>
    /// C#中调用JAVA的代码安装APK
    /// </summary>
    /// <param name="apkPath"> apk的路径</param>
    /// <returns></returns>
    bool installApk(string apkPath)
    {
        //安卓7.0以下版本
        if (getSDKInt() < 24)
        {
            try
            {
                AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
                string ACTION_VIEW = intentClass.GetStatic<string>("ACTION_VIEW");
                int FLAG_ACTIVITY_NEW_TASK = intentClass.GetStatic<int>("FLAG_ACTIVITY_NEW_TASK");

                //实例化Intent
                AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", ACTION_VIEW);

                AndroidJavaObject uri;

                // 第一步：实例化File对象，传入apkPath作为参数
                AndroidJavaObject file = new AndroidJavaObject("java.io.File", apkPath);

                //第二步：调用URI的fromFile函数，传入file作为参数
                AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
                uri = uriClass.CallStatic<AndroidJavaObject>("fromFile", file);

                // 设置 intent 的 data 和 Type 属性。
                intent.Call<AndroidJavaObject>("setDataAndType", uri, "application/vnd.android.package-archive");
                intent.Call<AndroidJavaObject>("addFlags", FLAG_ACTIVITY_NEW_TASK);

                intent.Call<AndroidJavaObject>("setClassName", "com.android.packageinstaller", "com.android.packageinstaller.PackageInstallerActivity");
                // 获取 Unity 当前的 Activity
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                jc.GetStatic<AndroidJavaObject>("currentActivity").Call("startActivity", intent);

                Application.Quit();
                Debug.LogError("cccccc");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        else
        {
            try
            {
                Debug.LogError(apkPath);
                InstallApkEx(apkPath);
                Debug.LogError("iiiiiiiiii");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
    #endregion


    private static int CompareVersion(string a, string b)
    {
        string[] pa = a.Split('.');
        string[] pb = b.Split('.');
        int n = Math.Max(pa.Length, pb.Length);
        for (int i = 0; i < n; i++)
        {
            int va = i < pa.Length ? Convert.ToInt32(pa[i]) : 0;
            int vb = i < pb.Length ? Convert.ToInt32(pb[i]) : 0;
            if (va != vb)
            {
                return va.CompareTo(vb);
            }
        }
        return 0;
    }

    private static bool IsRelativeUpdateName(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        try
        {
            if (Path.IsPathRooted(name))
            {
                return false;
            }
        }
        catch (ArgumentException)
        {
            return false;
        }
        foreach (string part in name.Split('/', '\\'))
        {
            if (part == "..")
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 获取文件的MD5码
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    private string GetMD5HashFromFile(string fileName)
    {
        try
        {
            FileStream file = new FileStream(fileName, FileMode.Open);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }
        catch (Exception ex)
        {
            throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
        }
    }


    /// <summary>
    /// android sdk24及以上的安装方式
    /// </summary>
    /// <param name="apkPath"></param>
    /// <returns></returns>
    public static bool InstallApkEx(string apkPath)
    {
        try
        {
            AndroidJavaClass androidJava = new AndroidJavaClass("com.example.mylibrary.Install");
            Debug.LogError("javaClass对象: " + androidJava);

            // 在 Java 中执行方法
            return androidJava.CallStatic<bool>("安装apk", apkPath);

        }
        catch (AndroidJavaException ex)
        {
            Debug.LogError("调用静态方法失败: " + ex.Message);
        }

        return false;
    }

}
