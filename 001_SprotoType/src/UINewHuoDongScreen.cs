/*
 * On load, this screen fills eight sprite slots, hides ItemCtrl, registers two protocol handlers
 * and requests the activity info. The info response decides which of three widgets is shown and
 * appends the end time to txtTime. The reward response only re-requests the info, so after a claim
 * the display refreshes through that same handler.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UINewHuoDongScreen : ScreenBase
{
    private UINewHuoDongCtrl m_Ctrl;

    public UINewHuoDongScreen(ScreenParameter parameter) : base("UINewHuoDong", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINewHuoDongCtrl;
        OnHuanPi();
        m_Ctrl.ItemCtrl.SetActiveEx(false);
        // Handlers are registered before the info request is sent, so its response always has a
        // listener.
        InitEvent();
        ClientSendProtocolMsg.SendRoleLevelActivityInfo();
    }

    private void OnHuanPi()
    {
        // Slots 0 to 7 must exist in huanPi.images in this order, each with an image; most use the
        // "uispr_active popup" key, space included.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_active popup"), "112");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_active popup"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_active popup"), "btn_666");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_active popup"), "yilingqu");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_active popup"), "img_huodong_jieshu");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_active popup"), "btn_chakan");
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<Activity_RoleLevelActivityInfo.response>(OnRoleLevelActivityInfo);
        EventManager.RegSprotoEvent<Activity_RoleLevelActivityGetReward.response>(OnRoleLevelActivityGetReward);
        // Sends the reward request with argument 1; the visible state changes only through the
        // info response that follows.
        m_Ctrl.btnLingQu.onClick.AddListener(delegate {
            ClientSendProtocolMsg.SendRoleLevelActivityGetReward(1);
        });
        m_Ctrl.btnLog.onClick.AddListener(delegate {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIHuoDongLogScreen>();
        });
    }

    private void InitScreen()
    {
    }

    /// <summary>
    /// Treats timestamp as whole seconds after the Unix epoch in UTC, then converts to the local
    /// zone; for example, 3600 gives one hour past the epoch, shifted by the local offset.
    /// </summary>
    public System.DateTime ConvertTimestampToDateTime(long timestamp)
    {
        System.DateTime start = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        return start.AddSeconds(timestamp).ToLocalTime();
    }

    private void OnRoleLevelActivityInfo(Activity_RoleLevelActivityInfo.response response)
    {
        var role = Role.Instance;
        // Both claim widgets are hidden first so that at most one is shown afterwards. If isOK is
        // false, only imgJieShu shows and txtTime is left untouched; otherwise isGet picks the
        // claim button (false) or imgYiLingQu (true).
        m_Ctrl.imgYiLingQu.SetActiveEx(false);
        m_Ctrl.btnLingQu.SetActiveEx(false);
        if (!response.isOK)
        {
            m_Ctrl.imgJieShu.SetActiveEx(true);
            return;
        }
        else
        {
            m_Ctrl.imgJieShu.SetActiveEx(false);
            if (!response.isGet) m_Ctrl.btnLingQu.SetActiveEx(true);
            else m_Ctrl.imgYiLingQu.SetActiveEx(true);
        }
        // Apply() runs before the append, and += adds the end time in 24-hour form to whatever
        // text remains.
        m_Ctrl.txtTime.GetComponent<TMPConfig>().Apply();
        m_Ctrl.txtTime.text += ConvertTimestampToDateTime(response.overDate).ToString("yyyy-MM-dd HH:mm:ss");
    }

    private void OnRoleLevelActivityGetReward(Activity_RoleLevelActivityGetReward.response response)
    {
        ClientSendProtocolMsg.SendRoleLevelActivityInfo();
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Removes the same two handlers that InitEvent registered.
        EventManager.UnRegSprotoEvent<Activity_RoleLevelActivityInfo.response>(OnRoleLevelActivityInfo);
        EventManager.UnRegSprotoEvent<Activity_RoleLevelActivityGetReward.response>(OnRoleLevelActivityGetReward);
    }
}
