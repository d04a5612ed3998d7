/*
 * Shows a message and hides the content after a 2f delay. OnInit shows the text passed in the
 * parameter and shows nothing when there is no parameter. SetContent stops any pending scheduler
 * before starting a new one. A newer message therefore gets the full delay, and an older timer
 * cannot hide it early.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UITipMsgBoxScreen : ScreenBase
{
    private UITipMsgBoxCtrl m_Ctrl;
    private Scheduler scheduler;
    UITipMsgBoxScreenParam m_Param;
    public UITipMsgBoxScreen(ScreenParameter parameter) : base("UITipMsgBox", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UITipMsgBoxCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitipmsgbox"), "img_ziduodeshihou");
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UITipMsgBoxScreenParam;
        if (null!= m_Param)
        {
            SetContent(m_Param.content);
        }
    }

    public void SetContent(string str)
    {
        m_Ctrl.content.SetActiveEx(true);
        m_Ctrl.mTxt.text = str;
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }

        scheduler = Scheduler.DaleyScheduler(2f, () => {
            m_Ctrl.content.SetActiveEx(false);
        });
    }
}
