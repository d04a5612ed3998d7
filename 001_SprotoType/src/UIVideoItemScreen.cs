/*
 * Fills one reusable cell of the video list from either a recorded-video entry or a live
 * family-battle entry. For a recorded video it renders both fighters through two role camera
 * modules and two screenshot coroutines. Its button plays the video file if it is already under
 * the asset bundle update path, and otherwise downloads it, showing progress and the result in the
 * content text. For a live battle it shows head sprites, and the button sends a watch request to
 * the server. Coroutines and camera modules from the previous fill are torn down before new ones
 * are made, and again on destroy.
 */
using System;
using System.IO;
using DG.Tweening;
using UnityEngine;
using System.Security.Cryptography;
using SprotoType;
using TMPro;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIVideoItemScreen : SubScreenBase
{
    /// <summary>
    /// Cast of the base ctrl, set in OnInit; every other method relies on it being set.
    /// </summary>
    private UIVideoItemCtrl m_Ctrl;
    /// <summary>
    /// File name of the recorded video shown now, set only by UpdateItem; it is both the local file
    /// name and the suffix appended to the download base URL.
    /// </summary>
    private string url;
    /// <summary>
    /// Screenshot coroutines and camera modules for the left and right fighters, kept so the next
    /// fill or OnDestroy can stop and hide them.
    /// </summary>
    private Coroutine coroutine;
    private Coroutine coroutine1;
    private UIRoleCameraModule module;
    private UIRoleCameraModule module1;

    public UIVideoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIVideoItemCtrl;
        m_Ctrl.btnOpen.onClick.RemoveAllListeners();
        m_Ctrl.btnOpen.onClick.AddListener(OnClickBtn);
    }

    private void OnClickBtn()
    {
        // Playing needs the file on disk; otherwise the click starts a download and the player
        // must click again after the text switches to the same message used for an already present
        // file.
        if (checkIsDownloaded(url))
        {
            // Playback is silently refused when the role is not idle or when the current map's
            // limit entry sets banWatchVideo; a null entry fails the property pattern, so a map
            // with no entry allows playback.
            if (Singleton<Role>.Instance.roleAttr.status != (long)RoleStatus.ROLE_STATUS_IDLE) return;
            Data.TeamCountLimitDefine info = Common.m_Configs.GetTeamCountLimitByID((int)Singleton<Role>.Instance.roleAttr.map, null);
            if (info is { banWatchVideo: true }) return;
            playVideos(Common.GetAssetBundleUpdatePath(url));
        }
        else
        {
            DownLoad(url);
        }
    }

    bool checkIsDownloaded(string fileName)
    {
        if (File.Exists(Common.GetAssetBundleUpdatePath(fileName)))
        {
            return true;
        }
        return false;
    }

    private void playVideos(string url)
    {
        // The full local path, not the bare file name, is handed to the WatchBattle state.
        WatchBattleStateData param = new WatchBattleStateData(url, ""); ;
        SingletonTemplate<StateMachine>.Instance.ChangeState<WatchBattle>(param);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // The ctrl check uses Unity's destroyed-object test, so StopCoroutine is skipped once the
        // host component is gone.
        if (coroutine!=null&&ctrl)
        {
            ctrl.StopCoroutine(coroutine);
        }

        if (coroutine1!=null&&ctrl)
        {
            ctrl.StopCoroutine(coroutine1);
        }

        if (module != null)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(module);
        }

        if (module1 != null)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(module1);
        }
    }

    public void UpdateItem(Other_GetVideos.response.videosInfo videosInfo)
    {
        // Recorded videos show rendered role screenshots in the raw images, so the head-sprite
        // images are hidden; UpdataItem does the reverse.
        m_Ctrl.imgLeft.SetActiveEx(false);
        m_Ctrl.imgRight.SetActiveEx(false);
        m_Ctrl.rawLeft.SetActiveEx(true);
        m_Ctrl.rawRight.SetActiveEx(true);
        url = videosInfo.fname;
        
        // The time line is the formatted timestamp followed by the turn text in parentheses.
        m_Ctrl.txtTime.text = $"{Timer.ConvertUnixTimeToString(videosInfo.time)}({LanguageUtil.GetLanguageMsgByID(70295L, new object[]{videosInfo.turn})})";
        m_Ctrl.txtLeftName.text = videosInfo.leftRoleName;
        m_Ctrl.txtRightName.text = videosInfo.rightRoleName;
        m_Ctrl.txtLeftNum.SetActiveEx(true);
        m_Ctrl.txtRightNum.SetActiveEx(true);
        m_Ctrl.txtLeftNum.text = LanguageUtil.GetLanguageMsgByID(70294L,new object[]{videosInfo.leftRoleNum});
        m_Ctrl.txtRightNum.text = LanguageUtil.GetLanguageMsgByID(70294L,new object[]{videosInfo.rightRoleNum});
        m_Ctrl.imgLeftWin.SetActiveEx(videosInfo.isLeftWin);
        m_Ctrl.imgRightWin.SetActiveEx(!videosInfo.isLeftWin);
        // A reused cell may still be rendering its previous entry, so its coroutines are stopped
        // and its camera modules disabled and hidden before new ones are created.
        if (coroutine != null)
        {
            ctrl.StopCoroutine(coroutine);
        }

        if (coroutine1 != null)
        {
            ctrl.StopCoroutine(coroutine1);
        }

        if (module != null)
        {
            module.camera.SetActiveEx(false);
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(module);
        }


        if (module1 != null)
        {
            module1.camera.SetActiveEx(false);
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(module1);
        }

        // Each module gets its own random x and y from 1 to 999 (the int overload excludes 1000)
        // at z 0.
        Vector3 vector3 =
            new Vector3(UnityEngine.Random.Range(1, 1000), UnityEngine.Random.Range(1, 1000), 0.0F);
        module = SingletonMono<UIRoleCameraMgr>.Instance.CreateModule(vector3, false, EUnityLayer.NewUiRole);
        Vector3 vector31 =
            new Vector3(UnityEngine.Random.Range(1, 1000), UnityEngine.Random.Range(1, 1000), 0.0F);
        module1 = SingletonMono<UIRoleCameraMgr>.Instance.CreateModule(vector31, false, EUnityLayer.NewUiRole);

        // The screenshot key joins the raw image's string form with the file name, so the left and
        // right keys differ even for the same video.
        coroutine = ctrl.StartCoroutine(SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleScreenshots($"{m_Ctrl.rawLeft}{videosInfo.fname}", m_Ctrl.rawLeft,
            videosInfo.leftRoleImage,
            videosInfo.leftRoleRideImage, module, 1, 3, 0, 0,
            scale: 1.3f));
        coroutine1 = ctrl.StartCoroutine(SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleScreenshots(
            $"{m_Ctrl.rawRight}{videosInfo.fname}", m_Ctrl.rawRight,
            videosInfo.rightRoleImage,
            videosInfo.rightRoleRideImage, module1, 1, 3, 0,
            0, scale: 1.3f));

        // The content text reflects whether the file is already in the update path.
        if (checkIsDownloaded(videosInfo.fname))
        {
            m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70291L);
        }
        else
        {
            m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70292L);
        }
        // Rebinding also replaces any lambda that UpdataItem left on a reused cell.
        m_Ctrl.btnOpen.onClick.RemoveAllListeners();
        m_Ctrl.btnOpen.onClick.AddListener(OnClickBtn);
    }

    public void UpdataItem(Guild_GetFamilyBattleList.response.FamilyBattleList videosInfo)
    {
        m_Ctrl.imgLeft.SetActiveEx(true);
        m_Ctrl.imgRight.SetActiveEx(true);
        m_Ctrl.rawLeft.SetActiveEx(false);
        m_Ctrl.rawRight.SetActiveEx(false);
        m_Ctrl.imgLeft.sprite = UITool.GetHeadSprite(videosInfo.leftHeadId);
        m_Ctrl.imgRight.sprite = UITool.GetHeadSprite(videosInfo.rightHeadId);
        m_Ctrl.txtLeftName.text = videosInfo.leftName;
        m_Ctrl.txtRightName.text = videosInfo.rightName;
        // The number texts are hidden but still reset to the message formatted with 0.
        m_Ctrl.txtLeftNum.SetActiveEx(false);
        m_Ctrl.txtRightNum.SetActiveEx(false);
        m_Ctrl.txtLeftNum.text =LanguageUtil.GetLanguageMsgByID(70294L,new object[]{0});
        m_Ctrl.txtRightNum.text =LanguageUtil.GetLanguageMsgByID(70294L,new object[]{0});
        m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(33462L);
        m_Ctrl.btnOpen.onClick.RemoveAllListeners();
        // Live entries are not downloaded; the click sends a watch request for the left side's
        // rid.
        m_Ctrl.btnOpen.onClick.AddListener((() =>
        {
            ClientSendProtocolMsg.SendBattleWatch(videosInfo.leftRid);
        }));
    }

    private void DownLoad(string url)
    {
        // The full URL is the NetDataManager download base followed by the file name; the bare
        // file name is also passed as the second argument.
        string path = SingletonTemplate<NetDataManager>.Instance.GetDownLoadVideosUrl() + url;
        // The download runs on CoroutineMgr rather than on ctrl, so OnDestroy does not stop it,
        // and its callbacks keep writing into m_Ctrl.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming,
            SingletonTemplate<NetDataManager>.Instance.httpBestDownload(path, url, OnUp, DownFinishCb));
    }

    private void DownFinishCb(bool success)
    {
        if (success)
        {
           m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70291L);
        }
        else
        {
            m_Ctrl.txtContent.text =  LanguageUtil.GetLanguageMsgByID(70293L) ;
        }
    }

    private void OnUp(BestHTTP.HTTPRequest request, long up, long length)
    {
        // The ratio is formatted as a percentage with one decimal; for example, 512 of 2048 bytes
        // gives 0.25, shown as 25.0 with a percent sign.
        float progress = (float)up / (float)length;
        m_Ctrl.txtContent.text = string.Format("{0:P1}", progress);
    }

    void DownFinishCallback(string path)
    {
        m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(70291L);
    }

    void DownProgressCallback(float progress)
    {
        m_Ctrl.txtContent.text = string.Format("{0:P1}", progress) ;
    }

    void DownErrorCb(string path)
    {
        m_Ctrl.txtContent.text =  LanguageUtil.GetLanguageMsgByID(70293L) ;
    }
}
