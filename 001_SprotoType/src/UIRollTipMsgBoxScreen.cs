/*
 * Shows a stack of up to ten short-lived tip messages. Messages queue in strs in arrival order.
 * ShowStr draws the newest message in slot 0 and older ones below it, and hides unused slots. Each
 * message starts its own 2-second Scheduler, which drops the oldest message and redraws. OnInit
 * collects one text per slot image before any message is shown. OnClose stops every pending
 * Scheduler and empties the queue.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;
using TMPro;

public class UIRollTipMsgBoxParameter : ScreenParameter
{
    public string content;
    public UIRollTipMsgBoxParameter(string _content)
    {
        content = _content;
    }
}

/// <summary>
///UIRollTipMsgBoxScreen界面管理 
/// </summary>
public class UIRollTipMsgBoxScreen : ScreenBase
{
    private UIRollTipMsgBoxCtrl m_Ctrl;
    private UIRollTipMsgBoxParameter m_Param;
    /// <summary>
    /// Holds one Scheduler per queued message, in the same order as strs, so OnClose can stop every
    /// timer still pending.
    /// </summary>
    private List<Scheduler> Schedulers = new List<Scheduler>();
    /// <summary>
    /// Queued messages, oldest first; index 0 is the next one the timers remove.
    /// </summary>
    private List<string> strs = new List<string>();
    /// <summary>
    /// Text components found under each slot image, index-aligned with m_Ctrl.imgs.
    /// </summary>
    private List<TextMeshProUGUI> txts = new List<TextMeshProUGUI>();

    public UIRollTipMsgBoxScreen(ScreenParameter parameter)
        : base("UIRollTipMsgBox", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = this.ctrl as UIRollTipMsgBoxCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Reskins the slots from the uispr_uirolltip bundle: image 0 gets one sprite and images 1 to 9
    /// share another. huanPi.images must therefore hold at least ten entries.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang2");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolltip"),
            "img_tanchu_dikuang");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIRollTipMsgBoxParameter;

        foreach (var img in m_Ctrl.imgs)
        {
            // Every slot's parent starts hidden; ShowStr turns on only the slots that get a
            // message.
            img.transform.parent.SetActiveEx(false);
            // The true argument also finds text under inactive objects, which matters because the
            // parent was just hidden.
            txts.Add(img.GetComponentInChildren<TextMeshProUGUI>(true));
        }

        // Opening with a parameter shows its content at once; without one the box waits for
        // ShowUIFlapScreen calls.
        if (m_Param != null)
        {
            ShowUIFlapScreen(m_Param.content);
        }
    }

    /// <summary>
    /// Queues a message, redraws, then arms a 2-second timer. Every timer has the same delay and is
    /// armed in order, so each one removes strs[0]. With this, messages expire in arrival order: A
    /// at t=0 and B at t=1 leave A at t=2 and B at t=3.
    /// </summary>
    public void ShowUIFlapScreen(string content)
    {
        strs.Add(content);
        ShowStr();
        Scheduler scheduler = Scheduler.DaleyScheduler(2f, () =>
        {
            if (strs.Count > 0)
            {
                strs.RemoveAt(0);
                if(Schedulers.Count>0)
                {
                    Schedulers.RemoveAt(0);
                }
                ShowStr();
            }
        });
        Schedulers.Add(scheduler);
    }

    private void ShowStr()
    {
        int i = 0;
        // Walks from newest to oldest so slot 0 shows the newest. With A, B, C queued, slot 0
        // shows C, slot 1 B, slot 2 A, and slots 3 to 9 are hidden.
        for (int j = strs.Count - 1; j >= 0; j--)
        {
            // Only ten slots exist; messages older than the tenth newest stay queued but are not
            // drawn.
            if (i > 9)
                break;
            txts[i].text = strs[j];
            // Text under 15 characters gets a fixed 370x60 box with the size fitter off. Longer
            // text lets the fitter grow the box.
            if(txts[i].GetTextInfo(txts[i].text).characterCount<15)
            {
                txts[i].gameObject.GetComponent<ContentSizeFitter>().enabled = false;
                txts[i].rectTransform().sizeDelta = new Vector2(370, 60);
            }
            else
            {
                txts[i].gameObject.GetComponent<ContentSizeFitter>().enabled = true;
            }
            m_Ctrl.imgs[i].transform.parent.SetActiveEx(true);
            // Rebuilds the layout immediately so the slot's size is correct in this same frame
            // rather than after the next layout pass.
            LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.imgs[i].rectTransform());
            i++;
        }
        // Assumes exactly ten slots; imgs must contain at least ten entries or these indexes fail.
        if (i < 10)//关闭没有字的容器
        {
            for (int j = i; j < 10; j++)
            {
                m_Ctrl.imgs[j].transform.parent.SetActiveEx(false);
            }
        }

    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnClose()
    {
        base.OnClose();
        if (Schedulers != null && Schedulers.Count>0)
        {
            foreach(Scheduler scheduler in Schedulers)
            {
                if (scheduler != null)
                {
                    scheduler.StopScheduler();
                }
            }
        }
        // Clearing both lists keeps the timer list and message queue aligned for the next opening.
        Schedulers.Clear();
        strs.Clear();
    }

}
