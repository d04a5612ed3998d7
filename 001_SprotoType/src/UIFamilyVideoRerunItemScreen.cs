/*
 * Renders one row of the family battle replay list. Updata shows both fighters as role models
 * rendered into raw images, with their names, guilds, counts, time and round, and labels the
 * button by whether the replay file is already on disk. A click either plays the local file by
 * switching the state machine to the watch-battle state, or starts a download whose progress and
 * result rewrite the button label. Role models are keyed by the replay file name joined with a
 * role name, and the same keys hide them when the row is reused or destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using TMPro;
using System.IO;
using BestHTTP;

public class UIFamilyVideoRerunItemCtrl : UISubCtrlBase
{
    public RawImage leftRaw;
    public RawImage rightRaw;
    public TextMeshProUGUI leftName;
    public TextMeshProUGUI rightName;
    public TextMeshProUGUI leftFamily;
    public TextMeshProUGUI rightFamily;
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI txtRound;
    public TextMeshProUGUI txtLeftNum;
    public TextMeshProUGUI txtRightNum;
    public Button btn;
    public TextMeshProUGUI txtBtn;
}

public class UIFamilyVideoRerunItemScreen : SubScreenBase
{
    private UIFamilyVideoRerunItemCtrl m_Ctrl;
    /// <summary>
    /// Replay file name copied from the bound entry. It is both the key for the local asset path
    /// and the suffix appended to the download base URL.
    /// </summary>
    string url;
    /// <summary>
    /// Entry currently shown; null until the first Updata call.
    /// </summary>
    private Other_GetManorFightVideos.response.videosInfo videosInfo;
    public UIFamilyVideoRerunItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFamilyVideoRerunItemCtrl;
        // Clearing first keeps a single click handler if OnInit runs again on a reused cell.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    public void Updata(Other_GetManorFightVideos.response.videosInfo _videosInfo)
    {
        // A reused cell still owns the models of its previous entry, so they are hidden under
        // their old keys before the entry is replaced.
        if (videosInfo != null)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole($"{videosInfo.fname}{videosInfo.leftRoleName}");
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole($"{videosInfo.fname}{videosInfo.rightRoleName}");
        }
        videosInfo = _videosInfo;

        url = videosInfo.fname;

        // The raw images stay hidden while the models are rebuilt and are shown again once both
        // are assigned.
        m_Ctrl.leftRaw.SetActiveEx(false);
        m_Ctrl.rightRaw.SetActiveEx(false);
        // Hiding the new key first clears any model already registered under it before it is shown
        // again.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole($"{videosInfo.fname}{videosInfo.leftRoleName}");
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage($"{videosInfo.fname}{videosInfo.leftRoleName}",
            m_Ctrl.leftRaw,
            videosInfo.leftRoleImage,
            videosInfo.leftRoleRideImage,
            1,
            3,
            0,
            0,
            0,
            true,
            1.3f,
            EUnityLayer.NewUiRole);

        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole($"{videosInfo.fname}{videosInfo.rightRoleName}");
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage($"{videosInfo.fname}{videosInfo.rightRoleName}",
            m_Ctrl.rightRaw,
            videosInfo.rightRoleImage,
            videosInfo.rightRoleRideImage,
            1,
            3,
            0,
            0,
            0,
            true,
            1.3f,
            EUnityLayer.NewUiRole);

        m_Ctrl.leftRaw.SetActiveEx(true);
        m_Ctrl.rightRaw.SetActiveEx(true);

        m_Ctrl.leftName.text = videosInfo.leftRoleName;
        m_Ctrl.rightName.text = videosInfo.rightRoleName; 
        m_Ctrl.leftFamily.text = videosInfo.leftRoleGuildName;
        m_Ctrl.rightFamily.text = videosInfo.rightRoleGuildName;
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(videosInfo.time);
        m_Ctrl.txtRound.text = LanguageUtil.GetLanguageMsgByID(70295, videosInfo.turn);
        m_Ctrl.txtLeftNum.text = videosInfo.leftRoleNum.ToString();
        m_Ctrl.txtRightNum.text = videosInfo.rightRoleNum.ToString();
        // Chooses between two localized labels: one for a replay already on disk, one for a replay
        // still to fetch.
        if (checkIsDownloaded(videosInfo.fname))
        {
            m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70291);
        }
        else
        {
            m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70292);
        }
    }

    void OnClickBtn()
    {
        // The disk check runs at click time, so a download finished since Updata is played rather
        // than fetched again.
        if (checkIsDownloaded(url))
        {
            // Playback is refused silently unless the role is idle and the current map's team
            // limit config, when present, allows watching.
            if (Singleton<Role>.Instance.roleAttr.status != (long)RoleStatus.ROLE_STATUS_IDLE)
            {
                return;
            }
            Data.TeamCountLimitDefine define = Common.m_Configs.GetTeamCountLimitByID((int)Singleton<Role>.Instance.roleAttr.map);
            if(define!=null&&define.banWatchVideo == true)
            {
                return;
            }
            playVideos(Common.GetAssetBundleUpdatePath(url));
        }
        else
        {
            DownLoad(url);
        }
    }
    /// <summary>
    /// True when the replay exists at the asset bundle update path built from the file name.
    /// </summary>
    bool checkIsDownloaded(string fileName)
    {
        if (File.Exists(Common.GetAssetBundleUpdatePath(fileName)))
        {
            return true;
        }
        else
        {
            return false;
        }
    }



    void playVideos(string url)
    {
        WatchBattleStateData data = new WatchBattleStateData(url);
        SingletonTemplate<StateMachine>.Instance.ChangeState<WatchBattle>(data);
    }

    void DownLoad(string url)
    {
        // The address is the base URL with the file name appended directly. The same file name is
        // handed to the downloader as the target name, with OnUp and DownFinishCb as callbacks.
        string downLoadUrl = SingletonTemplate<NetDataManager>.Instance.GetDownLoadVideosUrl() + url;
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(
            EWorkType.Geming,
            SingletonTemplate<NetDataManager>.Instance.httpBestDownload(downLoadUrl, url, OnUp, DownFinishCb));
    }

    /// <summary>
    /// On success the label switches to the downloaded text, so the next click plays. On failure a
    /// separate message is shown and the next click downloads again.
    /// </summary>
    void DownFinishCb(bool success)
    {
        if (success)
        {
            m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70291);
        }
        else
        {
            m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70293);
        }
    }

    void OnUp(HTTPRequest request, long up, long length)
    {
        // A missing or zero content length would divide by zero, so the label shows 0.0% instead.
        if (length <= 0)
        {
            m_Ctrl.txtBtn.text = "0.0%";
            return;
        }
        // Example: 512 of 2048 bytes gives 25, shown as 25.0%.
        float progress = (float)up / length * 100;

        m_Ctrl.txtBtn.text = string.Format("{0:F1}%", progress);
    }

    void DownFinishCallback(string path)
    {
        m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70291);
    }

    void DownProgressCallback(float progress)
    {
        m_Ctrl.txtBtn.text = string.Format("{0:P1}", progress);
    }

    void DownErrorCb(string path)
    {
        m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70293);
    }

    /// <summary>
    /// Hides both role models of the last entry so they do not outlive the row.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole($"{videosInfo.fname}{videosInfo.leftRoleName}");
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole($"{videosInfo.fname}{videosInfo.rightRoleName}");
    }
}
