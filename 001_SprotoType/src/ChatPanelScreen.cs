/*
 * Drives the compact chat panel on the main screen. It shows a scrolling list of recent chat
 * lines, a role-message button with a red-point animation, and a mail icon that blinks with the
 * sender's head image. OnLoadSuccessed sets it up in order: it skins the images, creates the red
 * points and sub-screen, hooks server protocol replies and local events, and only then requests
 * the role and friend message tips. Incoming chat lines go into two lists: chatMsgInfos tracks
 * messages not yet handled by a cell, and chatNewMsgInfos backs the layout cells by index. OnClose
 * unhooks what InitEvent registered and stops the blink scheduler.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static SprotoType.Other_GetRoleMessageTip.response;
using Image = UnityEngine.UI.Image;

public class ChatPanelScreen : ScreenBase
{
    /// <summary>
    /// Height in layout units that SetLonger adds and SetShorter removes, applied to both the chat
    /// area and its background image; e.g. 200 becomes 301 and then returns to 200.
    /// </summary>
    private const float longerHeight = 101f;
    ChatPanelCtrl m_Ctrl;
    /// <summary>
    /// True while the panel is in its expanded state; SetChatScrollSize flips it on each press of
    /// btnUp.
    /// </summary>
    bool isLonger = false;
    private Animator messageAnimator;
    /// <summary>
    /// Stays null until the first GetRoleMessageTip reply arrives, so code that reads it, such as
    /// the message button, may see null before then.
    /// </summary>
    private Dictionary<long, roleMessageTipInfo> roleMessageTips;
    private Scheduler newMailSch;
    private RedPoint redPoint;
    private UIChatPanelWeiToScreen UIChatPanelWeiToScreen;
    /// <summary>
    /// Every chat message received since the panel opened; OnChatCtrl removes a message once its
    /// cell reports it, and a count of -1 clears the whole list.
    /// </summary>
    private List<ChatMsgInfo> chatMsgInfos = new List<ChatMsgInfo>();
    /// <summary>
    /// Backing list for the chat layout: cell index i shows chatNewMsgInfos[i], so this list and
    /// chatLayout.CellCount must change together.
    /// </summary>
    private List<ChatMsgInfo> chatNewMsgInfos = new List<ChatMsgInfo>();
    public ChatPanelScreen(ScreenParameter parameter) : base("UIChatPanel", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Later steps go through m_Ctrl, so this cast has to come first.
        m_Ctrl = ctrl as ChatPanelCtrl;
        // OnHuanPi creates messageAnimator, so it must run before the red point below installs a
        // callback that drives that animator.
        OnHuanPi();
        m_Ctrl.imgTouXiang.SetActiveEx(false);
        m_Ctrl.imgYoujian.SetActiveEx(true);
            //动画播放false
        messageAnimator?.SetBool("isPlay", false);
        // Whenever the Message red point changes, its state switches the button's notification
        // animation on or off.
        redPoint = RedPointManager.Instance.CreateRedPoint("Message", (b) => { messageAnimator?.SetBool("isPlay", b); });
        RedPointManager.Instance.CreateRedPoint("Mail", new RedPoint(m_Ctrl.mailPoint));
        // The sub-screen is created only once, even if loading succeeds again on the same
        // instance.
        if (UIChatPanelWeiToScreen == null)
        {
            UIChatPanelWeiToScreen = CreateSubScreen<UIChatPanelWeiToScreen>(m_Ctrl.panelWeiToCtrl);
        }
        // Handlers are hooked before the tip requests go out, so the replies have a listener when
        // they arrive.
        InitEvent();
        FEvent();
        ClientSendProtocolMsg.SendGetRoleMessageTip();
        ClientSendProtocolMsg.SendGetFriendMessageTip();
    }

    /// <summary>
    /// Assigns sprites to the twenty huanPi image slots by fixed index, so the order of
    /// huanPi.images in the prefab must match this list. It then adds the notification animation
    /// prefab under the message button.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite =  UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "btn_33");            
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "img_tubiao-yuyin-2");            
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "btn_33");            
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "img_tubiao-guangbo-2");            
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "btn_33");            
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "img_tubiao-haoyou-2");            
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "btn_33");            
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "img_tubiao-liaotian-2");            
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "btn_33");            
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "img_tubiao-email-2");            
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tishi");            
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "btn_33");            
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "img_tubiao-email-2");            
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mail"), "mail_head_00");            
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");            
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "btn_34");            
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "btn_35");            
            //白颜色
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "white");            
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "img_biaozhu_ditu");            
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatpanel"), "img_beibao-wuping");            
 
            
        // Instantiating with btnMessage.transform as the parent places the animation inside the
        // button.
        GameObject btn = GameObject.Instantiate<GameObject>(
            UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(
                UIAtlasManager.Instance.GetABName("uispr_animation"), 
                "uispr_xiaoxitongzhi"), 
                m_Ctrl.btnMessage.transform);
            
        // Unity's object truth test, so a failed load leaves messageAnimator unset, and the
        // null-conditional calls elsewhere then do nothing.
        if(btn)
        {
            btn.transform.localPosition = Vector3.zero;
            btn.transform.localScale = Vector3.one;
            // As the first sibling it is drawn first in the UI hierarchy, so it sits behind the
            // button's other children.
            btn.transform.SetAsFirstSibling();    

            messageAnimator = btn.GetComponent<Animator>();
            messageAnimator.SetActiveEx(true);
        }      
    }

    private void FEvent()
    {
        // These two chat events go through RegisterFEvent and are not among the listeners that
        // OnClose removes.
        RegisterFEvent(EventManager.OnGetChatMsg.Register(OnGetChatMsg));
        RegisterFEvent(EventManager.OnGetChatRecyle.Register(OnGetChatRecyle));
    }

    /// <summary>
    /// Wires protocol replies, local events and button clicks. Each button clears its listeners
    /// before adding one, so running this again does not stack duplicate handlers.
    /// </summary>
    void InitEvent()
    {
        EventManager.RegSprotoEvent<Other_SendRoleMessageToClient.request>(SendRoleMessageToClientResponse);
        EventManager.RegSprotoEvent<Other_GetRoleMessageTip.response>(GetRoleMessageTipResponse);
        EventManager.RegSprotoEvent<NewEmail_SendNewEmailMsgToClient.request>(OnSendNewEmailMsgToClient);
        EventManager.RegSprotoEvent<StrangerEmail_SendStrangerEmailMsgToRole.request>(OnSendStrangerEmailMsgToRole);
        EventManager.RegSprotoEvent<NewEmail_NewFriendRedTip.response>(SendGetFriendMessageTip);
        MessageRoute.Reg(typeof(Email_EmailInfo.request), EmailInfoResponse);
        EventManager.OnMail.AddEventListener(NewEmailInfoResponse);
        EventManager.OnAnnounceRand.AddEventListener(OnAnnounceRand);
        EventManager.OnChatCtrl.AddEventListener(OnChatCtrl);
        m_Ctrl.btnUp.onClick.AddListener(SetChatScrollSize);
        EventManager.OnChatCount.AddEventListener(OnChatCount);
        EventManager.onCloseRz.AddEventListener(OnCloseRz);
        m_Ctrl.btnSound.onClick.RemoveAllListeners();
        m_Ctrl.btnSound.onClick.AddListener(() =>
        {
            OpenChatDetailsPanel(ChatMode.World);
        });
        
        m_Ctrl.btnSetting.onClick.RemoveAllListeners();
        m_Ctrl.btnSetting.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UISettingScreen>(new UISettingScreenParam(ESettingMode.Sound),
                true);
        });
        
        m_Ctrl.btnEmail.onClick.RemoveAllListeners();
        m_Ctrl.btnEmail.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIMailScreen>();
        });
        
        
        m_Ctrl.btnExpression.onClick.RemoveAllListeners();
        m_Ctrl.btnExpression.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBigFaceScreen>();
        });
        
        m_Ctrl.btnFirend.onClick.RemoveAllListeners();
        m_Ctrl.btnFirend.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIGoodFriendScreen>();
        });
        
        // The message screen gets the current roleMessageTips dictionary, which is still null if
        // no tip reply has arrived.
        m_Ctrl.btnMessage.onClick.RemoveAllListeners();
        m_Ctrl.btnMessage.onClick.AddListener(() =>
        {
            // While the state machine is in Battle or WatchBattle, a tip message is shown instead
            // of opening the message screen.
            if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle || SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.WatchBattle)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(6020));
            }
            else
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIMessageScreen>(new UIMessageScreenParameter(roleMessageTips));
            }
        });
        
        m_Ctrl.btnNewEmail.onClick.RemoveAllListeners();
        m_Ctrl.btnNewEmail.onClick.AddListener(() =>
        {
            // Stops the blinking head icon and restores the envelope icon before the new-mail
            // screen opens.
            if (newMailSch != null)
            {
                newMailSch.StopScheduler();
            }
            m_Ctrl.imgYoujian.SetActiveEx(true);
            m_Ctrl.imgTouXiang.SetActiveEx(false);
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewMailScreen>();
        });
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        InitChatScroll();
    }
    
    public void SetBoolMessage(bool b)
    {
    }

    void InitButton()
    {

    }
    /// <summary>
    /// Every message is recorded in chatMsgInfos. Only World, System, Guild, Map and Team messages,
    /// plus Local ones when the stored CloseRZ setting is not 1, are added to the visible list and
    /// get a new cell. Any other channel type is counted but not shown.
    /// </summary>
    private void OnGetChatMsg(ChatMsgInfo chatMsgInfo)
    {
        chatMsgInfos.Add(chatMsgInfo);
        if (chatMsgInfo.channelType == ChannelType.WORLD)
        {
            // The list is grown before AddCell so that OnUpdateChatCell can find an entry at the
            // new cell's index.
            chatNewMsgInfos.Add(chatMsgInfo);
            m_Ctrl.chatLayout.AddCell();
        }
        else if (chatMsgInfo.channelType == ChannelType.SYSTEM)
        {
            chatNewMsgInfos.Add(chatMsgInfo);
            m_Ctrl.chatLayout.AddCell();
        }
        else if (chatMsgInfo.channelType == ChannelType.GUILD)
        {
            chatNewMsgInfos.Add(chatMsgInfo);
            m_Ctrl.chatLayout.AddCell();
        }
        else if (chatMsgInfo.channelType == ChannelType.MAP)
        {
            chatNewMsgInfos.Add(chatMsgInfo);
            m_Ctrl.chatLayout.AddCell();
        }
        else if (chatMsgInfo.channelType == ChannelType.TEAM)         
        {
            chatNewMsgInfos.Add(chatMsgInfo);
            m_Ctrl.chatLayout.AddCell();
        }
        else if (chatMsgInfo.channelType == ChannelType.Local)
        {
            // With CloseRZ stored as 1, Local messages are hidden, matching the filter in
            // InitChatScroll and OnCloseRz.
            if (LocalStore.GetIntValue("CloseRZ") != 1)
            {
                chatNewMsgInfos.Add(chatMsgInfo);
                m_Ctrl.chatLayout.AddCell();
            }
        }
    }
    
    /// <summary>
    /// Only channel 0 triggers a response: the visible list is refilled from NetDataManager's chat
    /// list and the layout is rebuilt. Other channel values are ignored.
    /// </summary>
    private void OnGetChatRecyle( int channelType)
    {
        if (channelType == 0)
        {
            InitChatScroll();
            m_Ctrl.chatLayout.ReBuild();
        }

    }
    private void OpenChatDetailsPanel(ChatMode chatMode)
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<ChatDetailsPanelScreen>(new ChatDetailsPanelScreenParameter(chatMode));
    }
    /// <summary>
    /// Toggles between expanded and normal height. Each press applies exactly one of SetLonger or
    /// SetShorter, so the two stay balanced as long as nothing else changes these sizes.
    /// </summary>
    void SetChatScrollSize()
    {
        isLonger = !isLonger;
        if (isLonger)
        {
            SetLonger();
        }
        else
        {
            SetShorter();
        }
    }
    void SetLonger()
    {
        Vector2 simpleChatSize = m_Ctrl.simpleChatRectTrans.sizeDelta;
        // Only the height grows; the width of sizeDelta is kept.
        simpleChatSize.y += longerHeight;
        m_Ctrl.simpleChatRectTrans.sizeDelta = simpleChatSize;
        // The layout is rebuilt right after the resize so its cells fit the new viewport height.
        m_Ctrl.chatLayout.ReBuild();        

        Vector2 imgSize = m_Ctrl.rectImage.rectTransform().sizeDelta;
        imgSize.y += longerHeight;
        m_Ctrl.rectImage.rectTransform().sizeDelta = imgSize;
     
        // The arrow turns 180 degrees to point the other way while the panel is expanded;
        // SetShorter resets it to identity.
        m_Ctrl.btnUp.transform.localRotation = Quaternion.Euler(0f , 0f , 180);
    }

    void SetShorter()
    {
        Vector2 simpleChatSize = m_Ctrl.simpleChatRectTrans.sizeDelta;
        simpleChatSize.y -= longerHeight;
        m_Ctrl.simpleChatRectTrans.sizeDelta = simpleChatSize;
        m_Ctrl.chatLayout.ReBuild();

        Vector2 imgSize = m_Ctrl.rectImage.rectTransform().sizeDelta;
        imgSize.y -= longerHeight;
        m_Ctrl.rectImage.rectTransform().sizeDelta = imgSize;

        m_Ctrl.btnUp.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Reacts to a pushed role message. It is ignored unless the target role id is one of the
    /// logged-in roles. Otherwise the red point count goes up and, if tips are already loaded for
    /// that role, the flag for the message type is set.
    /// </summary>
    void SendRoleMessageToClientResponse(Other_SendRoleMessageToClient.request request)
    {
        if (request == null) return;
        
        if (false == Role.hadLoginRid.ContainsKey(request.targetRid))
        {
            return;
        }
        redPoint.OnAdd();
        
        // Before the first tip reply, or for a role absent from the tips, only the red point is
        // raised.
        if (roleMessageTips != null && roleMessageTips.ContainsKey(request.targetRid))
        {
            roleMessageTipInfo roleMessageTipInfo = roleMessageTips[request.targetRid];
            // Types map 1 to guild, 2 to PVP, 3 to team, 4 to friend and 5 to trade; any other
            // value sets no flag.
            switch (request.type)
            {
                case 1:
                    roleMessageTipInfo.haveGuild = true;
                    break;
                case 2:
                    roleMessageTipInfo.havePVP = true;
                    break;
                case 3:
                    roleMessageTipInfo.haveTeam = true;
                    break;
                case 4:
                    roleMessageTipInfo.haveFriend = true;
                    break;
                case 5:
                    roleMessageTipInfo.haveTrade = true;
                    break;
            }
        }
    }
    
    /// <summary>
    /// Replaces the stored tips with the reply's dictionary and raises the red point at most once
    /// per reply. The scan returns at the first logged-in role with any flag set. For example, role
    /// A is not logged in but has PVP, so it is skipped; role B is logged in and has a team flag,
    /// so there is one OnAdd and the scan stops.
    /// </summary>
    void GetRoleMessageTipResponse(Other_GetRoleMessageTip.response response)
    {
        if (response == null) return;
        
        // The fresh dictionary is replaced at once by response.tipInfo, so roleMessageTips ends up
        // referencing the reply's own dictionary.
        roleMessageTips = new Dictionary<long, roleMessageTipInfo>();
        roleMessageTips = response.tipInfo;
        foreach (var roleMessageTip in roleMessageTips)
        {
            if (false == Role.hadLoginRid.ContainsKey(roleMessageTip.Key))
            {
                continue;
            }
            
            if (roleMessageTip.Value.havePVP)
            {
                redPoint.OnAdd();
                return;
            }
            if (roleMessageTip.Value.haveTrade)
            {
                redPoint.OnAdd();
                return;
            }
            if (roleMessageTip.Value.haveGuild)
            {
                redPoint.OnAdd();
                return;
            }
            if (roleMessageTip.Value.haveTeam)
            {
                redPoint.OnAdd();
                return;
            }
            if (roleMessageTip.Value.haveFriend)
            {
                redPoint.OnAdd();
                return;
            }
        }
    }
    
    /// <summary>
    /// New-mail push: while the new-mail screen is open nothing changes. Otherwise the head icon
    /// shows the sender's head for a role sender, or GetMail(100086) when senderRid is not
    /// positive, and it starts blinking in place of the envelope.
    /// </summary>
    void OnSendNewEmailMsgToClient(NewEmail_SendNewEmailMsgToClient.request request)
    {
        if (SingletonMono<GameUIManager>.Instance.GetUI<UINewMailScreen>() != null) return;
        
        if (request.senderRid > 0)
        {
            m_Ctrl.imgTouXiang.sprite = UITool.GetMail((int)request.senderHeadId);
        }
        else
        {
            m_Ctrl.imgTouXiang.sprite = UITool.GetMail(100086);
        }
        
        m_Ctrl.imgTouXiang.SetActiveEx(true);
        m_Ctrl.imgYoujian.SetActiveEx(false);
        // Any earlier blink scheduler is stopped first, so two schedulers never toggle the same
        // image against each other.
        newMailSch?.StopScheduler();
        // Each tick flips the head image's active state, so it blinks until a scheduler stop from
        // the mail button, a later mail event or OnClose.
        newMailSch = Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, -1, 0.5f,
            () =>
            {
                m_Ctrl.imgTouXiang.SetActiveEx(!m_Ctrl.imgTouXiang.gameObject.activeSelf);
            }).StartScheduler();
    }

    /// <summary>
    /// Stranger-mail push: same flow as OnSendNewEmailMsgToClient, but the head is always
    /// GetMail(0).
    /// </summary>
    void OnSendStrangerEmailMsgToRole(StrangerEmail_SendStrangerEmailMsgToRole.request request)
    {
        if (SingletonMono<GameUIManager>.Instance.GetUI<UINewMailScreen>() != null) return;
        
        m_Ctrl.imgTouXiang.sprite = UITool.GetMail(0);
        m_Ctrl.imgTouXiang.SetActiveEx(true);
        m_Ctrl.imgYoujian.SetActiveEx(false);
        if (newMailSch != null)
        {
            newMailSch.StopScheduler();
        }

        newMailSch = Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, -1, 0.5f,
            () => { m_Ctrl.imgTouXiang.SetActiveEx(!m_Ctrl.imgTouXiang.gameObject.activeSelf); }).StartScheduler();
    }

    void setListFromChatList()
    {
    }

    /// <summary>
    /// Fills the visible list from NetDataManager's chat list, leaving out Local messages when
    /// CloseRZ is 1, then sizes the layout to match. It sets the cell type to ChatSimpleScreen,
    /// which OnUpdateChatCell casts to.
    /// </summary>
    private void InitChatScroll()
    {
        chatNewMsgInfos.Clear();
        if (LocalStore.GetIntValue("CloseRZ") != 1)
        {
            chatNewMsgInfos.AddRange(NetDataManager.Instance.m_ChatList);
        }
        else
        {
            foreach (var chatMsgInfo in NetDataManager.Instance.m_ChatList)
            {
                if (chatMsgInfo.channelType != ChannelType.Local)
                {
                    chatNewMsgInfos.Add(chatMsgInfo);
                }
            }
        }
        m_Ctrl.chatLayout.cellScreenBase = typeof(ChatSimpleScreen);
        m_Ctrl.chatLayout.CellCount = chatNewMsgInfos.Count;
        // This subscribes with +=, so each call, including the one from OnGetChatRecyle, adds
        // another subscription of OnUpdateChatCell.
        m_Ctrl.chatLayout.onUpdateCell += OnUpdateChatCell;
    }
    /// <summary>
    /// Fills the cell at index with chatNewMsgInfos[index], so the index must be below that list's
    /// count. The cast relies on cellScreenBase being ChatSimpleScreen.
    /// </summary>
    Vector2 OnUpdateChatCell(SubScreenBase chatCellScreen, int index)
    {
        (chatCellScreen as ChatSimpleScreen).UpdateScreen(chatNewMsgInfos[index]);
        return Vector2.one;
    }
    /// <summary>
    /// Called when a chat cell reports its message. That message is dropped from chatMsgInfos if
    /// present, then the remaining count is broadcast on OnChatCount; a null cell just rebroadcasts
    /// the current count.
    /// </summary>
    void OnChatCtrl(SubScreenBase chatCellScreen)
    {
        if (chatCellScreen != null)
        {            
            var chatCell = chatCellScreen as ChatSimpleScreen;
            if (chatCell != null && chatMsgInfos.Contains(chatCell.chatMsg))
                chatMsgInfos.Remove(chatCell.chatMsg);
        }
        EventManager.OnChatCount.BroadcastMessage(chatMsgInfos.Count);
    }

    /// <summary>
    /// Only a count of -1 resets. It clears chatMsgInfos, reactivates every cell and scrolls to the
    /// start. Non-negative counts, like those OnChatCtrl broadcasts, are ignored here.
    /// </summary>
    void OnChatCount(int count)
    {
        if (count == -1)
        {
            chatMsgInfos.Clear();
            foreach (var chatCellScreen in m_Ctrl.chatLayout.cellScreens)
            {
                chatCellScreen.ctrl.SetActiveEx(true);
            }
            m_Ctrl.chatLayout.ScrollTo(Vector2.zero);
        }
    }
    /// <summary>
    /// An Email_EmailInfo request routed to this screen triggers a fresh new-email info request
    /// with arguments 0, 0, 0 and true.
    /// </summary>
    void EmailInfoResponse(MessageRouteArg arg)
    {
        ClientSendProtocolMsg.SendNewEmailInfo(0 , 0 , 0, true);
    }
    /// <summary>
    /// Replies for a role other than the current login are ignored. The mail red dot shows while
    /// allNum is above zero and hides at zero.
    /// </summary>
    void NewEmailInfoResponse(SprotoType.Email_NewEmailInfo.response response, long rid)
    {
        if (rid != Role.curLoginRid) return;
        
        if (response != null)
        {
            m_Ctrl.mailPoint.SetActive(response.allNum > 0);
        }
    }
    
    /// <summary>
    /// Picks the head sprite for a friend or new-mail tip: a stranger gets GetMail(0); otherwise a
    /// positive uid uses headId, and any other uid uses GetMail(100086). Without an isStranger
    /// field the non-stranger rule applies. For example, uid 5 with headId 3 gives GetMail(3). It
    /// then starts the same blink as a new mail.
    /// </summary>
    void SendGetFriendMessageTip(NewEmail_NewFriendRedTip.response response)
    {
        if (response == null)
        {
            return;
        }

        if (response.HasIsStranger)
        {
            if (response.isStranger)
            {
                m_Ctrl.imgTouXiang.sprite = UITool.GetMail(0); 
            }
            else
            {
                if (response.uid > 0)
                {
                    m_Ctrl.imgTouXiang.sprite = UITool.GetMail((int) response.headId);
                }
                else
                {
                    m_Ctrl.imgTouXiang.sprite = UITool.GetMail(100086);
                }
            }
        }
        else
        {
            if (response.uid > 0)
            {
                m_Ctrl.imgTouXiang.sprite = UITool.GetMail((int) response.headId);
            }
            else
            {
                m_Ctrl.imgTouXiang.sprite = UITool.GetMail(100086);
            }
            
        }
        m_Ctrl.imgTouXiang.SetActiveEx(true);
        m_Ctrl.imgYoujian.SetActiveEx(false);
        // Replaces any running blink so only one scheduler drives the head image.
        newMailSch?.StopScheduler();
        newMailSch = Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, -1, 0.5f,
            () => { m_Ctrl.imgTouXiang.SetActiveEx(!m_Ctrl.imgTouXiang.gameObject.activeSelf);}).StartScheduler();
    }

    /// <summary>
    /// Called when the CloseRZ setting changes. It refilters the visible list with the same rule as
    /// InitChatScroll, then resets the cell count and rebuilds. The flag argument is not read; the
    /// stored setting decides.
    /// </summary>
    void OnCloseRz(int flg)
    {
        chatNewMsgInfos.Clear();
        if (LocalStore.GetIntValue("CloseRZ") != 1)
        {
            chatNewMsgInfos.AddRange(NetDataManager.Instance.m_ChatList);
        }
        else
        {
            foreach (var chatMsgInfo in NetDataManager.Instance.m_ChatList)
            {
                if (chatMsgInfo.channelType != ChannelType.Local)
                {
                    chatNewMsgInfos.Add(chatMsgInfo);
                }
            }
        }
        m_Ctrl.chatLayout.CellCount = chatNewMsgInfos.Count;
        m_Ctrl.chatLayout.ReBuild();
    }
    
    /// <summary>
    /// Undoes the InitEvent subscriptions, in a different order, and stops the blink scheduler so
    /// it no longer touches this screen's image after close.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Other_SendRoleMessageToClient.request>(SendRoleMessageToClientResponse);
        EventManager.UnRegSprotoEvent<Other_GetRoleMessageTip.response>(GetRoleMessageTipResponse);
        EventManager.UnRegSprotoEvent<NewEmail_SendNewEmailMsgToClient.request>(OnSendNewEmailMsgToClient);
        EventManager.UnRegSprotoEvent<NewEmail_NewFriendRedTip.response>(SendGetFriendMessageTip);
        MessageRoute.UnReg(typeof(Email_EmailInfo.request), EmailInfoResponse);
        EventManager.OnMail.RemoveListener(NewEmailInfoResponse);
        EventManager.UnRegSprotoEvent<StrangerEmail_SendStrangerEmailMsgToRole.request>(OnSendStrangerEmailMsgToRole);
        EventManager.OnChatCtrl.RemoveListener(OnChatCtrl);
        EventManager.OnChatCount.RemoveListener(OnChatCount);
        EventManager.OnAnnounceRand.RemoveListener(OnAnnounceRand);
        EventManager.onCloseRz.RemoveListener(OnCloseRz);
        if (newMailSch != null) newMailSch.StopScheduler();
    }

    /// <summary>
    /// Posts the announcement text as a System chat tip, then calls InitAnncounce on GameFrame with
    /// 7200f.
    /// </summary>
    private void OnAnnounceRand(string str)
    {
        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, str);
        SingletonMono<GameFrame>.Instance.InitAnncounce(7200f);
    }
}
