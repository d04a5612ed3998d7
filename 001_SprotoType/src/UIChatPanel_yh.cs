/*
 * Drives the compact chat panel: on wake it loads fourteen skin sprites, hides the input preview
 * and unread badge, wires buttons and global chat events, and selects the world channel. A channel
 * picker opened by one button lets the player switch among family, team, map and world, and
 * SetMode keeps the current mode, channel label, highlight images and picker visibility in step.
 * Text typed into the input field is mirrored into a preview label, and sending posts that preview
 * text on the channel that matches the current mode. A toggle button grows or shrinks the chat
 * area by a fixed height, and the first frame in which layout gives the area a non-zero size runs
 * that toggle once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIChatPanel_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    public Button btnUp;
    public RectTransform simpleChatRectTrans;
    public RoundRectImage rectImage;
    public ChatLayout chatLayout;
    public Button btnBiaoQing;
    public Button btnLiaoTian;
    public TextMeshProUGUI txtPingDao;

    public TMP_InputField inputField;
    public Button btnFaSong;

    public Transform trans;
    public Transform transPD;
    public Button btnJZ;
    public Button btnDW;
    public Button btnDT;
    public Button btnXQ;
    public List<Image> imgs;
    public Image inputPreview;
    public TextMeshProUGUI txtPreview;
    public Button imgWeidu;
    public TextMeshProUGUI txtWeiDu;
    /// <summary>
    /// Height added to or removed from both the chat area and its rounded background on each
    /// toggle; for example, a 200-high area becomes 301 when expanded and 200 again when shrunk.
    /// </summary>
    float longerHeight = 101;
    /// <summary>
    /// True while the panel is expanded; it is flipped before each resize so SetChatScrollSize
    /// alternates between SetLonger and SetShorter.
    /// </summary>
    bool isLonger;
    /// <summary>
    /// One-shot flag that Update clears the first time the chat area has a positive size, so the
    /// automatic expand runs only once.
    /// </summary>
    bool isOk = true;
    private void Awake()
    {
        // Index 0 takes its sprite from the chat panel bundle and indices 1 to 13 from the home
        // bundle; the skin component's image list must hold at least 14 entries or these lines
        // throw.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatpanel"), "btn_34");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_face");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now");
        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_saidsomething");
        huanPi_Yh.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now");
        huanPi_Yh.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now");
        huanPi_Yh.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now");
        huanPi_Yh.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now");
        huanPi_Yh.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now");
        huanPi_Yh.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now2");
        huanPi_Yh.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now2");
        huanPi_Yh.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now2");
        huanPi_Yh.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_now2");
        huanPi_Yh.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_saidsomething");
        // The preview bubble and unread badge start hidden until input or a positive unread count
        // arrives.
        inputPreview.SetActiveEx(false);
        imgWeidu.SetActiveEx(false);
        InitEvent();
        // Makes world chat the starting channel, sets its label and highlight, and closes the
        // channel picker.
        SetMode(4);
    }

    /// <summary>
    /// Global events are removed before they are added, so calling this again does not register
    /// those handlers twice.
    /// </summary>
    void InitEvent()
    {
        btnUp.onClick.AddListener(SetChatScrollSize);
        EventManager.OnClickChatInputItem.RemoveListener(OnClickChatInputItem);
        EventManager.OnClickChatInputItem.AddEventListener(OnClickChatInputItem);
        EventManager.OnChatCount.RemoveListener(OnChatCount);
        EventManager.OnChatCount.AddEventListener(OnChatCount);

        btnBiaoQing.onClick.RemoveAllListeners();
        btnBiaoQing.onClick.AddListener(() =>
        {
            // Opens the quick emoji screen anchored at trans and tagged "UIHome";
            // OnClickChatInputItem checks for that tag before it accepts an insert.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChatEasyScreen>(new UIChatEasyScreenParameter(trans, "UIHome"), true);
        });

        btnLiaoTian.onClick.RemoveAllListeners();
        btnLiaoTian.onClick.AddListener(() =>
        {
            // Flips the picker and, on every click, shows the family button only when the guild id
            // is above zero and the team button only when the team list is non-empty.
            openPD = !openPD;
            btnJZ.SetActiveEx(Singleton<Role>.Instance.roleAttr.guildId > 0);
            btnDW.SetActiveEx(Singleton<Role>.Instance.teamInfos.Count > 0);
            transPD.SetActiveEx(openPD);
        });

        btnFaSong.onClick.RemoveAllListeners();
        btnFaSong.onClick.AddListener(OnSendChat);
        btnJZ.onClick.RemoveAllListeners();
        btnJZ.onClick.AddListener(() =>
        {
            SetMode(1);
        });
        btnDW.onClick.RemoveAllListeners();
        btnDW.onClick.AddListener(() =>
        {
            SetMode(2);
        });
        btnDT.onClick.RemoveAllListeners();
        btnDT.onClick.AddListener(() =>
        {
            SetMode(3);
        });
        btnXQ.onClick.RemoveAllListeners();
        btnXQ.onClick.AddListener(() =>
        {
            SetMode(4);
        });

        inputField.onValueChanged.AddListener(OnInput);

        imgWeidu.onClick.RemoveAllListeners();
        imgWeidu.onClick.AddListener(() =>
        {
            // Clicking the badge broadcasts -1; this panel's own OnChatCount treats that as no
            // unread messages and hides the badge.
            EventManager.OnChatCount.BroadcastMessage(-1);
        });

    }

    /// <summary>
    /// Waits until layout gives the chat area a positive width and height, then toggles once;
    /// because isLonger starts false, that first toggle expands the panel.
    /// </summary>
    private void Update()
    {
        if (isOk && simpleChatRectTrans.sizeDelta.x > 0 && simpleChatRectTrans.sizeDelta.y > 0)
        {
            isOk = false;
            SetChatScrollSize();
        }
    }

    /// <summary>
    /// Maps the current mode to a server channel; family and team sends first check the guild id or
    /// team index and show a tip instead of sending when that value is zero.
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
            if (Singleton<Role>.Instance.roleAttr.guildId != 0)
            {
                SendChat(ChannelType.GUILD);
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70700));
            }
        }
        else if (curChatMode == ChatMode.Team)
        {
            if (Singleton<Role>.Instance.roleAttr.teamIndex != 0)
            {
                SendChat(ChannelType.TEAM);
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70701));
            }
        }
    }

    /// <summary>
    /// Checks that the raw input text is non-empty but sends txtPreview.text, the form that
    /// changeBreakString produced in OnInput, then clears both fields; empty input shows a tip and
    /// sends nothing.
    /// </summary>
    void SendChat(ChannelType channelType)
    {
        if (!string.IsNullOrEmpty(inputField.text))
        {
            ClientSendProtocolMsg.SendChatSendMsg(txtPreview.text, channelType, null, 0, null);
            inputField.text = "";
            txtPreview.text = "";
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71126));
        }
    }

    #region 聊天列表操作

    /// <summary>
    /// Only inserts from an emoji screen tagged "UIHome" are handled; emoji ids are appended as
    /// they are, while item and pet picks append a TMP link built from the login rid, the text
    /// type, the record id and the config id.
    /// </summary>
    void OnClickChatInputItem(EUIChatInputMode mode, string _id, string _biaozhi)
    {
        if (_biaozhi != "UIHome")
        {
            return;
        }
        switch (mode)
        {
            case EUIChatInputMode.Emoji:
                inputField.text += _id;
                break;
            case EUIChatInputMode.Item:
                // Convert.ToInt64 throws if the id is not numeric.
                var itemRid = System.Convert.ToInt64(_id);
                var itemInfo = Singleton<Role>.Instance.itemInfos[itemRid];
                var linkInfo_item = new TMPLinkSet(Role.curLoginRid, (int)TextType.Item, (int)itemRid, itemInfo.itemId, "");
                inputField.text += TMPUtils.TMPLinkData(linkInfo_item);
                break;
            case EUIChatInputMode.Pet:
                var petRid = System.Convert.ToInt64(_id);
                var petInfo = Singleton<Role>.Instance.petInfos[petRid];
                var linkInfo_pet = new TMPLinkSet(Role.curLoginRid, (int)TextType.Pet, (int)petRid, petInfo.petId, "");
                inputField.text += TMPUtils.TMPLinkData(linkInfo_pet);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the preview bubble only for input longer than 10 characters (11 shows it, 10 does
    /// not), refreshes its text, and rebuilds the parent layout at once so the bubble resizes in
    /// the same frame.
    /// </summary>
    void OnInput(string content)
    {
        inputPreview.SetActiveEx(content.Length > 10);
        txtPreview.text = SingletonTemplate<DataManager>.Instance.changeBreakString(content);
        LayoutRebuilder.ForceRebuildLayoutImmediate(txtPreview.transform.parent.rectTransform());
    }

    #endregion

    #region 聊天界面基础操作

    /// <summary>
    /// Flips isLonger and applies the matching resize, so each click on btnUp alternates between
    /// expanding and shrinking.
    /// </summary>
    void SetChatScrollSize()
    {
        isLonger = !isLonger;
        if (isLonger)
            SetLonger();
        else
            SetShorter();
    }

    /// <summary>
    /// Adds longerHeight to the chat area, rebuilds the chat layout for the new height, grows the
    /// background by the same amount and turns the arrow button upside down.
    /// </summary>
    void SetLonger()
    {
        var newSize = simpleChatRectTrans.sizeDelta;
        newSize.y += longerHeight;
        simpleChatRectTrans.sizeDelta = newSize;
        chatLayout.ReBuild(true);
        var newImageSize = rectImage.rectTransform().sizeDelta;
        newImageSize.y += longerHeight;
        rectImage.rectTransform().sizeDelta = newImageSize;
        btnUp.transform.localRotation = Quaternion.Euler(0, 0, 180);
    }

    /// <summary>
    /// Whether the channel picker is open; btnLiaoTian toggles it and every SetMode call forces it
    /// closed.
    /// </summary>
    bool openPD;
    ChatMode curChatMode;
    /// <summary>
    /// Modes 1 to 4 select family, team, map and world and set the channel label; any other value
    /// leaves the mode and label unchanged but still hides all four highlights and closes the
    /// picker.
    /// </summary>
    void SetMode(int mode)
    {
        switch (mode)
        {
            case 1:
                //家族聊天
                curChatMode = ChatMode.Family;
                txtPingDao.text = LanguageUtil.GetLanguageMsgByID(70204);
                break;
            case 2:
                //队伍聊天
                curChatMode = ChatMode.Team;
                txtPingDao.text = LanguageUtil.GetLanguageMsgByID(70205);
                break;
            case 3:
                //地图聊天
                curChatMode = ChatMode.Local;
                txtPingDao.text = LanguageUtil.GetLanguageMsgByID(70206);
                break;
            case 4:
                //世界聊天
                curChatMode = ChatMode.World;
                txtPingDao.text = LanguageUtil.GetLanguageMsgByID(70203);
                break;
        }
        SetImgs(mode);
        openPD = false;
        transPD.SetActiveEx(openPD);
    }

    /// <summary>
    /// Mode 1 shows imgs[0] through mode 4 showing imgs[3], and every other image is hidden; the
    /// list needs at least four entries.
    /// </summary>
    void SetImgs(int mode)
    {
        imgs[0].SetActiveEx(mode == 1);
        imgs[1].SetActiveEx(mode == 2);
        imgs[2].SetActiveEx(mode == 3);
        imgs[3].SetActiveEx(mode == 4);
    }

    /// <summary>
    /// A positive count shows the badge with a localized message that carries the count; zero or a
    /// negative value hides it.
    /// </summary>
    void OnChatCount(int unreadCount)
    {
        if (unreadCount > 0)
        {
            imgWeidu.SetActiveEx(true);
            txtWeiDu.text = LanguageUtil.GetLanguageMsgByID(40000000080, unreadCount);
        }
        else
        {
            imgWeidu.SetActiveEx(false);
        }
    }

    /// <summary>
    /// Mirror of SetLonger: removes longerHeight from both rects, rebuilds the layout and resets
    /// the arrow rotation.
    /// </summary>
    void SetShorter()
    {
        var newSize = simpleChatRectTrans.sizeDelta;
        newSize.y -= longerHeight;
        simpleChatRectTrans.sizeDelta = newSize;
        chatLayout.ReBuild(true);
        var newImageSize = rectImage.rectTransform().sizeDelta;
        newImageSize.y -= longerHeight;
        rectImage.rectTransform().sizeDelta = newImageSize;
        btnUp.transform.localRotation = Quaternion.identity;
    }

    #endregion

    /// <summary>
    /// Unsubscribes the global events so a destroyed panel no longer receives chat inserts or
    /// unread counts.
    /// </summary>
    private void OnDestroy()
    {
        EventManager.OnClickChatInputItem.RemoveListener(OnClickChatInputItem);
        EventManager.OnChatCount.RemoveListener(OnChatCount);
    }
}
