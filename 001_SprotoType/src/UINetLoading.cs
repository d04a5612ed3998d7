/*
 * Shows a blocking network-wait view with a spinner, animated dots and a caption. A button runs an
 * optional callback and then closes the view. The caption and callback come from
 * UINetLoadingScreenParameter in OnInit, and the animation setup matches the loading screen's.
 * OnClose stops the dot scheduler.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;


public class UINetLoadingCtrl : UICtrlBase
{
    public Button btn;

    public Image imgLoad;

    public TextMeshProUGUI mTxt;

    public TextMeshProUGUI mTxtPoint;

    public UIImgHuanPi huanPi;

}

public class UINetLoadingScreenParameter : ScreenParameter
{
    public string loadContent;
    /// <summary>
    /// Runs when the view's button is pressed, just before the view closes.
    /// </summary>
    public Action action;

    public UINetLoadingScreenParameter(string str,Action action)
    {
        loadContent = str;
        this.action = action;
    }
}


public class UINetLoadingScreen : ScreenBase
{
    private UINetLoadingCtrl m_Ctrl;
    private UINetLoadingScreenParameter m_Param;
    private Tweener tweener;
    private Scheduler scheduler;

    public UINetLoadingScreen(ScreenParameter parameter)
        : base("UINetLoading",parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINetLoadingCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_quanquan");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Any other parameter type leaves m_Param null, so the caption keeps its prefab text and
        // the button only closes the view.
        m_Param = param as UINetLoadingScreenParameter;
        m_Ctrl.btn.onClick.AddListener(OnClick);
        if (m_Param != null)
            m_Ctrl.mTxt.text = m_Param.loadContent;
        ShowAimation();
    }

    private void OnClick()
    {
        if (m_Param != null)
        {
            // The null-conditional call allows a parameter built with no callback.
            m_Param.action?.Invoke();
        }
        // Closes the view in every case, whether or not a callback ran.
        CloseSelf();
    }

    private void ShowAimation()
    {
        /// <summary>旋转动画</summary>
        if (tweener != null)
        {
            tweener.Kill();
        }
        // Captured by the scheduler closure, so it persists between ticks and cycles 1, 2, 3, 0.
        float count = 0;
        // The spinner turns once every 5 seconds, looping forever at constant speed.
        tweener =  m_Ctrl.imgLoad.transform
              .DOLocalRotate(new Vector3(0, 0, -360), 5, RotateMode.FastBeyond360)
              .SetLoops(-1)
              .SetEase(Ease.Linear);
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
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
        if (scheduler != null)
        {
            // Stops the dot updates once the view is closed.
            scheduler.StopScheduler();
        }
    }
}
