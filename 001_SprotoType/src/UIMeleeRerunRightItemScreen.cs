/*
 * Shows one recorded fight in the right list and lets the player download or watch it. Updata
 * swaps the two role previews, which UIRoleAgenter keys by file name plus role name. It fills the
 * texts and picks the button label from whether the video file is already on disk. A click either
 * plays the local file through the WatchBattle state or starts a BestHTTP download whose progress
 * and result callbacks rewrite the button label. OnDestroy hides the previews of the last video
 * shown.
 */
using System;
using System.IO;
using BestHTTP;
using SprotoType;
using UnityEngine;

public class UIMeleeRerunRightItemScreen : SubScreenBase
{
    private UIMeleeRerunRightItemCtrl m_Ctrl;
    private RandomPkRec_GetRandomPkVideos.response.videosInfo videosInfo;
    private String url;

    public UIMeleeRerunRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeleeRerunRightItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    public void Updata(RandomPkRec_GetRandomPkVideos.response.videosInfo _videosInfo)
    {
        // On cell reuse, the previous video's previews are hidden before the field is overwritten,
        // because their keys are built from the old file name.
        if (videosInfo != null)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.leftRoleName);
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.rightRoleName);
        }
        videosInfo = _videosInfo;
        // url holds the bare file name; the local path and the remote address are both built from
        // it when needed.
        url = videosInfo.fname;
        // Both raw images are hidden while the previews are rebound and shown again once both are
        // set.
        GameObjectEx.SetActiveEx(m_Ctrl.leftRaw, false);
        GameObjectEx.SetActiveEx(m_Ctrl.rightRaw, false);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.leftRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(videosInfo.fname + videosInfo.leftRoleName,
            m_Ctrl.leftRaw, videosInfo.leftRoleImage, videosInfo.leftRoleRideImage, 1, 3, 0, 0, 0, true);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.rightRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(videosInfo.fname + videosInfo.rightRoleName,
            m_Ctrl.rightRaw, videosInfo.rightRoleImage, videosInfo.rightRoleRideImage, 1, 3, 0, 0, 0, true);
        GameObjectEx.SetActiveEx(m_Ctrl.leftRaw, true);
        GameObjectEx.SetActiveEx(m_Ctrl.rightRaw, true);
        m_Ctrl.leftName.text = videosInfo.leftRoleName;
        m_Ctrl.rightName.text = videosInfo.rightRoleName;
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(videosInfo.time, false);
        m_Ctrl.txtBout.text = LanguageUtil.GetLanguageMsgByID(70295,videosInfo.turn);
        m_Ctrl.leftNum.text = videosInfo.leftRoleNum.ToString();
        m_Ctrl.rightNum.text = videosInfo.rightRoleNum.ToString();

        // Label 70291 when the file already exists locally, 70292 when it still has to be fetched.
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
        // Playing requires the file to exist locally, the role to be in idle status, and the
        // current map's config entry not to set banWatchVideo; a missing entry does not block.
        // Otherwise the click does nothing.
        if (checkIsDownloaded(url))
        {
            if (Role.Instance.roleAttr.status != (long) RoleStatus.ROLE_STATUS_IDLE)
            {
                return;
            }

            var map = Common.m_Configs.GetTeamCountLimitByID((int) Role.Instance.roleAttr.map, null);
            if (map != null && map.banWatchVideo)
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

    private bool checkIsDownloaded(string fileName)
    {
        // Presence of the file at the asset bundle update path is the only test.
        var filePath = Common.GetAssetBundleUpdatePath(fileName);
        if (File.Exists(filePath))
        {
            return true;
        }

        return false;
    }

    private void playVideos(string url)
    {
        // Hands the full local path to the WatchBattle state through the state machine, with an
        // empty string as the second argument.
        WatchBattleStateData data = new WatchBattleStateData(url, "");
        SingletonTemplate<StateMachine>.Instance.ChangeState<WatchBattle>(data);
    }

    private void DownLoad(string url)
    {
        // The remote address is the download base URL with the file name appended. The file name
        // itself is also passed to httpBestDownload.
        string fileRemotePath = SingletonTemplate<NetDataManager>.Instance.GetDownLoadVideosUrl() +
                                url;
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming,
            SingletonTemplate<NetDataManager>.Instance.httpBestDownload(fileRemotePath, url, OnUp,
                DownFinishCb));
    }

    /// <summary>
    /// Success sets label 70291, so the next click takes the play branch. Failure shows 70293, and
    /// a later click downloads again while the file is still absent.
    /// </summary>
    private void DownFinishCb(bool success)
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

    /// <summary>
    /// Turns received bytes into a fraction shown as a percent with one decimal: 512 of 2048 gives
    /// 0.25, shown as roughly 25.0%.
    /// </summary>
    private void OnUp(HTTPRequest request, long up, long length)
    {
        var jindu = (float) up / length;
        m_Ctrl.txtBtn.text = String.Format("{0:P1}", jindu);
    }

    private void DownFinishCallback(string path)
    {
        m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70291);
    }

    private void DownProgressCallback(float progress)
    {
        m_Ctrl.txtBtn.text = String.Format("{0:P1}", progress);
    }

    private void DownErrorCb(string path)
    {
        m_Ctrl.txtBtn.text = LanguageUtil.GetLanguageMsgByID(70293);
    }

    /// <summary>
    /// Hides both previews of the last bound video so they do not outlive the cell.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.leftRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.rightRoleName);
    }
}
