/*
 * Binds one battle report row and lets the player download or watch its recording. UpdataItem
 * fills the texts and renders both sides' role models into the RawImages, under keys built from
 * the file name plus the role name. It also shows whether the file is already on disk. A click
 * either starts the WatchBattle state with the local path, subject to role and map checks, or
 * downloads the file from the video base URL, showing progress and the result in txtContent. Role
 * models shown for an earlier entry are hidden when the row is rebound and when it is destroyed.
 */
using BestHTTP;
using Data;
using SprotoType;
using UnityEngine;

public class UINpcVideoItemScreen : SubScreenBase
{
    private UINpcVideoItemCtrl m_Ctrl;
    /// <summary>
    /// File name of the current recording, used both as the local file name and as the suffix of
    /// the download URL.
    /// </summary>
    private string url;
    private Other_GetVideos.response.videosInfo videosInfo;
    public UINpcVideoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINpcVideoItemCtrl;
        // Clearing listeners first leaves a single OnClickBtn handler on the button.
        m_Ctrl.btnOpen.onClick.RemoveAllListeners();
        m_Ctrl.btnOpen.onClick.AddListener(OnClickBtn);
    }

    void OnClickBtn()
    {
        
            // The check runs at click time, so a file that finished downloading after binding
            // plays without rebinding.
            if (checkIsDownloaded(url))
            {
                // Playback starts only while the role is idle. It is also refused on maps whose
                // TeamCountLimit config sets banWatchVideo; a map with no config entry is allowed.
                if (Singleton<Role>.Instance.roleAttr.status != (long)RoleStatus.ROLE_STATUS_IDLE)
                {
                    return;
                }
                
                TeamCountLimitDefine tc = Common.m_Configs.GetTeamCountLimitByID((int) Singleton<Role>.Instance.roleAttr.map);
                if (tc != null && tc.banWatchVideo)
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
    /// Looks under the asset bundle update path, the same location playVideos is given.
    /// </summary>
    bool checkIsDownloaded(string fileName)
    {
        if (System.IO.File.Exists(Common.GetAssetBundleUpdatePath(fileName)))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Switches the global state machine to WatchBattle, passing the local file path.
    /// </summary>
    void playVideos(string url)
    {
        WatchBattleStateData data = new WatchBattleStateData(url, "");
        SingletonTemplate<StateMachine>.Instance.ChangeState<WatchBattle>(data);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.leftRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.rightRoleName);
    }

    public void UpdataItem(Other_GetVideos.response.videosInfo _videosInfo,long _npcId)
    {
        // The layout reuses this row, so models shown for the previous entry are hidden first.
        // They are keyed by fname plus role name, so fname "v1" and role "A" give the key "v1A".
        if (videosInfo != null)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.leftRoleName);
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname + videosInfo.rightRoleName);
        }
        videosInfo = _videosInfo;
        url = videosInfo.fname;
        m_Ctrl.txtTime.text = string.Format("{0}({1})",Timer.ConvertUnixTimeToString(videosInfo.time),
            LanguageUtil.GetLanguageMsgByID(70295L,videosInfo.turn));
        m_Ctrl.txtLeftName.text = videosInfo.leftRoleName;
        // The left name ends up as the NPC's name from _npcId, set after the role name above; the
        // id is narrowed to int for both lookups.
        int id = (int) _npcId;
        m_Ctrl.txtLeftName.text = SingletonTemplate<DataManager>.Instance.GetNpcNameById(id);
        m_Ctrl.txtRightName.text = videosInfo.rightRoleName;
        m_Ctrl.txtLeftNum.text = LanguageUtil.GetLanguageMsgByID(70294L,
            videosInfo.leftRoleNum);
        m_Ctrl.txtRightNum.text = LanguageUtil.GetLanguageMsgByID(70294L,
            videosInfo.rightRoleNum);
        // Exactly one of the two win markers is shown.
        GameObjectEx.SetActiveEx(m_Ctrl.imgLeftWin, videosInfo.isLeftWin);
        GameObjectEx.SetActiveEx(m_Ctrl.imgRightWin, !videosInfo.isLeftWin);

        NpcDefine npcDefine = Common.m_Configs.GetNpcByID(id);
        // Hiding each key just before showing it keeps one model per key.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname+ videosInfo.leftRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(videosInfo.fname+videosInfo.leftRoleName,
            m_Ctrl.rawLeft, videosInfo.leftRoleImage, videosInfo.leftRoleRideImage,
            1, 3, 0, 0,0,
            true, 1.3f, EUnityLayer.NewUiRole);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.fname+ videosInfo.rightRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(videosInfo.fname+ videosInfo.rightRoleName,
            m_Ctrl.rawRight, videosInfo.rightRoleImage, videosInfo.rightRoleRideImage,
            1, 3, 0, 0,0,
            true, 1.3f, EUnityLayer.NewUiRole);
       
        GameObjectEx.SetActiveEx(m_Ctrl.rawLeft, true);
        GameObjectEx.SetActiveEx(m_Ctrl.rawRight, true);

        // The status text reflects whether the file is on disk at bind time.
        if (checkIsDownloaded(videosInfo.fname))
        {
            m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70291L);
        }
        else
        {
            m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70292L);
        }
    }


    void DownLoad(string url)
    {
        // The full URL is the base from NetDataManager plus the file name, and the bare file name
        // is passed as a separate argument as well.
        string download = SingletonTemplate<NetDataManager>.Instance.GetDownLoadVideosUrl() + url;
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming,
            SingletonTemplate<NetDataManager>.Instance.httpBestDownload(download, url, OnUp, DownFinishCb));
        Debug.Log(download);
    }

    /// <summary>
    /// Receives the download outcome; on success it shows the same message as an already downloaded
    /// file.
    /// </summary>
    void DownFinishCb(bool success)
    {
        if (success)
        {
            m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70291L);
        }
        else
        {
            m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70293L);
        }
    }

    void OnUp(HTTPRequest request, long up, long length)
    {
        // up is cast to float before dividing, so the fraction is kept: 512 of 2048 bytes gives
        // 0.25, which {0:P1} shows as 25.0 with a percent sign.
        var progress = (float) up / length;
        m_Ctrl.txtContent.text = string.Format("{0:P1}", progress);
    }

    void DownFinishCallback(string path)
    {
        m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70291L);
    }

    /// <summary>
    /// Formats a progress fraction the same way OnUp does.
    /// </summary>
    void DownProgressCallback(float progress)
    {
        m_Ctrl.txtContent.text = string.Format("{0:P1}", progress);
    }

    void DownErrorCb(string path)
    {
        m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70293L);
    }
}
