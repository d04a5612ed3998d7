/*
 * Shows a countdown window and keeps it in step with the server. Each status reply sets the
 * button, takes leftTime as the remaining seconds and restarts the countdown, which DataTime runs
 * down and which closes the window at zero. Status is requested on init, on show and whenever the
 * server pushes a left-turn-time message. The close button asks the server to leave, and the reply
 * to that request closes the window. OnClose removes all three handlers and stops the countdown.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

//ArtResources/UI/Atlas/uispr_clanwars/img_zuzhan_daojishi.png
//ArtResources/UI/Atlas/uispr_public/btn_6_big.png
//ArtResources/UI/Atlas/uispr_public/btn_6_big2.png

public class UILuanDouTimeScreen : ScreenBase
{
    private UILuanDouTimeCtrl m_Ctrl;
    /// <summary>
    /// Running countdown, or null. Only one is kept, so repeated status replies do not stack
    /// timers.
    /// </summary>
    private Scheduler Scheduler;
    /// <summary>
    /// Remaining seconds. DataTime subtracts one per call.
    /// </summary>
    private float time;
    public UILuanDouTimeScreen(ScreenParameter parameter)
           : base("UILuanDouTime", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = this.ctrl as UILuanDouTimeCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Three image slots get fixed sprites by index, so the image order in the control must
        // match.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_clanwars"), "img_zuzhan_daojishi");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();

        // First status request. The window fills itself only from the reply.
        ClientSendProtocolMsg.SendNewGetRandomPkRoleStatus();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<NewRandomPkRec_GetRandomPkRoleStatus.response>(OnGetRandomPkRoleStatus);
        EventManager.RegSprotoEvent<NewRandomPkRec_JoinorLeaveRandomPk.response>(OnGetJoinorLeaveRandomPk);
        // A server push carrying the left turn time only triggers a new status request, so the
        // countdown is always reset from a status reply.
        EventManager.RegSprotoEvent<NewRandomPkRec_SendRandomPkLeftTurnTime.request>(SendRandomPkLeftTurnTime);
        m_Ctrl.btnClose.onClick.AddListener(() =>
        {
            // The button does not close the window itself. It sends the leave request with
            // argument 2, and the reply handler closes the window.
            ClientSendProtocolMsg.SendNewJoinorLeaveRandomPk(2);
        });
    }

    private void OnGetJoinorLeaveRandomPk(NewRandomPkRec_JoinorLeaveRandomPk.response response)
    {
        // Any reply to the join-or-leave request closes the window, whatever it contains.
        CloseSelf();
    }

    private void SendRandomPkLeftTurnTime(NewRandomPkRec_SendRandomPkLeftTurnTime.request request)
    {
        ClientSendProtocolMsg.SendNewGetRandomPkRoleStatus();
    }

    private void OnGetRandomPkRoleStatus(NewRandomPkRec_GetRandomPkRoleStatus.response response)
    {
        m_Ctrl.btnTxt.text = LanguageUtil.GetLanguageMsgByID(70531);
        // The action button is visible only while the reported status equals UIMeleeType.START.
        m_Ctrl.btn.SetActiveEx(response.status == (long)UIMeleeType.START);
        time = response.leftTime;

        // Status can arrive several times, so the old countdown is stopped before a new one
        // starts.
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
            Scheduler = null;
        }

        // A leftTime of zero or less starts no countdown and leaves the time text unchanged.
        if (time > 0)
        {
            Scheduler = Scheduler.Get(ctrl, -1, 1f, DataTime).StartScheduler();
        }
    }

    private void DataTime()
    {
        // With leftTime 3, the first two calls show 2s and 1s. The third call reaches 0, shows
        // message 71125, stops the countdown and closes the window.
        time--;
        if (time <= 0)
        {
            m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(71125);
            if (Scheduler != null)
            {
                Scheduler.StopScheduler();
                Scheduler = null;
            }
            CloseSelf();
        }
        else
        {
            m_Ctrl.txtTime.text = time.ToString() + "s";
        }
    }

    protected override void OnShow()
    {
        Debug.Log("OnShow");
        base.OnShow();
        // Each show requests status again, so a window shown again gets a fresh remaining time.
        ClientSendProtocolMsg.SendNewGetRandomPkRoleStatus();
    }

    protected override void OnHide()
    {
        Debug.Log("OnHide");
        base.OnHide();
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<NewRandomPkRec_GetRandomPkRoleStatus.response>(OnGetRandomPkRoleStatus);
        EventManager.UnRegSprotoEvent<NewRandomPkRec_SendRandomPkLeftTurnTime.request>(SendRandomPkLeftTurnTime);
        EventManager.UnRegSprotoEvent<NewRandomPkRec_JoinorLeaveRandomPk.response>(OnGetJoinorLeaveRandomPk);
        // Stopping the countdown on close keeps DataTime from running on a closed window.
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
        }
    }
}
