/*
 * Opens the screen built from the "UIKangXinXianShi" prefab, swaps three of its sprites, wires the
 * close button and asks the server for the role's magic values. The reply arrives through
 * EventManager.OnGetRoleMagicInfo, and its handler writes two groups of four localized lines into
 * txtInfo. The listener is attached on load and removed on close, so the handler is hooked up only
 * between those two steps.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;


public class UIKangXinXianScreen : ScreenBase
{
    private UIKangXinXianShi m_Ctrl;

    private UIKangXinXianScreenParameter m_Param;

    public UIKangXinXianScreen(ScreenParameter parameter) : base("UIKangXinXianShi", parameter)
    {
        
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl must be assigned before OnHuanPi, which reads its image group.
        m_Ctrl = ctrl as UIKangXinXianShi;
        OnHuanPi();
        m_Param = param as UIKangXinXianScreenParameter;
        // Cleared so that no text shows until the server reply fills it.
        m_Ctrl.txtInfo.text = "";
        RegisterScreenClose(m_Ctrl.btnClose);
        // Attaching the handler before sending the request keeps a reply from arriving with no
        // listener attached.
        EventManager.OnGetRoleMagicInfo.AddEventListener(OnGetRoleMagicInfo);
        ClientSendProtocolMsg.SendGetRoleMagicInfo();
    }
    /// <summary>
    /// Both lists need at least four entries, because indices 0–3 are read directly and a shorter
    /// list throws. A blank line separates the first group of four lines from the second.
    /// </summary>
    void OnGetRoleMagicInfo(long rid, List<long> magicKx, List<long> magicSl)
    {
        System.Text.StringBuilder infoBuilder = new System.Text.StringBuilder();
        infoBuilder.Append(string.Format(LanguageUtil.GetLanguageMsgByID(40000000184), magicKx[0]) + "\n");
        infoBuilder.Append(string.Format(LanguageUtil.GetLanguageMsgByID(40000000185), magicKx[1]) + "\n");
        infoBuilder.Append(string.Format(LanguageUtil.GetLanguageMsgByID(40000000186), magicKx[2]) + "\n");
        infoBuilder.Append(string.Format(LanguageUtil.GetLanguageMsgByID(40000000187), magicKx[3]) + "\n\n");
        infoBuilder.Append(string.Format(LanguageUtil.GetLanguageMsgByID(40000000188), magicSl[0]) + "\n");
        infoBuilder.Append(string.Format(LanguageUtil.GetLanguageMsgByID(40000000189), magicSl[1]) + "\n");
        infoBuilder.Append(string.Format(LanguageUtil.GetLanguageMsgByID(40000000190), magicSl[2]) + "\n");
        infoBuilder.Append(string.Format(LanguageUtil.GetLanguageMsgByID(40000000191), magicSl[3]) + "\n");
        m_Ctrl.txtInfo.text = infoBuilder.ToString();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            (SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
    }

    protected override void OnInit()
    {
        base.OnInit();
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnGetRoleMagicInfo.RemoveListener(OnGetRoleMagicInfo);
    }
}
