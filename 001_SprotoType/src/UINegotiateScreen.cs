/*
 * Lets the player pick one of several preset lines and send it to another player as a stranger
 * mail. The toggles and texts lists are matched by index, and duihua holds the text of the
 * selected line. Pressing the main button asks the server for a stranger chat with m_Param.rid;
 * the response handler sends the mail, closes this screen and opens the mail screen for the
 * returned strangerUid. The response handler is registered in InitEvent and removed in OnClose.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINegotiateScreen : ScreenBase
{
    private UINegotiateCtrl m_Ctrl;
    private UINegotiateScreenParameter m_Param;
    /// <summary>
    /// Text of the chosen preset line, sent after m_Param.lineSet.
    /// </summary>
    private string duihua;
    public UINegotiateScreen(ScreenParameter parameter)
    : base("UINegotiate", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINegotiateCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Skin sprites from the public and popup bundles, assigned to image slots 0 through 14 by
        // index.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tishi_3 1");

        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_gougou_dui");

        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_gougou_dui");

        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_gougou_dui");

        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UINegotiateScreenParameter;
        InitEvent();

        // The first option starts selected, and duihua is seeded from its text directly so a send
        // works without touching any toggle.
        m_Ctrl.toggles[0].NewIsOn = true;
        duihua = m_Ctrl.texts[0].text;
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Registered here and removed in OnClose so the handler only runs while this screen is
        // open.
        EventManager.RegSprotoEvent<StrangerEmail_CreateStangerChat.response>(OnCreateStangerChat);

        for (int i = 0; i < m_Ctrl.toggles.Count; i++)
        {
            // Copying i into a local gives each listener its own index; the for-loop variable
            // itself is shared by all closures in C#.
            int index = i;
            m_Ctrl.toggles[index].onValueChanged.AddListener((v) =>
            {
                // Only the toggle being switched on updates duihua; the one switching off is
                // ignored.
                if (v)
                {
                    duihua = m_Ctrl.texts[index].text;
                }
            });
        }

        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // Only a chat request is sent here; the mail itself waits for the server's strangerUid
            // in OnCreateStangerChat.
            ClientSendProtocolMsg.SendCreateStangerChat(m_Param.rid);
        });
    }

    private void OnCreateStangerChat(StrangerEmail_CreateStangerChat.response response)
    {
        // The body is lineSet, a newline, then the chosen line, e.g. "Hello" and "Can we trade?"
        // become two lines.
        ClientSendProtocolMsg.SendStrangerEmailMsg(response.strangerUid, m_Param.lineSet + "\n" + duihua);
        // This screen closes before UINewMailScreen opens with the values 2 and the returned
        // strangerUid.
        CloseSelf();
        SingletonMono<GameUIManager>.Instance.OpenUI<UINewMailScreen>(new UINewMailScreenParameter(2, response.strangerUid), true);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<StrangerEmail_CreateStangerChat.response>(OnCreateStangerChat);
    }
}
