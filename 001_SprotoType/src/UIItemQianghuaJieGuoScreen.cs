/*
 * Shows the outcome of an up request in a popup: the parameter carries the server's success flag,
 * OnInit shows either objOk or objNo and schedules the screen to close itself after a 1.5f delay,
 * and OnClose stops that scheduler if it is still held.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using Data;
using SprotoType;

public class UIItemQianghuaJieGuoCtrl : UICtrlBase
{
    public GameObject objOk;
    public GameObject objNo;
}

public class UIItemQianghuaJieGuoParameter : ScreenParameter
{
    public bool isOk;
    public UIItemQianghuaJieGuoParameter(bool success)
    {
        isOk = success;
    }
}

public class UIItemQianghuaJieGuoScreen : ScreenBase
{
    private UIItemQianghuaJieGuoCtrl m_Ctrl;

    private UIItemQianghuaJieGuoParameter m_Param;

    private Scheduler scheduler;

    public UIItemQianghuaJieGuoScreen(ScreenParameter parameter)
        : base(UIConst.UIItemQianghuaJieGuo, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = (UIItemQianghuaJieGuoCtrl)ctrl;

        m_Param = (UIItemQianghuaJieGuoParameter)param;

        m_Ctrl.objOk.SetActive(m_Param.isOk);

        m_Ctrl.objNo.SetActive(!m_Param.isOk);

        scheduler = Scheduler.DaleyScheduler(1.5f, () =>
        {
            CloseSelf();
        });
    }


    /// <summary>
    /// An empty override, so a click on the mask does nothing here.
    /// </summary>
    protected override void OnClickMask()
    {

    }

    protected override void OnClose()
    {
        base.OnClose();

        // Stopping the scheduler on close keeps the delayed CloseSelf from running against a
        // screen already closed.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }
}
