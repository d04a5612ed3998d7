/*
 * Runs a countdown window that mirrors the role's random PK status from the server. Each status
 * reply sets the button label and the remaining seconds, and restarts a countdown that subtracts
 * one per tick. It enables the accept action only in START status. Join/leave replies and the
 * server's left-turn-time push both just re-request the status, so every change on screen comes
 * from a fresh status reply. The close button sends a Refuse request.
 */
using UnityEngine;
using SprotoType;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class UIMeleeTimeScreen : ScreenBase
{
    private UIMeleeTimeCtrl m_Ctrl;
    /// <summary>
    /// Countdown timer; at most one is kept running.
    /// </summary>
    private Scheduler Scheduler;
    private float time;

    public UIMeleeTimeScreen(ScreenParameter parameter) : base("UIMeleeTime",
        parameter)
    {
    }

    /// <summary>
    /// m_Ctrl is assigned here, and InitEvent dereferences it, so this has to run before OnInit.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIMeleeTimeCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Slots 0 to 2 of huanPi each get a named sprite from an asset bundle, so the array needs
        // at least three entries.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_clanwars"), "img_zuzhan_daojishi");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        ClientSendProtocolMsg.SendGetRandomPkRoleStatus();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<RandomPkRec_GetRandomPkRoleStatus.response>(OnGetRandomPkRoleStatus);
        EventManager.RegSprotoEvent<RandomPkRec_JoinorLeaveRandomPk.response>(OnGetJoinorLeaveRandomPk);
        EventManager.RegSprotoEvent<RandomPkRec_SendRandomPkLeftTurnTime.request>(SendRandomPkLeftTurnTime);
        // Tapping close sends a Refuse request; the window itself is not closed here.
        m_Ctrl.btnClose.onClick.AddListener(()=> { ClientSendProtocolMsg.SendJoinorLeaveRandomPk((int)ERandomPkLeaveType.Refuse);});
    }

    private void OnGetJoinorLeaveRandomPk(RandomPkRec_JoinorLeaveRandomPk.response response)
    {
        ClientSendProtocolMsg.SendGetRandomPkRoleStatus();
    }

    private void SendRandomPkLeftTurnTime(RandomPkRec_SendRandomPkLeftTurnTime.request response)
    {
        ClientSendProtocolMsg.SendGetRandomPkRoleStatus();
    }

    private void OnGetRandomPkRoleStatus(RandomPkRec_GetRandomPkRoleStatus.response response)
    {
        m_Ctrl.btnTxt.text = response.status == (long) UIMeleeType.CANCEL
            ? LanguageUtil.GetLanguageMsgByID(70531)
            : LanguageUtil.GetLanguageMsgByID(70527);

        time = response.leftTime;
        // The previous countdown is stopped first so two timers never decrement time together.
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
            Scheduler = null;
        }
        
        if (time> 0)
        {
            Scheduler = Scheduler.Get(m_Ctrl, -1, 1, DataTime).StartScheduler();
        }

        // Listeners are cleared on every reply, so the button does nothing unless this reply is
        // START.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        if (response.status == (long) UIMeleeType.START)
        {
            m_Ctrl.btn.onClick.AddListener(() =>
            {
                ClientSendProtocolMsg.SendJoinorLeaveRandomPk((int) ERandomPkLeaveType.Accept);
            });
        }
    }

    /// <summary>
    /// Example: time 3 shows "2s", then "1s", then message 71125, and the timer stops.
    /// </summary>
    private void DataTime()
    {
        time--;
        if (time <= 0)
        {
            m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(71125);
            if (Scheduler != null)
            {
                Scheduler.StopScheduler();
                Scheduler = null;
            }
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
        // Showing the window again refreshes the status, so the countdown restarts from the
        // server's value.
        ClientSendProtocolMsg.SendGetRandomPkRoleStatus();
    }

    protected override void OnHide()
    {
        Debug.Log("OnHide");
        base.OnHide();
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<RandomPkRec_GetRandomPkRoleStatus.response>(OnGetRandomPkRoleStatus);
        EventManager.UnRegSprotoEvent<RandomPkRec_SendRandomPkLeftTurnTime.request>(SendRandomPkLeftTurnTime);
        EventManager.UnRegSprotoEvent<RandomPkRec_JoinorLeaveRandomPk.response>(OnGetJoinorLeaveRandomPk);
        // The running countdown is stopped on close.
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
        }
    }
}
