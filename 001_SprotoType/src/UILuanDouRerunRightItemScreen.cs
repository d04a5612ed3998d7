/*
 * Cell of the video list that shows one replay: the two role models, names, counts, time and
 * round, with a button to play or fetch the video. UILuanDouRerunScreen calls Updata each time the
 * cell is bound to a video, so one cell can move between videos. OnClickBtn either starts the
 * WatchBattle state with the local file path or downloads the file, and the download callbacks
 * rewrite the button text. The fname of the bound video keys the role models and names the file,
 * so Updata must run before OnClickBtn or OnDestroy.
 */
using System.IO;
using BestHTTP;
using SprotoType;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// UILuanDouRerunRightItemScreen.
/// </summary>
public class UILuanDouRerunRightItemScreen : SubScreenBase
{
    private UILuanDouRerunRightItemCtrl m_Ctrl;
    /// <summary>
    /// Currently bound video. Its fname joined with a role name is the key for that role's model.
    /// </summary>
    private NewRandomPkRec_GetRandomPkVideos.response.videosInfo videosInfo;
    /// <summary>
    /// Relative video file name taken from fname. It locates the file on disk and ends the download
    /// URL.
    /// </summary>
    private string url;
    public UILuanDouRerunRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
            : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UILuanDouRerunRightItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        // Clearing first keeps a repeated init from stacking a second OnClickBtn listener.
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    public void Updata(NewRandomPkRec_GetRandomPkVideos.response.videosInfo _videosInfo)
    {
        // On rebinding, the models under the old video's keys are hidden first, because the new
        // keys no longer reach them.
        if (videosInfo != null)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.leftRoleName);
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.rightRoleName);
        }
        videosInfo = _videosInfo;
        url = videosInfo.fname;
        
        // The raw images stay off while both models are rebuilt, then come back on.
        m_Ctrl.leftRaw.SetActiveEx(false);
        m_Ctrl.rightRaw.SetActiveEx(false);
        // Each key is hidden just before it is shown, so every model starts from a hidden state.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.leftRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(videosInfo.fname + videosInfo.leftRoleName, m_Ctrl.leftRaw, videosInfo.leftRoleImage, videosInfo.leftRoleRideImage, 1, 3, 0, 0, 0, true, 1.3f, EUnityLayer.NewUiRole, 0, 0);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.rightRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(videosInfo.fname + videosInfo.rightRoleName, m_Ctrl.rightRaw, videosInfo.rightRoleImage, videosInfo.rightRoleRideImage, 1, 3, 0, 0, 0, true, 1.3f, EUnityLayer.NewUiRole, 0, 0);

        m_Ctrl.leftRaw.SetActiveEx(true);
        m_Ctrl.rightRaw.SetActiveEx(true);

        m_Ctrl.leftName.text = videosInfo.leftRoleName;
        m_Ctrl.rightName.text = videosInfo.rightRoleName;
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(videosInfo.time);
        // Message 70295 is formatted with the round number, and time is a Unix time.
        m_Ctrl.txtBout.text = LanguageUtil.GetLanguageMsgByID(70295, videosInfo.turn);

        m_Ctrl.leftNum.text = videosInfo.leftRoleNum.ToString();
        m_Ctrl.rightNum.text = videosInfo.rightRoleNum.ToString();

        // Message 70291 is used when the file is already on disk, 70292 when it still has to be
        // fetched.
        if (checkIsDownloaded(videosInfo.fname))
        {
            m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70291);
        }
        else
        {
            m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70292);
        }
    }

    private void OnClickBtn()
    {
        // The disk is checked again because a download may have completed since the cell was
        // bound.
        if (checkIsDownloaded(url))
        {
            // The click is ignored unless the role is idle.
            if (Singleton<Role>.Instance.roleAttr.status != (long)RoleStatus.ROLE_STATUS_IDLE)
            {
                return;
            }
            // If the current map has a team count limit entry with banWatchVideo set, the click is
            // ignored. A missing entry allows watching.
            Data.TeamCountLimitDefine data = Common.m_Configs.GetTeamCountLimitByID((int)Singleton<Role>.Instance.roleAttr.map);
            if (data != null)
            {
                if (data.banWatchVideo == true)
                {
                    return;
                }
            }
            // checkIsDownloaded builds the same local path, so what was found on disk is exactly
            // what is played.
            playVideos(Common.GetAssetBundleUpdatePath(url));
        }
        else
        {
            // With no local file, the click starts a download.
            DownLoad(url);
        }
    }

    private bool checkIsDownloaded(string fileName)
    {
        if (File.Exists(Common.GetAssetBundleUpdatePath(fileName)))
        {
            return true;
        }

        return false;
    }

    private void playVideos(string url)
    {
        WatchBattleStateData data = new WatchBattleStateData(url);
        SingletonTemplate<StateMachine>.Instance.ChangeState<WatchBattle>(data);
    }

    private void DownLoad(string url)
    {
        // The relative name is appended to the video base URL and also given as the second
        // argument. OnUp and DownFinishCb receive progress and the final result.
        string URLpath = SingletonTemplate<NetDataManager>.Instance.GetDownLoadVideosUrl() + url;
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming,
            SingletonTemplate<NetDataManager>.Instance.httpBestDownload(URLpath,url, OnUp,DownFinishCb));
    }

    private void DownFinishCb(bool success)
    {
        // Success shows the same 70291 text as a file already present. Failure shows 70293.
        if (success)
        {
            m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70291);
        }
        else
        {
            m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70293);
        }
    }

    private void OnUp(HTTPRequest request, long up, long length)
    {
        // Received over total as a percent with one decimal. For example, 300 of 1200 gives 0.25,
        // which shows as 25.0 percent.
        float progress = (float)up / (float)length;
        m_Ctrl.txtBtn.text = string.Format("{0:P1}", progress);
    }

    private void DownFinishCallback(string path)
    {
        m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70291);
    }

    private void DownProgressCallback(float progress)
    {
        m_Ctrl.txtBtn.text = string.Format("{0:P1}", progress);
    }

    private void DownErrorCb(string path)
    {
        m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70293);
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Hides the two models of the last bound video so they do not stay after the cell is gone.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.leftRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.rightRoleName);
    }
}
