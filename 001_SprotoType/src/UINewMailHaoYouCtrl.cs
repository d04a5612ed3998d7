/*
 * Shows the chat with one friend. UpdateScreen picks the friend, clears the cached list and asks
 * the server for the conversation. The reply, live incoming messages and send acknowledgements are
 * then merged into SavemsgInfos, which backs the reuse layout's cells. Each visible index is
 * handed to a UINewMailHaoYouItemScreen, which calls back through IsRead. Read receipts from the
 * friend either update a visible cell at once or wait in readmsgUniqueIndex until that cell is
 * drawn. Input helpers append emoji, item and pet links or voice text to the input box.
 */
using System;
using System.Collections.Generic;
using SprotoType;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

/// <summary>
/// Widget references used by UINewMailHaoYouScreen: imgZhezhao covers the list while a conversation
/// loads, and redPoint flags attachments from the friend.
/// </summary>
public class UINewMailHaoYouCtrl : UISubCtrlBase {
    public TMP_InputField input;
    public Button btnSend;
    public Button btnFuJian;
    public Button btnAllFuJian;
    public Button btnEmj;
    public ReuseLayout reuseLayout;
    public Transform emjPos;
    public Transform NewPos;
    public Button btnJiLu;
    public Image imgZhezhao;
    public Button btnInfo;
    public Image redPoint;
}

public class UINewMailHaoYouScreen : SubScreenBase {
    private UINewMailHaoYouCtrl m_Ctrl;
    /// <summary>
    /// Uid of the friend being shown; the server-event handlers compare incoming messages, replies
    /// and receipts against it.
    /// </summary>
    private long targetRid;
    private NewEmail_GetNewEmailFriendList.response.friendInfo targetRoleAttr;
    /// <summary>
    /// Data behind every cell; cellCount is always set to its Count after a change. It is sorted by
    /// date on load and on own-send acknowledgement, but live incoming messages are only appended.
    /// </summary>
    private List<NewEmailfMsgInfo> SavemsgInfos = new List<NewEmailfMsgInfo>();   // 保存
    /// <summary>
    /// Scratch list refilled from each friend-info reply before it is merged into SavemsgInfos.
    /// </summary>
    private List<NewEmailfMsgInfo> msgInfos = new List<NewEmailfMsgInfo>();   // 新一轮的请求**********
    Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Read receipts not yet shown on a cell; IsRead consumes them when the matching cell is drawn.
    /// </summary>
    private List<long> readmsgUniqueIndex = new List<long>();
    /// <summary>
    /// The player's own head id and name, stored by SetHeadName and passed to cells for the
    /// player's own messages and to the chat log.
    /// </summary>
    private int headId;
    private string myName;
    /// <summary>
    /// Pending delayed hide of imgZhezhao. It is stopped whenever a new load starts or the screen
    /// is destroyed.
    /// </summary>
    private Scheduler scheduler;
    public UINewMailHaoYouScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) {

    }

    protected override void OnInit() {
        base.OnInit();
        // Must be set before InitEvent and InitScreen, since both use m_Ctrl.
        m_Ctrl = ctrl as UINewMailHaoYouCtrl;
        InitEvent();
        InitScreen();
    }

    private void InitEvent() {
        // The server-event handlers registered here check the sender or friend uid against
        // targetRid, so traffic with other friends is ignored.
        EventManager.RegSprotoEvent<NewEmail_SendNewEmailMsgToClient.request>(OnSendNewEmailMsgToClient);
        EventManager.RegSprotoEvent<NewEmail_GetNewEmailFriendInfo.response>(OnGetNewEmailFriendInfo);
        EventManager.RegSprotoEvent<NewEmail_SendNewEmailMsgIsOk.request>(OnSendNewEmailMsg);
        EventManager.RegSprotoEvent<NewEmail_SendNewEmailMsgIsReaded.request>(OnSendNewEmailMsgIsReaded);
        EventManager.OnMailRead.AddEventListener(OnMailRead);
        m_Ctrl.btnEmj.onClick.AddListener(OnClickEmoji);
        m_Ctrl.btnFuJian.onClick.AddListener(OnClickFuJian);
        m_Ctrl.btnAllFuJian.onClick.AddListener(OnAllFuJian);
        m_Ctrl.btnSend.onClick.AddListener(OnClickSend);
        m_Ctrl.input.onValueChanged.AddListener(OnValueChangedInput);
        m_Ctrl.btnJiLu.onClick.AddListener(() => {
            // Reads targetRoleAttr.name, so this button needs UpdateScreen to have run first.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChatLogScreen>(new UIChatLogScreenParameter(targetRid, myName, targetRoleAttr.name, SavemsgInfos));
        });
        EventManager.OnClickChatInputItem.AddEventListener(OnClickChatInputItem);
        EventManager.OnSendVoice.AddEventListener(OnSendVoice);
        EventManager.OnSendFujian.AddEventListener(OnSendFujian);

        m_Ctrl.btnInfo.onClick.AddListener(() => {
            // Opens the friend info panel only once a friend with a positive uid is selected.
            if (targetRoleAttr!=null)
            {
                if (targetRoleAttr.uid>0)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIFriendInfoScreen>(new UIFriendInfoScreenParameter(targetRoleAttr));

                }
            }
        });
    }




    protected override void OnDestroy() {
        base.OnDestroy();

        // Removes every EventManager handler added in InitEvent and stops the pending hide, so
        // nothing calls into this screen after it is gone.
        EventManager.OnClickChatInputItem.RemoveListener(OnClickChatInputItem);
        EventManager.OnSendVoice.RemoveListener(OnSendVoice);
        EventManager.UnRegSprotoEvent<NewEmail_SendNewEmailMsgToClient.request>(OnSendNewEmailMsgToClient);
        EventManager.UnRegSprotoEvent<NewEmail_GetNewEmailFriendInfo.response>(OnGetNewEmailFriendInfo);
        EventManager.UnRegSprotoEvent<NewEmail_SendNewEmailMsgIsOk.request>(OnSendNewEmailMsg);
        EventManager.UnRegSprotoEvent<NewEmail_SendNewEmailMsgIsReaded.request>(OnSendNewEmailMsgIsReaded);
        EventManager.OnMailRead.RemoveListener(OnMailRead);
        EventManager.OnSendFujian.RemoveListener(OnSendFujian);
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }

    private void OnClickChatInputItem(EUIChatInputMode mode, string _id, string _biaozhi) {
        // The chat input panel can serve other screens, so only picks tagged "HaoYou" (the tag
        // OnClickEmoji sends) are handled here.
        if (_biaozhi != "HaoYou") {
            return;
        }

        switch (mode) {
            case EUIChatInputMode.Emoji:
                m_Ctrl.input.text += _id;
                break;
            case EUIChatInputMode.Item:
                // _id is the key into Role.Instance.itemInfos. The link is built from the login
                // rid, the item text type, the id narrowed to int and the item's itemId, and is
                // then appended as TMP link markup.
                long itemId = Convert.ToInt64(_id);
                ItemInfo item = Role.Instance.itemInfos[itemId];
                TMPLinkSet linkItemSet = new TMPLinkSet(Role.curLoginRid, (int)TextType.Item, (int)itemId, item.itemId, "");
                m_Ctrl.input.text += TMPUtils.TMPLinkData(linkItemSet);
                break;
            case EUIChatInputMode.Pet:
                long petId = Convert.ToInt64(_id);
                PetInfo pet = Role.Instance.petInfos[petId];
                TMPLinkSet link = new TMPLinkSet(Role.curLoginRid, (int)TextType.Pet, (int)petId, pet.petId, "");
                m_Ctrl.input.text += TMPUtils.TMPLinkData(link);
                break;
        }
    }

    private void OnSendVoice(VoiceInfo voiceInfo) {
        m_Ctrl.input.text += voiceInfo.text;
    }

    private void OnValueChangedInput(string content) {

    }

    private void OnClickSend() {
        // Sends the text with empty attachment collections. Nothing is added to the list here; the
        // message appears only when OnSendNewEmailMsg receives isOK with the server's copy.
        if (!string.IsNullOrEmpty(m_Ctrl.input.text)) {
            ClientSendProtocolMsg.SendNewEmailMsg(targetRid, m_Ctrl.input.text, new Dictionary<long, thingIndexInfo>(), new List<long>(), new Dictionary<long, SprotoType.thingInfo>());
            m_Ctrl.input.text = "";
        }
    }
    private void OnSendFujian(string str)
    {
        NewEmailfMsgInfo newEmailfMsgInfo = new NewEmailfMsgInfo();
        newEmailfMsgInfo.msg = str;
        newEmailfMsgInfo.msgUniqueIndex = TimeUtil.DateTimeToUnixTime(DateTime.Now);
        newEmailfMsgInfo.date = TimeUtil.DateTimeToUnixTime(DateTime.Now);
        newEmailfMsgInfo.senderRid = Role.curLoginRid;
        newEmailfMsgInfo.hasThing = true;
    }

    private void OnClickFuJian() {
        // Players flagged with banTrade cannot open the attachment screen; the click does nothing.
        if (Singleton<Role>.Instance.roleAttr.banTrade)
        {
            return;
        }
        SingletonMono<GameUIManager>.Instance.OpenUI<UIMailEnclosureScreen>(new UIMailEnclosureScreenParameter(targetRid));

    }

    private void OnAllFuJian() {
        // The red point is cleared as soon as the claim screen opens for the current friend.
        m_Ctrl.redPoint.SetActiveEx(false);
        RoleAttr roleAttr = new RoleAttr();
        roleAttr.rid = targetRoleAttr.uid;
        roleAttr.headId = targetRoleAttr.headId;
        roleAttr.name = targetRoleAttr.name;
        SingletonMono<GameUIManager>.Instance.OpenUI<UIGetMailFujianScreen>(new UIGetMailFujianScreenParameter(roleAttr));
    }

    private void OnClickEmoji() {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIChatInputScreen>(new UIChatInputParam(m_Ctrl.NewPos.position, "HaoYou"));
    }

    public void InitScreen() {
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateChatItem;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewMailHaoYouItemScreen);
        // Starts with zero cells; the list fills only after a friend is chosen via UpdateScreen.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdateChatItem(SubScreenBase cellScreen, int index) {
        UINewMailHaoYouItemScreen item = cellScreen as UINewMailHaoYouItemScreen;
        // Guards against a layout index beyond the current list.
        if (SavemsgInfos.Count > index) {
            item.OnUpdateItem(SavemsgInfos[index], targetRoleAttr, headId, myName, this);
        }
    }

    public void UpdateScreen(NewEmail_GetNewEmailFriendList.response.friendInfo info) {
        m_Ctrl.redPoint.SetActiveEx(false);
        // Stopping the old delayed hide first keeps an earlier load from removing the mask of this
        // one. targetRid is set before the request so the reply filter in OnGetNewEmailFriendInfo
        // matches.
        if (scheduler!=null)
        {
            scheduler.StopScheduler();
        }
        m_Ctrl.imgZhezhao.SetActiveEx(true);
        SavemsgInfos.Clear();
        targetRid = info.uid;
        targetRoleAttr = info;
        ClientSendProtocolMsg.SendGetNewEmailFriendInfo(targetRid);
    }

    /// <summary>
    /// 对方发来了一条消息
    /// </summary>
    /// <param name="request"></param>
    private void OnSendNewEmailMsgToClient(NewEmail_SendNewEmailMsgToClient.request request) {
        if (request != null) {
            // A zero senderRid is dropped before any other check.
            if (request.senderRid == 0)
            {
                return;
            }
            // Accepted only when addressed to the player and sent by the current friend. It is
            // appended without sorting and without a duplicate check.
            if (request.reciveRid == Singleton<Role>.Instance.roleAttr.uid && request.senderRid == targetRid) {
                NewEmailfMsgInfo msgInfo = new NewEmailfMsgInfo();
                msgInfo.msg = request.msg;
                msgInfo.msgUniqueIndex = request.msgUniqueIndex;
                msgInfo.date = request.date;
                msgInfo.senderRid = request.senderRid;
                msgInfo.hasThing = request.hasThing;
                msgInfo.thingDate = request.thingDate;
                msgInfo.lanId = request.lanId;
                SavemsgInfos.Add(msgInfo);
                m_Ctrl.reuseLayout.cellCount = SavemsgInfos.Count;
                m_Ctrl.reuseLayout.Rebuild(false, false, false, true); //跳未读处

                // Lights the red point for any attachment message; unlike the load path,
                // thingIsEmpty is not checked here.
                if (msgInfo.hasThing && request.senderRid != role.roleAttr.uid) {
                    m_Ctrl.redPoint.SetActiveEx(true);
                }
            }

        }

    }

    private void OnGetNewEmailFriendInfo(SprotoType.NewEmail_GetNewEmailFriendInfo.response response) {
        if (response != null) {
            // Drops stale replies. For example, if the user switches from friend A to B before A's
            // reply arrives, targetRid is already B's, so A's reply returns here and the mask
            // stays until B's reply.
            if (response.FriendInfo == null || response.FriendInfo.uid == 0 || response.FriendInfo.uid != targetRid)
            {
                return;
            }
            msgInfos.Clear();
            if (response.FriendInfo != null)
            {
                if (response.FriendInfo.msgList != null)
                {
                    if (response.FriendInfo.msgList.Count > 0)
                    {
                        msgInfos.AddRange(response.FriendInfo.msgList.Values);
                    }
                }
            }
            // Merges by msgUniqueIndex through isSame, so entries already present are kept and not
            // replaced.
            foreach (NewEmailfMsgInfo info in msgInfos) {
                if (!isSame(SavemsgInfos, info)) {
                    SavemsgInfos.Add(info);
                }

            }

            // Ascending by date. List.Sort is not stable, so messages with equal dates may change
            // order.
            SavemsgInfos.Sort((NewEmailfMsgInfo a, NewEmailfMsgInfo b) => {
                return a.date.CompareTo(b.date);
            });
            m_Ctrl.reuseLayout.cellCount = SavemsgInfos.Count;          
            m_Ctrl.reuseLayout.Rebuild(true, false, true, false);
            if (scheduler!=null)
            {
                scheduler.StopScheduler();
            }
            // The mask is hidden 0.4 after the rebuild, unless a new UpdateScreen or OnDestroy
            // stops it first.
            scheduler = Scheduler.DaleyScheduler(.4f, () =>
            {
                m_Ctrl.imgZhezhao.SetActiveEx(false);
            });
            foreach (NewEmailfMsgInfo info in SavemsgInfos) {
                // Lights the red point on the first message from the friend whose attachment is
                // not empty, then stops. It never clears the point here; UpdateScreen already did.
                if (info.hasThing && !info.thingIsEmpty && role.roleAttr.uid != info.senderRid) {
                    m_Ctrl.redPoint.SetActiveEx(true);
                    return;
                }
            }

        }
    }

    private void OnSendNewEmailMsg(NewEmail_SendNewEmailMsgIsOk.request response) {
        // Acknowledgement of the player's own send. On failure, or with no message attached, the
        // list stays unchanged.
        if (response.isOK) {
            if (response.NewEmailfMsgInfo != null) {
                SavemsgInfos.Add(response.NewEmailfMsgInfo);
                SavemsgInfos.Sort((NewEmailfMsgInfo a, NewEmailfMsgInfo b) => {
                    return a.date.CompareTo(b.date);
                });
                m_Ctrl.reuseLayout.cellCount = SavemsgInfos.Count;
                m_Ctrl.reuseLayout.Rebuild(false, false, false, true);
            }

        }
    }

    public void SetHeadName(int _headId, string _name) {
        headId = _headId;
        myName = _name;
    }

    private void OnMailRead(long msgUniqueIndex) {
        // Flags every entry with this index, which covers duplicates that the live path can add.
        // It is called both by the cells' OnMailRead broadcast and by the receipt handler.
        foreach (NewEmailfMsgInfo info in SavemsgInfos) {
            if (info.msgUniqueIndex == msgUniqueIndex) {
                info.readFlg = true;
            }
        }
    }

    private void SaveJson(string str, string fileName) {
    }

    private void ReadJson(long mRid, long tRid) {
    }

    private bool isSame(List<NewEmailfMsgInfo> msgInfos, NewEmailfMsgInfo msgInfo) {
        // Linear match on msgUniqueIndex only; other fields are not compared.
        foreach (NewEmailfMsgInfo info in msgInfos) {
            if (info.msgUniqueIndex == msgInfo.msgUniqueIndex) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 对方知道已读
    /// </summary>
    /// <param name="request"></param>
    private void OnSendNewEmailMsgIsReaded(NewEmail_SendNewEmailMsgIsReaded.request request) {
        // Receipts for other friends are ignored.
        if (request.fUid!=targetRid)
        {
            return;
        }
        // The receipt is parked first. If a visible cell shows that message, the cell is marked,
        // readFlg is set and one parked copy is removed. Otherwise it stays until IsRead consumes
        // it when that cell is next drawn.
        readmsgUniqueIndex.Add(request.msgUniqueIndex);
        foreach (SubScreenBase subScreenBase in m_Ctrl.reuseLayout.subScreenList) {
            UINewMailHaoYouItemScreen screen = subScreenBase as UINewMailHaoYouItemScreen;
            if (screen != null && screen.msgInfo != null && screen.msgInfo.msgUniqueIndex == request.msgUniqueIndex) {
                screen.SetYiDu();
                OnMailRead(request.msgUniqueIndex);
                if (readmsgUniqueIndex.Contains(request.msgUniqueIndex)) {
                    readmsgUniqueIndex.Remove(request.msgUniqueIndex);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 是否已读   true为已读  false为未读
    /// </summary>
    /// <param name="msgUniqueIndex"></param>
    /// <returns></returns>
    public bool IsRead(long msgUniqueIndex) {
        // Consuming check: the first call for an index with a parked receipt returns true and
        // removes it, and a second call returns false. Lasting read state lives in readFlg.
        if (readmsgUniqueIndex.Contains(msgUniqueIndex)) {
            readmsgUniqueIndex.Remove(msgUniqueIndex);
            return true;
        }
        return false;
    }
}
