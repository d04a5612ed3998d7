/*
 * Scrolls broadcast banners from the origon anchor to the end anchor. Each message clones the
 * hidden template, places it after the banners already present, and wraps it in a UIFlapScreen
 * sub-screen. A 10-second linear tween, delayed by 3 seconds per earlier banner, moves it to the
 * end, and then the sub-screen is deleted.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using System;
using TMPro;

/// <summary>
///UIRollTipsRadioScreen界面管理 
/// </summary>
public class UIRollTipsRadioScreen : ScreenBase
{
    private UIRollTipsRadioCtrl m_Ctrl;

    public UIRollTipsRadioScreen(ScreenParameter parameter)
        : base("UIRollTipsRadio", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = this.ctrl as UIRollTipsRadioCtrl;
        // The template stays hidden; only its clones are shown.
        m_Ctrl.FlapScreenCtrl.SetActiveEx(false);
    }

    public void ShowUIFlapScreen(string content)
    {
        var ctrl = UnityEngine.Object.Instantiate(m_Ctrl.FlapScreenCtrl, m_Ctrl.transform);
        ctrl.SetActiveEx(true);
        Vector3 pos = m_Ctrl.origon.localPosition;
        // The count is taken before the new sub-screen is added. With width 400 and space 20, the
        // first banner starts at origon and the second at origon plus 420 on x.
        pos.x += subScreenList.Count * (m_Ctrl.FlapScreenCtrl.rectTransform().rect.width + m_Ctrl.space);
        ctrl.transform.localPosition = pos;
        Vector3 endPos = m_Ctrl.end.localPosition;
        var flapScreen = CreateSubScreen<UIFlapScreen>(ctrl, null);
        flapScreen.UpdateScreen(content);
        // The count now includes the new banner, so delays are 0, 3, 6 seconds for the first,
        // second and third.
        int delay = (subScreenList.Count - 1) * 3;
        ShowMove(flapScreen, endPos, delay);
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    private void ShowMove(UIFlapScreen flapScreen, Vector3 endPos, int delay)
    {
        flapScreen.m_Ctrl.transform.DOLocalMove(endPos, 10).SetEase(Ease.Linear).SetDelay(delay).OnComplete(() =>
        {
            // Deleting on completion shrinks subScreenList, so later banners are placed and
            // delayed as if fewer were on screen.
            DelSubScren(flapScreen);
        });
    }
}
