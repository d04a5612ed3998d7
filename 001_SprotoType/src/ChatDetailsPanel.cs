/*
 * Drives a chat panel that shows either one chat channel or a merged feed, and sends typed text to
 * the channel being viewed. ChatDetailsPanelScreen gets its scene references from a
 * ChatDetailsPanelCtrl and its starting mode from a ChatDetailsPanelScreenParameter; on load it
 * reskins images, wires UI and event listeners, sets up two virtualized layouts and then calls
 * SwicthMode. The per-channel layout reads its rows directly from
 * NetDataManager.Instance.m_ChatListData by index, while the merged layout reads from a local
 * copy, m_ChatList, so each layout's CellCount must match the list its update callback indexes.
 * Incoming chat and recycle events grow or rebuild the layout that matches curChatMode.
 */
using DG.Tweening;
using SprotoType;
using Sproto;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pairs a channel's root object with the layout that renders its rows; Serializable lets Unity
/// assign both fields in the inspector.
/// </summary>
[Serializable]
public class ChatChannel
{
    public GameObject chatGo;

    public ChatLayout chatLayout;
}

/// <summary>
/// Holds the scene references the screen reads; OnLoadSuccessed casts ctrl to this type, so the
/// prefab's controller must be a ChatDetailsPanelCtrl.
/// </summary>
public class ChatDetailsPanelCtrl : UICtrlBase
{
    public Button btnMic;

    public Button btnEmjoi;

    public Button btnSend;

    /// <summary>
    /// 隐藏面板
    /// </summary>
    public Button btnHide;

    public TMP_InputField inputField;

    /// <summary>
    /// This one slot serves every single-channel mode (System, World, Family, Team, Local);
    /// SwicthMode only changes the row count and the source list behind its layout.
    /// </summary>
    public ChatChannel world;

    /// <summary>
    /// Root and layout of the merged feed, shown exactly when the mode is All, which is also when
    /// the world root is hidden.
    /// </summary>
    public GameObject systemGo;

    public ChatNewLayout systemLayout;

    /// <summary>
    /// Each of the six toggles switches to its mode when turned on, and SwicthMode sets all six so
    /// that only the chosen one stays on.
    /// </summary>
    public Toggle toggleSystem;

    public Toggle toggleWorld;

    public Toggle toggleFamily;

    public Toggle toggleTeam;

    public Toggle toggleLocal;

    public Toggle toggleAll;

    /// <summary>
    /// 隐藏时面板的位置
    /// </summary>
    public Transform hidePos;

    /// <summary>
    /// 输入预览
    /// </summary>
    public GameObject inputPreview;

    /// <summary>
    /// Mirrors the input text on every change; OnInput rebuilds its parent's layout so the preview
    /// resizes at once.
    /// </summary>
    public TextMeshProUGUI txtPreview;

    /// <summary>
    /// Image slots that OnHuanPi reskins by fixed index.
    /// </summary>
    public UIImgHuanPi huanPi;
}

/// <summary>
/// Carries the mode the panel opens in; OnLoadSuccessed reads it once.
/// </summary>
public class ChatDetailsPanelScreenParameter : ScreenParameter
{
    public ChatMode chatMode;
    public ChatDetailsPanelScreenParameter(ChatMode _chatMode)
    {
        chatMode = _chatMode;
    }
}

public class ChatDetailsPanelScreen : ScreenBase
{
    private ChatDetailsPanelCtrl m_Ctrl;
    ChatDetailsPanelScreenParameter m_Param;
    /// <summary>
    /// Mode on screen; it decides which list OnUpdateWordChat indexes, where OnSendChat sends, and
    /// which incoming messages add a row.
    /// </summary>
    ChatMode curChatMode;
    /// <summary>
    /// ChannelType value that matches curChatMode, or 0 for the merged view; OnGetChatRecyle
    /// compares incoming channel numbers against it.
    /// </summary>
    int curChannelType;
    private List<ChatHyperLinkData> m_ChatHyperLinkData = new List<ChatHyperLinkData>();
    SprotoPack m_Package = new SprotoPack();

    /// <summary>
    /// World messages that arrived while World was on screen; OnChatCtrl removes the message of a
    /// given cell and broadcasts how many remain, and a count of -1 clears the list.
    /// </summary>
    List<ChatMsgInfo> msgInfos = new List<ChatMsgInfo>();

    /// <summary>
    /// Copy of NetDataManager's merged list, rebuilt by SwicthMode for All and appended to by
    /// OnGetChatMsg; OnUpdateSystemChat indexes it by row.
    /// </summary>
    List<ChatMsgInfo> m_ChatList = new List<ChatMsgInfo>();

    public ChatDetailsPanelScreen(ScreenParameter parameter) : base("ChatDetailsPanel", parameter) { }

    /// <summary>
    /// Order matters: m_Ctrl and m_Param must be set before the UI is touched, and InitScreen must
    /// hook the layouts' callbacks and cell types before SwicthMode sets CellCount and rebuilds.
    /// The chat events are registered last, after the first mode is already on screen.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as ChatDetailsPanelCtrl;
        m_Param = param as ChatDetailsPanelScreenParameter;
        OnHuanPi();
        InitEvent();
        InitData();
        InitScreen();
        SwicthMode(m_Param.chatMode);

        // These four go through RegisterFEvent, unlike OnChatCtrl and OnChatCount, which InitEvent
        // adds and OnClose removes explicitly.
        RegisterFEvent(EventManager.OnGetChatMsg.Register(OnGetChatMsg));
        RegisterFEvent(EventManager.OnGetChatRecyle.Register(OnGetChatRecyle));
        RegisterFEvent(EventManager.OnClickChatInputItem.Register(OnClickChatInputItem));
        RegisterFEvent(EventManager.OnSendVoice.Register(OnSendVoice));

    }
    /// <summary>
    /// Assigns each huanPi image slot a sprite from the chat-box or public atlas bundle. The
    /// indices are fixed, so the order of huanPi.images in the prefab must match these assignments.
    /// OnClose recycles the chat-box bundle loaded here.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
            UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_59");//====单按钮底    => 多用于同类型按钮多按钮的情况（如点击个表情变大，≠小红点）
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "img_liaotian");//===聊天关闭按钮
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "img_liaotiankung_dibu");//===系统信息底图==跟底图同色调（黑）
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");//==头像底====
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "img_liaotian_jiantou");//===礼包=跟箭头同色
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");//===聊天头像
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "img_liaotian_jiantou2");//===聊天箭头相同色调
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "img_biaozhu_ditu");//===红色图标底==色调取（玩家聊天文本气泡）
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_55");//====绿色按钮
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_56");//=====蓝色按钮
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_55");//======绿色按钮
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_56");//===蓝色按钮
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_55");//===绿色按钮
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_56");//==蓝色按钮

        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_55"); //==绿色按钮
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_56");//==蓝色按钮
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_55");//==绿色按钮
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_56");//==蓝色按钮
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_55");//===绿色按钮
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_56");//==蓝色按钮

        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_57");//===黄色按钮==背景图
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "img_yuying");//==麦克风====按钮状态
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_57");//==输入框按钮
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "img_xiaolian");//====小脸
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "btn_58");//=====发送按钮
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_chatbox"), "img_ziduodeshihou");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
            UIAtlasManager.Instance.GetABName("uispr_chatbox"), "img-shuru_bai");//输入框底色用灰色，字体用玩家名黑色
    }

    public void InitData()
    {

    }

    /// <summary>
    /// Maps a server channel number to the mode that shows it: MAP maps to Local and GUILD to
    /// Family, and any number not listed falls to All.
    /// </summary>
    ChatMode channelTypeToChatMode(Int32 channel)    
    {
        switch (channel)
        {
            case (int)ChannelType.SYSTEM:
                return ChatMode.System;
            case (int)ChannelType.WORLD:
                return ChatMode.World;
            case (int)ChannelType.MAP:
                return ChatMode.Local;
            case (int)ChannelType.GUILD:
                return ChatMode.Family;
            case (int)ChannelType.TEAM:
                return ChatMode.Team;
            default:
                return ChatMode.All;
        }
    }

    /// <summary>
    /// Shows a mode: sets the toggles, swaps the two layout roots, sets the row count from the
    /// matching list, rebuilds, and records curChannelType. Turning a toggle on here fires its
    /// onValueChanged listener, which calls SwicthMode again with the same mode.
    /// </summary>
    public void SwicthMode(ChatMode mode)
    {
        m_Ctrl.toggleWorld.isOn = mode == ChatMode.World;
        m_Ctrl.toggleTeam.isOn = mode == ChatMode.Team;
        m_Ctrl.toggleSystem.isOn = mode == ChatMode.System;
        m_Ctrl.toggleFamily.isOn = mode == ChatMode.Family;
        m_Ctrl.toggleLocal.isOn = mode == ChatMode.Local;
        m_Ctrl.toggleAll.isOn = mode == ChatMode.All;

        // The single-channel layout and the merged layout are never visible together.
        m_Ctrl.world.chatGo.SetActive(mode != ChatMode.All);
        m_Ctrl.systemGo.SetActive(mode == ChatMode.All);

        curChatMode = mode;

        switch (curChatMode)
        {
            case ChatMode.System:
                // CellCount comes from the same shared per-channel list that OnUpdateWordChat
                // indexes, so both places must use the same ChannelType key for a mode.
                m_Ctrl.world.chatLayout.CellCount = NetDataManager.Instance.m_ChatListData[ChannelType.SYSTEM].Count;
                m_Ctrl.world.chatLayout.ReBuild(true, true);
                curChannelType = (int)ChannelType.SYSTEM;
                break;
            case ChatMode.World:
                m_Ctrl.world.chatLayout.CellCount = NetDataManager.Instance.m_ChatListData[ChannelType.WORLD].Count;
                m_Ctrl.world.chatLayout.ReBuild(true, true);
                curChannelType = (int)ChannelType.WORLD;
                break;
            case ChatMode.Family:
                m_Ctrl.world.chatLayout.CellCount = NetDataManager.Instance.m_ChatListData[ChannelType.GUILD].Count;
                m_Ctrl.world.chatLayout.ReBuild(true, true);
                curChannelType = (int)ChannelType.GUILD;
                break;
            case ChatMode.Team:
                m_Ctrl.world.chatLayout.CellCount = NetDataManager.Instance.m_ChatListData[ChannelType.TEAM].Count;
                m_Ctrl.world.chatLayout.ReBuild(true, true);
                curChannelType = (int)ChannelType.TEAM;
                break;
            case ChatMode.Local:
                m_Ctrl.world.chatLayout.CellCount = NetDataManager.Instance.m_ChatListData[ChannelType.MAP].Count;
                m_Ctrl.world.chatLayout.ReBuild(true, true);
                curChannelType = (int)ChannelType.MAP;
                break;
            case ChatMode.All:
                // The merged view is copied afresh from NetDataManager's merged list each time
                // this mode is entered, replacing rows appended while viewing.
                m_ChatList.Clear();
                // When the stored CloseRZ value is 1, entries whose channelType is
                // ChannelType.Local are left out; any other value, including the default 0 when
                // the key is absent, copies the whole list.
                if (LocalStore.GetIntValue("CloseRZ", 0) != 1)
                {
                    m_ChatList.AddRange(NetDataManager.Instance.m_ChatList);
                }
                else
                {
                    foreach (var item in NetDataManager.Instance.m_ChatList)
                    {
                        if (item.channelType != ChannelType.Local)
                        {
                            m_ChatList.Add(item);
                        }
                    }
                }
                m_Ctrl.systemLayout.CellCount = m_ChatList.Count;
                m_Ctrl.systemLayout.ReBuild(true, true);
                // 0 marks the merged view, so a recycle event rebuilds it only when that event's
                // channel number is also 0.
                curChannelType = 0;
                break;
        }

        // Pending world messages in msgInfos are dropped on every mode change before the new mode
        // is broadcast on onLiaoTian.
        msgInfos.Clear();
        EventManager.onLiaoTian.BroadcastMessage(mode);
    }


    /// <summary>
    /// Appends recognized voice text to whatever is already typed, with no separator.
    /// </summary>
    void OnSendVoice(VoiceInfo voiceInfo)
    {
        m_Ctrl.inputField.text = m_Ctrl.inputField.text + voiceInfo.text;
    }


    /// <summary>
    /// Appends the picked entry to the input: emoji ids go in as raw text, while items and pets are
    /// looked up in Role.Instance by the id string and turned into TMP link markup through a
    /// TMPLinkSet.
    /// </summary>
    void OnClickChatInputItem(EUIChatInputMode mode, string _id, string _biaozhi)
    {
        switch (mode)
        {
            case EUIChatInputMode.Emoji:
                m_Ctrl.inputField.text = m_Ctrl.inputField.text + _id;
                break;
            case EUIChatInputMode.Item:
                
                // _id must parse as an integer and name an entry in Role.Instance.itemInfos;
                // Convert.ToInt64 throws on non-numeric text.
                long curItemInfoId = Convert.ToInt64(_id);
                ItemInfo itemInfo = Role.Instance.itemInfos[curItemInfoId];

                // The link carries the sender's rid, the entry kind, the instance id cast to int,
                // and the template id of the item.
                TMPLinkSet linkSet = new TMPLinkSet(Role.curLoginRid, (int)TextType.Item, (int)curItemInfoId, itemInfo.itemId);
                var finalTMPText = TMPUtils.TMPLinkData(linkSet);
                m_Ctrl.inputField.text = m_Ctrl.inputField.text + finalTMPText;
                break;
            case EUIChatInputMode.Pet:
                long curPetInfoId = Convert.ToInt64(_id);
                PetInfo curPetInfo = Role.Instance.petInfos[curPetInfoId];

                var linkSet2 = new TMPLinkSet(Role.curLoginRid, (int)TextType.Pet, (int)curPetInfoId, curPetInfo.petId);
                var finalTMPText2 = TMPUtils.TMPLinkData(linkSet2);
                m_Ctrl.inputField.text = m_Ctrl.inputField.text + finalTMPText2;
                break;
        }
    }

    /// <summary>
    /// Reacts only when the affected channel is the one on screen, and rebuilds it by re-entering
    /// its mode so that CellCount is read again from its list.
    /// </summary>
    void OnGetChatRecyle(int channelType)
    {
        if (channelType == curChannelType)
        {
            ChatMode chatMode = channelTypeToChatMode(channelType);
            SwicthMode(chatMode);
        }
    }

    /// <summary>
    /// Adds one row when the message belongs to the mode on screen. The per-channel branches only
    /// add a cell, because row data is read from NetDataManager's lists, which must already hold
    /// the message. Only world messages are also tracked in msgInfos.
    /// </summary>
    void OnGetChatMsg(ChatMsgInfo chatMsgInfo)
    {
        if (chatMsgInfo.channelType == ChannelType.WORLD)
        {
            if (curChatMode == ChatMode.World)
            {
                msgInfos.Add(chatMsgInfo);
                m_Ctrl.world.chatLayout.AddCell();
            }
        }
        else if (chatMsgInfo.channelType == ChannelType.SYSTEM)
        {
            if (curChatMode == ChatMode.System)
            {
                m_Ctrl.world.chatLayout.AddCell();
            }
        }
        else if (chatMsgInfo.channelType == ChannelType.GUILD)
        {
            if (curChatMode == ChatMode.Family)
            {
                m_Ctrl.world.chatLayout.AddCell();
            }
        }
        else if (chatMsgInfo.channelType == ChannelType.MAP)
        {
            if (curChatMode == ChatMode.Local)
            {
                m_Ctrl.world.chatLayout.AddCell();
            }
        }
        else if (chatMsgInfo.channelType == ChannelType.TEAM)
        {
            if (curChatMode == ChatMode.Team)
            {
                m_Ctrl.world.chatLayout.AddCell();
            }
        }
        // The merged view reads from its own copy, so the message is appended to m_ChatList before
        // its cell is added, whatever channel it came from.
        if (curChatMode == ChatMode.All)
        {
            m_ChatList.Add(chatMsgInfo);
            m_Ctrl.systemLayout.AddCell();
        }
    }

    /// <summary>
    /// Hooks each layout to its cell type and fill callback and empties both; it must run before
    /// SwicthMode sets the real counts.
    /// </summary>
    public void InitScreen()
    {
        m_Ctrl.world.chatLayout.onUpdateCell += OnUpdateWordChat;
        m_Ctrl.world.chatLayout.cellScreenBase = typeof(UIChatDetailsItemScreen);
        m_Ctrl.world.chatLayout.CellCount = 0;

        m_Ctrl.systemLayout.onUpdateCell += OnUpdateSystemChat;
        m_Ctrl.systemLayout.cellScreenBase = typeof(ChatSimpleScreen);
        m_Ctrl.systemLayout.CellCount = 0;
    }

    /// <summary>
    /// Fills a merged-feed cell from m_ChatList at the row index and returns the cell's measured
    /// size to the layout.
    /// </summary>
    Vector2 OnUpdateSystemChat(SubScreenBase subScreenBase, int index)
    {
        var ctrl = subScreenBase as ChatSimpleScreen;

        ctrl.UpdateScreen(m_ChatList[index]);
        return ctrl.CalculateSize();
    }

    /// <summary>
    /// Fills a single-channel cell from the NetDataManager list for curChatMode at the row index
    /// the layout asks for; in All mode the cell is left as it is and only its size is returned.
    /// </summary>
    Vector2 OnUpdateWordChat(SubScreenBase chatCellScreen, int index)
    {
        var ctrl = chatCellScreen as UIChatDetailsItemScreen;

        switch (curChatMode)
        {
            case ChatMode.World:
                ctrl.OnUpdateItem(NetDataManager.Instance.m_ChatListData[ChannelType.WORLD][index]);
                break;
            case ChatMode.Family:
                ctrl.OnUpdateItem(NetDataManager.Instance.m_ChatListData[ChannelType.GUILD][index]);
                break;
            case ChatMode.Team:
                ctrl.OnUpdateItem(NetDataManager.Instance.m_ChatListData[ChannelType.TEAM][index]);
                break;
            case ChatMode.Local:
                ctrl.OnUpdateItem(NetDataManager.Instance.m_ChatListData[ChannelType.MAP][index]);
                break;
            case ChatMode.System:
                ctrl.OnUpdateItem(NetDataManager.Instance.m_ChatListData[ChannelType.SYSTEM][index]);
                break;
        }

        return ctrl.CalculateSize();
    }

    /// <summary>
    /// Wires buttons, input and toggles. Each toggle acts only when it turns on, so a toggle that
    /// turns off during the same switch does nothing.
    /// </summary>
    public void InitEvent()
    {
        // OnClose removes these two listeners.
        EventManager.OnChatCtrl.AddEventListener(OnChatCtrl);

        m_Ctrl.btnHide.onClick.AddListener(OnHideAnim);

        m_Ctrl.btnSend.onClick.AddListener(OnSendChat);

        EventManager.OnChatCount.AddEventListener(OnChatCount);

        m_Ctrl.btnMic.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChatMicInputScreen>();
        });

        m_Ctrl.btnEmjoi.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChatInputScreen>();
        });

        m_Ctrl.inputField.onValueChanged.AddListener(OnInput);

        m_Ctrl.toggleWorld.onValueChanged.AddListener((bool isOn) =>
        {
            if (isOn)
            {
                SwicthMode(ChatMode.World);
            }
        });

        m_Ctrl.toggleSystem.onValueChanged.AddListener((bool isOn) =>
        {
            if (isOn)
            {
                SwicthMode(ChatMode.System);
            }
        });

        m_Ctrl.toggleTeam.onValueChanged.AddListener((bool isOn) =>
        {
            if (isOn)
            {
                SwicthMode(ChatMode.Team);
            }
        });

        m_Ctrl.toggleFamily.onValueChanged.AddListener((bool isOn) =>
        {
            if (isOn)
            {
                SwicthMode(ChatMode.Family);
            }
        });

        m_Ctrl.toggleLocal.onValueChanged.AddListener((bool isOn) =>
        {
            if (isOn)
            {
                SwicthMode(ChatMode.Local);
            }
        });

        m_Ctrl.toggleAll.onValueChanged.AddListener((bool isOn) =>
        {
            if (isOn)
            {
                SwicthMode(ChatMode.All);
            }
        });
    }

    /// <summary>
    /// The preview shows once the text is longer than 10 characters: 10 keeps it hidden, 11 shows
    /// it. Its parent layout is rebuilt at once so its size follows the new text in the same frame.
    /// </summary>
    void OnInput(string content)
    {
        m_Ctrl.inputPreview.SetActive(content.Length > 10);
        m_Ctrl.txtPreview.text = content;

        LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.txtPreview.transform.parent.rectTransform());
    }

    /// <summary>
    /// Slides the panel to hidePos's x over 1 second with DOTween, and closes the screen only when
    /// the tween completes.
    /// </summary>
    void OnHideAnim()
    {
        m_Ctrl.transform.DOMoveX(m_Ctrl.hidePos.position.x, 1).OnComplete(() =>
        {
            CloseSelf();
        });
    }


    /// <summary>
    /// Sends non-empty input to the given channel, then clears the input and the hyperlink list;
    /// empty input sends nothing and shows a tip looked up by language id 71126.
    /// </summary>
    void SendChat(ChannelType channelType)
    {
        if (!string.IsNullOrEmpty(m_Ctrl.inputField.text))
        {
            ClientSendProtocolMsg.SendChatSendMsg(m_Ctrl.inputField.text, channelType);
            // Clearing the text fires onValueChanged, so OnInput also hides the preview.
            m_Ctrl.inputField.text = "";
            m_ChatHyperLinkData.Clear();
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71126), true);
        }
    }

    /// <summary>
    /// Sends to the channel of the mode on screen. Family needs a non-zero guildId and Team a
    /// non-zero teamIndex, or a tip is shown instead. In System or All mode the button sends
    /// nothing and shows no tip.
    /// </summary>
    void OnSendChat()
    {
        if (curChatMode == ChatMode.World)
        {
            SendChat(ChannelType.WORLD);
        }
        else if (curChatMode == ChatMode.Local)
        {
            SendChat(ChannelType.MAP);
        }
        else if (curChatMode == ChatMode.Family)
        {
            if (Role.Instance.roleAttr.guildId != 0)
            {
                SendChat(ChannelType.GUILD);
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70700), true);
            }
        }
        else if (curChatMode == ChatMode.Team)
        {
            if (Role.Instance.roleAttr.teamIndex != 0)
            {
                SendChat(ChannelType.TEAM);
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70701), true);
            }
        }
    }

    /// <summary>
    /// Removes the given details cell's message from msgInfos if it is there, then broadcasts the
    /// remaining count. A null cell, or one of another type, only rebroadcasts the count.
    /// OnChatCount also receives this broadcast but acts only on -1.
    /// </summary>
    void OnChatCtrl(SubScreenBase chatCellScreen)
    {
        if (chatCellScreen != null)
        {
            var m_TeamDetailsSSA = chatCellScreen as UIChatDetailsItemScreen;

            if (m_TeamDetailsSSA != null)
            {
                if (msgInfos.Contains(m_TeamDetailsSSA._chatMsgInfo))
                {
                    msgInfos.Remove(m_TeamDetailsSSA._chatMsgInfo);
                }
            }
        }

        EventManager.OnChatCount.BroadcastMessage(msgInfos.Count);
    }

    /// <summary>
    /// -1 means reset: pending messages are dropped, every world-layout cell is shown again, and
    /// the layout scrolls back to its origin. Any other count is ignored here.
    /// </summary>
    void OnChatCount(int count)
    {
        if (count == -1)
        {
            msgInfos.Clear();
            foreach (var item in m_Ctrl.world.chatLayout.cellScreens)
            {
                item.ctrl.SetActiveEx(true);
            }
            m_Ctrl.world.chatLayout.ScrollTo(Vector2.zero);
        }
    }

    /// <summary>
    /// Releases the chat-box atlas bundle that OnHuanPi loaded sprites from, and removes the two
    /// listeners InitEvent added with AddEventListener.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_chatbox"));
        EventManager.OnChatCtrl.RemoveListener(OnChatCtrl);
        EventManager.OnChatCount.RemoveListener(OnChatCount);
    }
}
