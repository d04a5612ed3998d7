/*
 * Shows an NPC talk indicator as a HUD-type entity that steps through its sprites on a repeating
 * timer started in OnInit.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class HUDNpcTalkEntity : HUDEntity
{
    private HUDNpcTalkCtrl ctrl;
    private int count = 0;
    public HUDNpcTalkEntity(HUDParameter parameter) : base(HUDConst.HUDNpcTalk, parameter)
    {
        _type = HUDType.HUD;
    }

    protected override void OnInit()
    {
        base.OnInit();
        ctrl = hudObj as HUDNpcTalkCtrl;

        ShowAnimation();
    }

    private void ShowAnimation()
    {
        // Each 0.5 tick shows images 0 through count, then advances count, which wraps from 3 back
        // to 0. So one, two, then three images are lit in turn.
        Scheduler.Get(ctrl, (int)SchedulerRepeat.TimesForever, 0.5f, () => {
            ShowImage();
            count++;

            if(count >= 3)
            {
                count = 0;
            }
        }).StartScheduler();
    }

    private void ShowImage()
    {
        for (int i = 0; i < ctrl.imgs.Count; i++)
        {
            ctrl.imgs[i].gameObject.SetActiveEx(false);

            if (i <= count)
                ctrl.imgs[i].gameObject.SetActiveEx(true);
        }
    }
}
