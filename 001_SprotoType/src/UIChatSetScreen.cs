/*
 * Lets the player edit the avatar and name shown in chat. OnInit wires the buttons and requests
 * the current profile for Role.curLoginRid. OnGetNewFriendRoleInfo then fills index, txtName and
 * isFristName, which the save handler later compares against. Saving an unchanged name sends at
 * once. A changed name first asks for confirmation, and when isFristName is true it also needs the
 * configured currency check to pass before sending and closing.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BestHTTP;
using SprotoType;
using TMPro;

public class UIChatSetScreen : ScreenBase
{
    private UIChatSetCtrl m_Ctrl;
    /// <summary>
    /// Selected avatar id. It is set from the server reply and from the avatar picker, and sent
    /// with every save.
    /// </summary>
    private int index;
    /// <summary>
    /// Name as last received from the server; used to tell whether the input was changed.
    /// </summary>
    private string txtName;
    /// <summary>
    /// When true, a name change requires the configured currency amount; when false, the change is
    /// sent without that check.
    /// </summary>
    private bool isFristName;
    /// <summary>
    /// Read from config when the screen object is created; only currencyType and currencyValue are
    /// used.
    /// </summary>
    Data.familyBattleReward reward = Common.m_Configs.GetConfig().changeChatNameFeed;
    public UIChatSetScreen(ScreenParameter parameter) : base("UIChatSet", parameter)
    {
    
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChatSetCtrl;
        OnHuanPi();
    }
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_friend"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_mail"), "mail_head_00");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_friend"), "btn_96");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_friend"), "renwutu");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "btn_84");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "btn_131");
    }
    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        // Requested after InitEvent has registered the response handler, so the reply is caught.
        ClientSendProtocolMsg.SendGetNewFriendRoleInfo(Role.curLoginRid);
    }
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);
        m_Ctrl.btnXiuGai.onClick.AddListener(() =>
        {
            // The picker reports the chosen avatar through this callback, which updates both the
            // stored index and the preview image.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIModifyIconScreen>(new UIModifyIconScreenParameter((_index) =>
            {
                index = _index;
                m_Ctrl.imgIcon.sprite = UITool.GetMail(index);
            }));
        });
        m_Ctrl.btnSave.onClick.AddListener(() =>
        {
            // Empty input does nothing and the screen stays open.
            if (string.IsNullOrEmpty(m_Ctrl.inputField.text))
            {
                return;
            }
            // An unchanged name is sent at once, with no confirmation or currency check, so a new
            // avatar alone is still saved. Before the profile reply arrives, txtName is null, so
            // any non-empty input counts as changed.
            if(m_Ctrl.inputField.text == txtName)
            {
                ClientSendProtocolMsg.SendChangeNewFriendRoleInfo(index, m_Ctrl.inputField.text);
                CloseSelf();
                return;
            }
            string msg = "";
            if (isFristName == false)
            {
                msg = LanguageUtil.GetLanguageMsgByID(80036, m_Ctrl.inputField.text);
            }
            else
            {
                // This message is filled with the new name, the currency symbol and the amount.
                msg = LanguageUtil.GetLanguageMsgByID(80037, m_Ctrl.inputField.text, StringUtil.GetCurrecySymbol(reward.currencyType), reward.currencyValue);
            }
            // The callback reads inputField.text when the player answers, not when the box opened.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msg, (result) =>
            {
                if (result == EResult.Yes)
                {
                    // Free path: send the change and close as soon as the player confirms.
                    if (isFristName == false)
                    {
                        ClientSendProtocolMsg.SendChangeNewFriendRoleInfo(index, m_Ctrl.inputField.text);
                        CloseSelf();
                        return;
                    }
                    // The change is sent only when GetCurrency returns true for the configured
                    // type and amount. Otherwise a roll tip with message 70678 is shown and the
                    // screen stays open.
                    if(SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)reward.currencyType, reward.currencyValue) == true)
                    {
                        ClientSendProtocolMsg.SendChangeNewFriendRoleInfo(index, m_Ctrl.inputField.text);
                        CloseSelf();
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                    }
                }
            }, null, EBoxStyle.YesNo));
        });
    }

    private void OnGetNewFriendRoleInfo(NewEmail_GetNewFriendRoleInfo.response response)
    {
        // The reply overwrites the avatar and the input field, so any text typed before it arrives
        // is replaced.
        index = (int)response.headId;
        m_Ctrl.imgIcon.sprite = UITool.GetMail(index);
        m_Ctrl.inputField.text = response.name;
        txtName = response.name;
        isFristName = response.isFristName;
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Unregistering stops profile replies that arrive after close from reaching this screen.
        EventManager.UnRegSprotoEvent<NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);
       
    }
}
