/*
 * Runs the chat with one stranger: it loads the history, merges in pushed and sent messages, and
 * feeds them to a reusable list whose rows are UINewMailStangerItemScreen. UpdateScreen clears the
 * list, shows the imgZhezhao overlay and requests the history. OnGetStangerMessageInfo merges the
 * reply into SavemsgInfos, sorts it by date, rebuilds the list and hides the overlay 0.4 seconds
 * later. Later messages arrive through the push handler or the send response and are appended as
 * cells. Read notices are matched to visible rows, and notices with no row are held in
 * readmsgUniqueIndex until a row asks through IsRead.
 */
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UINewMailStangerScreen : SubScreenBase
{
    UINewMailStangerCtrl m_Ctrl;
    /// <summary>
    /// Uid of the open stranger; the history, push and read handlers drop data for any other uid.
    /// </summary>
    private long targetRid;
    private StrangerEmail_GetStangerList.response.friendInfo targetRoleAttr;
    int headId;
    string myName;
    Scheduler scheduler;
    /// <summary>
    /// Backs the cells, with row i showing SavemsgInfos[i]. CellCount is set from its count, and
    /// each append adds one cell.
    /// </summary>
    private List<NewEmailfMsgInfo> SavemsgInfos = new List<NewEmailfMsgInfo>();
    /// <summary>
    /// Scratch list rebuilt from each history reply before it is merged.
    /// </summary>
    private List<NewEmailfMsgInfo> msgInfos = new List<NewEmailfMsgInfo>();
    private Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Read notices whose message had no row on screen; IsRead removes an entry once a row reads
    /// it.
    /// </summary>
    List<long> readmsgUniqueIndex = new List<long>();
    public UINewMailStangerScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewMailStangerCtrl;
        InitEvent();
        InitScreen();
    }

    /// <summary>
    /// Each sproto and event registration here is undone in OnDestroy, so these handlers stop after
    /// teardown.
    /// </summary>
    void InitEvent()
    {
        EventManager.RegSprotoEvent<StrangerEmail_SendStrangerEmailMsgToRole.request>(OnSendStrangerEmailMsgToRole);
        EventManager.RegSprotoEvent<StrangerEmail_GetStangerMessageInfo.response>(OnGetStangerMessageInfo);
        EventManager.RegSprotoEvent<StrangerEmail_SendStrangerEmailIsReaded.request>(OnSendStrangerEmailIsReaded);
        EventManager.RegSprotoEvent<StrangerEmail_SendStrangerEmailMsg.response>(OnSendStrangerEmailMsg);
        MessageRoute.Reg(typeof(Other_GetNewShopGoodByIndex.response) , GetNewShopGoodByIndexResponse);

        m_Ctrl.btnEmj.onClick.AddListener(OnClickEmoji);
        m_Ctrl.btnSend.onClick.AddListener(OnClickSend);
        m_Ctrl.input.onValueChanged.AddListener(OnValueChangedInput);

        EventManager.OnClickChatInputItem.AddEventListener(OnClickChatInputItem);
        EventManager.OnSendVoice.AddEventListener(OnSendVoice);
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickChatInputItem.RemoveListener(OnClickChatInputItem);
        EventManager.OnSendVoice.RemoveListener(OnSendVoice);
        EventManager.UnRegSprotoEvent<StrangerEmail_SendStrangerEmailMsgToRole.request>(OnSendStrangerEmailMsgToRole);
        EventManager.UnRegSprotoEvent<StrangerEmail_GetStangerMessageInfo.response>(OnGetStangerMessageInfo);
        EventManager.UnRegSprotoEvent<StrangerEmail_SendStrangerEmailMsg.response>(OnSendStrangerEmailMsg);
        EventManager.UnRegSprotoEvent<StrangerEmail_SendStrangerEmailIsReaded.request>(OnSendStrangerEmailIsReaded);
        MessageRoute.UnReg(typeof(Other_GetNewShopGoodByIndex.response), GetNewShopGoodByIndexResponse);
        // Stopping the scheduler keeps the delayed overlay hide from running after the screen is
        // gone.
        if (scheduler!=null)
        {
            scheduler.StopScheduler();
        }
    }

    private void OnClickChatInputItem(EUIChatInputMode mode, string _id, string _biaozhi)
    {
        
        // Only picks made with the "Stanger" tag are handled, which is the tag OnClickEmoji
        // passes; picks for other chat screens are ignored.
        if(_biaozhi != "Stanger")
        {
            return;

        }

        switch (mode)
        {
            case EUIChatInputMode.Emoji:
                m_Ctrl.input.text += _id;
                break;
            case EUIChatInputMode.Item:
                // _id carries the unique id as text; it is parsed here, used to find the player's
                // item, and the link markup is appended to the end of the input.
                var itemUniqueId = Convert.ToInt64(_id);
                var item = Singleton<Role>.Instance.itemInfos[itemUniqueId];
                var itemValue = new TMPLinkSet(Role.curLoginRid, (int)TextType.Item, (int)itemUniqueId, item.itemId);
                m_Ctrl.input.text += TMPUtils.TMPLinkData(itemValue);
                break;
            case EUIChatInputMode.Pet:
                var petUniqueId = Convert.ToInt64(_id);
                var pet = Singleton<Role>.Instance.petInfos[petUniqueId];
                var petValue = new TMPLinkSet(Role.curLoginRid, (int)TextType.Pet, (int)petUniqueId, pet.petId);
                m_Ctrl.input.text += TMPUtils.TMPLinkData(petValue);
                break;
            default:
                break;

        }

    }

    /// <summary>
    /// Appends recognized voice text to whatever is already typed; unlike OnClickChatInputItem, it
    /// has no tag check.
    /// </summary>
    private void OnSendVoice(VoiceInfo voiceInfo)
    {
        m_Ctrl.input.text += voiceInfo.text;
    }

    private void OnValueChangedInput(string content)
    {

    }

    /// <summary>
    /// Empty input sends nothing. The input is cleared at once, and the message only appears in the
    /// list when OnSendStrangerEmailMsg gets a successful reply.
    /// </summary>
    private void OnClickSend()
    {
        if (!string.IsNullOrEmpty(m_Ctrl.input.text))
        {
            ClientSendProtocolMsg.SendStrangerEmailMsg(targetRid, m_Ctrl.input.text);
            m_Ctrl.input.text = "";
        }
    }

    private void OnClickEmoji()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIChatInputScreen>(new UIChatInputParam(m_Ctrl.newPos.position, "Stanger"));
    }

    /// <summary>
    /// Subscribes with +=, so every extra call adds another handler; OnInit calls it once.
    /// </summary>
    public void InitScreen()
    {
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateChatItem;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewMailStangerItemScreen);
        m_Ctrl.reuseLayout.CellCount = 0;
    }
    /// <summary>
    /// When index is past the end of SavemsgInfos, the cell keeps its previous content and is still
    /// measured, which gives zero if it never held a message.
    /// </summary>
    private Vector2 OnUpdateChatItem(SubScreenBase cellScreen, int index)
    {
        UINewMailStangerItemScreen tempCell = cellScreen as UINewMailStangerItemScreen;
        if (SavemsgInfos.Count > index)
        {
            tempCell.OnUpdateItem(SavemsgInfos[index], targetRoleAttr, headId, myName,this);
        }
        return tempCell.CalculateSize();
    }
    public void UpdateScreen(StrangerEmail_GetStangerList.response.friendInfo info)
    {
        // Stops a pending overlay hide from the previous load before the overlay is shown again.
        // SavemsgInfos is cleared here, but CellCount is only reset when the history reply
        // arrives.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        m_Ctrl.imgZhezhao.SetActiveEx(true);
        SavemsgInfos.Clear();
        targetRid = info.uid;
        targetRoleAttr = info;
        ClientSendProtocolMsg.SendGetStangerMessageInfo(targetRid);
    }

    void OnSendStrangerEmailMsgToRole(StrangerEmail_SendStrangerEmailMsgToRole.request request)
    {
        if(request != null)
        {
            if (request.senderRid == 0)
            {
                return;
            }
            // Only messages sent to this player by the open stranger are added. They are appended
            // without sorting, unlike sent messages.
            if (request.reciveRid == Singleton<Role>.Instance.roleAttr.uid && request.senderRid == targetRid)
            {
                NewEmailfMsgInfo msgInfo = new NewEmailfMsgInfo();
                msgInfo.msg = request.msg;
                msgInfo.msgUniqueIndex = request.msgUniqueIndex;
                msgInfo.date = request.date;
                msgInfo.senderRid = request.senderRid;
                SavemsgInfos.Add(msgInfo);
                m_Ctrl.reuseLayout.AddCell(false);
            }
        }

    }

    void OnGetStangerMessageInfo(StrangerEmail_GetStangerMessageInfo.response response)
    {
        if(response != null)
        {
            // A zero suid, or one that is not the open stranger, is ignored.
            if(response.suid == 0 || response.suid != targetRid)
            {
                return;
            }
            // Example: if a push already added message 5 and the reply holds 4, 5 and 6, only 4
            // and 6 are added, and then all three are ordered by date.
            msgInfos.Clear();
            if (response.msgList != null && response.msgList.Count > 0)
            {
                msgInfos.AddRange(response.msgList.Values);
            }
            foreach (NewEmailfMsgInfo msgInfo in msgInfos)
            {
                if (!isSame(SavemsgInfos, msgInfo))
                {
                    SavemsgInfos.Add(msgInfo);
                }
            }
            SavemsgInfos.Sort((NewEmailfMsgInfo a, NewEmailfMsgInfo b) =>
            {
                return a.date.CompareTo(b.date);
            });

            // Setting CellCount and calling ReBuild redraws the rows, because the sort can move
            // messages that were already listed.
            m_Ctrl.reuseLayout.CellCount = SavemsgInfos.Count;
            m_Ctrl.reuseLayout.ReBuild();

            if (scheduler != null)
            {
                scheduler.StopScheduler();
            }
            // The overlay stays up for 0.4 seconds after the rebuild, and a newer load stops this
            // timer first.
            scheduler = Scheduler.DaleyScheduler(0.4f, () =>
            {
                m_Ctrl.imgZhezhao.SetActiveEx(false);
            });
        }

    }

    /// <summary>
    /// Accepts the reply whichever stranger is open, as long as isOK is set and a message is
    /// attached; the list is re-sorted by date before one cell is added.
    /// </summary>
    void OnSendStrangerEmailMsg(StrangerEmail_SendStrangerEmailMsg.response response)
    {
        if (response.isOK && response.NewEmailfMsgInfo != null)
        {
            SavemsgInfos.Add(response.NewEmailfMsgInfo);
            SavemsgInfos.Sort((NewEmailfMsgInfo a, NewEmailfMsgInfo b) =>
            {
                return a.date.CompareTo(b.date);
            });
            m_Ctrl.reuseLayout.AddCell(false);
        }
    }

    /// <summary>
    /// Opens pet or item details for a routed shop-good reply; any other type, or a missing info
    /// object, does nothing.
    /// </summary>
    void GetNewShopGoodByIndexResponse(MessageRouteArg arg)
    {
        if (arg != null)
        {
            if (arg.newShopType == (int)ENewShopType.Pet && arg.petInfo != null)
            {
                UITool.OpenUIPetDetailsScreen(arg.petInfo.petId, arg.petInfo);
            }
            else if (arg.newShopType == (int)ENewShopType.Item && arg.itemInfo != null)
            {
                UITool.OpenUIItemDetailsScreen(arg.itemInfo.itemId, arg.itemInfo, EUIItemMode.Look);
            }
        }
    }

    /// <summary>
    /// The index is stored first and removed as soon as a visible row with that index is marked. It
    /// stays stored only when no such row exists, so IsRead can mark the row when it is bound
    /// later. The loop stops at the first match.
    /// </summary>
    void OnSendStrangerEmailIsReaded(StrangerEmail_SendStrangerEmailIsReaded.request request)
    {
        if(request.fUid== targetRid)
        {
            readmsgUniqueIndex.Add(request.msgUniqueIndex);
            foreach (SubScreenBase subScreen in m_Ctrl.reuseLayout.cellScreens)
            {
                UINewMailStangerItemScreen cell = subScreen as UINewMailStangerItemScreen;
                if (cell != null && cell.msgInfo != null)
                {
                    if(cell.msgInfo.msgUniqueIndex == request.msgUniqueIndex)
                    {
                        
                        cell.SetYiDu();
                        if (readmsgUniqueIndex.Contains(request.msgUniqueIndex))
                        {
                            readmsgUniqueIndex.Remove(request.msgUniqueIndex);
                            break;
                        }
                        else
                        {
                            break;
                        }
                        
                    }
                }
            }

        }
    }

    public void SetHeadName(int _headId, string _name)
    {
        this.headId = _headId;
        this.myName = _name;
    }

    /// <summary>
    /// Does a linear check by msgUniqueIndex, so the merge makes one pass over SavemsgInfos for
    /// each incoming message.
    /// </summary>
    bool isSame(List<NewEmailfMsgInfo> msgInfos, NewEmailfMsgInfo msgInfo)
    {
        foreach (NewEmailfMsgInfo listedInfo in msgInfos)
        {
            if (listedInfo.msgUniqueIndex == msgInfo.msgUniqueIndex)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Consumes the entry: a second call for the same index returns false, so only the first bind
    /// after the notice sees it.
    /// </summary>
    public bool IsRead(long msgUniqueIndex)
    {
        if (readmsgUniqueIndex.Contains(msgUniqueIndex))
        {
            readmsgUniqueIndex.Remove(msgUniqueIndex);
            return true;
        }
        return false;
    }

}
