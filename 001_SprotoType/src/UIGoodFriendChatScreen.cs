/*
 * Runs the private chat view with one friend. UpdateScreen sets the target and loads its message
 * list from NetDataManager, and each list cell reads from that list when drawn. Global events feed
 * the view: emoji, item and pet picks and recognized voice text are appended to the input, a new
 * message to or from the target adds a cell, and a private-channel recycle reloads the whole list.
 * Sending goes straight to the server when the friend is online; otherwise a confirm box is shown.
 */
using System.Collections.Generic;
using System.Linq;
using SprotoType;
using UnityEngine.Events;
using UnityEngine;

public class UIGoodFriendChatScreen : SubScreenBase
{
    UIGoodFriendChatCtrl m_Ctrl;
    long targetRid;  //聊天对象rid
    Friend_GetFriendList.response.friendInfo targetRoleAttr;  //聊天对象的信息
    /// <summary>
    /// Message list for the current target; it stays null until UpdateScreen first runs, and
    /// OnUpdateChatItem indexes into it.
    /// </summary>
    List<ChatMsgInfo> msgInfos;
    private List<ChatHyperLinkData> m_ChatHyperLinkData = new List<ChatHyperLinkData>();
    private Sproto.SprotoPack m_Package = new Sproto.SprotoPack();

    public UIGoodFriendChatScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIGoodFriendChatCtrl;
        InitEvent();

        InitScreen();
    }

    void InitEvent()
    {
        m_Ctrl.btnEmj.onClick.AddListener(OnClickEmoji);
        m_Ctrl.btnMic.onClick.AddListener(OnClickMic);
        m_Ctrl.btnSend.onClick.AddListener(OnClickSend);
        m_Ctrl.input.onValueChanged.AddListener(OnValueChangedInput);
        // The four global handlers added here are removed again in OnDestroy.
        EventManager.OnGetPrivateChatMsg.AddEventListener(OnGetChatMsg);
        EventManager.OnClickChatInputItem.AddEventListener(OnClickChatInputItem);
        EventManager.OnSendVoice.AddEventListener(OnSendVoice);
        EventManager.OnGetChatRecyle.AddEventListener(OnGetChatRecyle);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        EventManager.OnGetPrivateChatMsg.RemoveListener(OnGetChatMsg);
        EventManager.OnClickChatInputItem.RemoveListener(OnClickChatInputItem);
        EventManager.OnSendVoice.RemoveListener(OnSendVoice);
        EventManager.OnGetChatRecyle.RemoveListener(OnGetChatRecyle);
    }

    #region 聊天列表操作

    /// <summary>
    /// Appends emoji text directly and item or pet links built from the role's record for the
    /// parsed id; the tag argument is not checked, so picks from any emoji screen land here.
    /// </summary>
    void OnClickChatInputItem(EUIChatInputMode mode, string _id, string _biaozhi)
    {
        switch (mode)
        {
            case EUIChatInputMode.Emoji:
                m_Ctrl.input.text += _id;
                break;
            case EUIChatInputMode.Item:
                var itemRid = System.Convert.ToInt64(_id);
                var itemInfo = Singleton<Role>.Instance.itemInfos[itemRid];
                var linkInfo_item = new TMPLinkSet(Role.curLoginRid, (int)TextType.Item, (int)itemRid, itemInfo.itemId, "");
                m_Ctrl.input.text += TMPUtils.TMPLinkData(linkInfo_item);
                break;
            case EUIChatInputMode.Pet:
                var petRid = System.Convert.ToInt64(_id);
                var petInfo = Singleton<Role>.Instance.petInfos[petRid];
                var linkInfo_pet = new TMPLinkSet(Role.curLoginRid, (int)TextType.Pet, (int)petRid, petInfo.petId, "");
                m_Ctrl.input.text += TMPUtils.TMPLinkData(linkInfo_pet);
                break;
            default:
                break;
        }
    }

    void OnSendVoice(VoiceInfo voiceInfo)
    {
        m_Ctrl.input.text += voiceInfo.text;
    }

    /// <summary>
    /// Ignores recycle events for other channels; for private chat it reloads the target's list and
    /// redraws it through UpdateScreen.
    /// </summary>
    void OnGetChatRecyle(int channelType)
    {
        if (channelType != (int)ChannelType.PRIVATE)
        {
            return;
        }

        msgInfos = SingletonTemplate<NetDataManager>.Instance.GetFriendMsgList(targetRid);
        UpdateScreen(targetRoleAttr);
    }

    void OnGetChatMsg(ChatMsgInfo chatMsgInfo)
    {
        // A message counts when it was sent to the target or by the target; the list is reloaded
        // and one cell is appended.
        if (chatMsgInfo.targetRid == targetRid || chatMsgInfo.roleAttr.rid == targetRid)
        {
            msgInfos = SingletonTemplate<NetDataManager>.Instance.GetFriendMsgList(targetRid);
            m_Ctrl.reuseLayout.AddCell();
        }
        // Any message sent by the logged-in role clears the input, whichever friend it was for.
        if (chatMsgInfo.roleAttr.rid == Role.curLoginRid)
        {
            m_Ctrl.input.text = "";
        }
    }

    void OnValueChangedInput(string content)
    {

    }

    #endregion

    /// <summary>
    /// Messages are sent only to an online friend; otherwise a confirm box shows localized message
    /// 70726 and the input text is kept.
    /// </summary>
    void OnClickSend()
    {
        if (targetRoleAttr.isOnLine)
            ClientSendProtocolMsg.SendChatSendMsg(m_Ctrl.input.text, null, targetRid);
        else
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70726), null, true));
        }
    }

    void OnClickMic()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIChatMicInputScreen>();
    }

    void OnClickEmoji()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIChatInputScreen>(new UIChatInputParam(m_Ctrl.emjPos.position, null));
    }

    public void InitScreen()
    {
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateChatItem;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIChatDetailsItemScreen);
        m_Ctrl.reuseLayout.CellCount = 0;
    }

    /// <summary>
    /// Fills the cell from the message at index and returns its measured size; an index past the
    /// end of the list returns Vector2.one.
    /// </summary>
    Vector2 OnUpdateChatItem(SubScreenBase cellScreen, int index)
    {
        UIChatDetailsItemScreen item = cellScreen as UIChatDetailsItemScreen;
        if (index < msgInfos.Count)
        {
            item.OnUpdateItem(msgInfos[index]);
            return item.CalculateSize();
        }
        return Vector2.one;
    }

    /// <summary>
    /// Switches the view to a new friend: stores the rid and info, shows the name and rebuilds the
    /// list with one cell per stored message, or zero cells when there are none.
    /// </summary>
    public void UpdateScreen(Friend_GetFriendList.response.friendInfo info)
    {
        targetRid = info.rid;
        targetRoleAttr = info;
        m_Ctrl.txtName.text = targetRoleAttr.name;
        msgInfos = SingletonTemplate<NetDataManager>.Instance.GetFriendMsgList(targetRid);
        if (msgInfos.Count > 0)
        {
            m_Ctrl.reuseLayout.CellCount = msgInfos.Count;
            m_Ctrl.reuseLayout.ReBuild(true);
        }
        else
        {
            m_Ctrl.reuseLayout.CellCount = 0;
            m_Ctrl.reuseLayout.ReBuild(true);
        }
    }
}
