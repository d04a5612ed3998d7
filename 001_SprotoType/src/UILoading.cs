/*
 * Runs a full-screen loading view with a rotating spinner, animated dots, an optional caption and
 * a background chosen at random. OnLoadSuccessed reskins the view and picks the background. OnInit
 * applies the caption from UILoadingScreenParam and starts the animations. The tween and the dot
 * scheduler are replaced on each start, and OnClose stops the scheduler.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;
using DG.Tweening;


public class UILoadingCtrl : UICtrlBase
{
    public Image imgLoad;
    public TextMeshProUGUI mTxt;
    public TextMeshProUGUI mTxtPoint;
    public Image mapBg;
    public UIImgHuanPi huanPi;

    public Image logo;
}

/// <summary>
/// Carries the caption shown under the spinner.
/// </summary>
public class UILoadingScreenParam : ScreenParameter
{
    public string loadContent;
    public UILoadingScreenParam(string str)
    {
        this.loadContent = str;
    }
}


public class UILoadingScreen : ScreenBase
{
    private UILoadingCtrl m_Ctrl;
    private UILoadingScreenParam m_Param;
    private Tweener tweener;
    private Scheduler scheduler;

    public UILoadingScreen(ScreenParameter parameter)
        : base("UILoading", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UILoadingCtrl;
        OnHuanPi();
        showBg();
    }


    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_quanquan");

    }

    protected override void OnInit()
    {
        base.OnInit();
        // When no UILoadingScreenParam is passed, the caption keeps its prefab text.
        m_Param = param as UILoadingScreenParam;
        if (m_Param != null)
            m_Ctrl.mTxt.text = m_Param.loadContent;
        ShowAimation();
    }

    /// <summary>加载背景图片</summary>
    private void showBg()
    {
        var mUiManagerDefine = Common.m_Configs.GetUiManagerByID("UILoading");
        //Background
        if (mUiManagerDefine != null && mUiManagerDefine.rankStringList.Count > 0)
        {
            // Next(1, Count + 1) yields 1 to Count, and subtracting 1 turns it into a list index;
            // with 3 entries it gives 1 to 3, so index 0 to 2.
            int index = new System.Random().Next(1, mUiManagerDefine.rankStringList.Count + 1);
            m_Ctrl.mapBg.sprite = MapBgAtlasManager.Instance.GetMapBgSprite(mUiManagerDefine.rankStringList[index - 1]);
            m_Ctrl.mapBg.SetActiveEx(true);
        }

        var versionName = Common.m_Configs.GetUiManagerByID("UIVersionName").abname;
        if (m_Ctrl.logo != null)
        {
            // The logo is set only when the prefab has a logo image assigned.
            m_Ctrl.logo.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newlogin"), "img_jinglingwang_logo");
            m_Ctrl.logo.SetActiveEx(true);
        }
    }
    //开启定时器..
    private void ShowAimation()
    {
        /// <summary>旋转动画</summary>
        if (tweener != null)
        {
            // Kills the old tween so restarting the animation does not stack two rotations.
            tweener.Kill();
        }

        // A full turn every 5 seconds, repeating forever at constant speed.
        tweener = m_Ctrl.imgLoad.transform
              .DOLocalRotate(new Vector3(0, 0, -360), 5, RotateMode.FastBeyond360)
              .SetLoops(-1)
              .SetEase(Ease.Linear); ;

        float count = 0;
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        // Every 0.5 s count steps 1, 2, 3, 0, so the dots read ".", "..", "...", then empty; count
        // lives in the closure between calls.
        scheduler = Scheduler.Get(m_Ctrl, -1, 0.5f, () =>
        {
            count = count + 1;
            count = count > 3 ? 0 : count;
            m_Ctrl.mTxtPoint.text = "...".Substring(0, (int)count);
        }).StartScheduler();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Stops the dot scheduler when the screen closes.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }
}
