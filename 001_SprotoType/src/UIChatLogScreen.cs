/*
 * Shows the chat history with one friend, five messages per page, newest first. OnInit fills the
 * list from the parameter's messages and asks the server for record file URLs. The response
 * handler starts one download per URL, and DownFinishCb counts them down so that AddData runs once
 * every download has ended. AddData rebuilds the list from the downloaded files plus any parameter
 * messages not already present. The page and MaxPage values feed OnShowData, which sets the
 * layout's cell count, and OnUpdateChatItem maps each visible cell to a message.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BestHTTP;
using LitJson;
using SprotoType;
using TMPro;

public class UIChatLogScreenParameter : ScreenParameter
{
    /// <summary>
    /// Friend id: used both to request the record URLs and to filter which responses this screen
    /// handles.
    /// </summary>
    public long fuid;
    public string myName;
    public string fName;
    /// <summary>
    /// Messages the caller already holds; copied in at start and merged back after the downloads
    /// finish.
    /// </summary>
    public List<NewEmailfMsgInfo> msgInfos;
    public UIChatLogScreenParameter(long _fuid, string _myName, string _fName, List<NewEmailfMsgInfo> _msgInfos)
    {
        fuid = _fuid;
        myName = _myName;
        fName = _fName;
        msgInfos = _msgInfos;
    }
}
public class UIChatLogScreen : ScreenBase
{
    UIChatLogCtrl m_Ctrl;
    UIChatLogScreenParameter m_Param;
    /// <summary>
    /// Working list that the pages are cut from; AddData replaces its contents completely.
    /// </summary>
    List<NewEmailfMsgInfo> msgInfos = new List<NewEmailfMsgInfo>();
    /// <summary>
    /// File names of the current download batch; AddData reads these files back from the update
    /// path.
    /// </summary>
    private List<string> names = new List<string>();
    /// <summary>
    /// Downloads still pending in the current batch; reaching zero triggers AddData.
    /// </summary>
    int allList;
    /// <summary>
    /// Number of failed downloads in the current batch.
    /// </summary>
    int err;
    /// <summary>
    /// Current page, counted from 1.
    /// </summary>
    int page;
    int MaxPage;
    public UIChatLogScreen(ScreenParameter parameter) : base("UIChatLog", parameter)
    {
    
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChatLogCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Indices refer to positions in huanPi.images; slot 5 is not assigned here.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_chatlog"), "img_tangchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_chatlog"), "img_biaotikuang");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_chatlog"), "img_tishi_3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_chatlog"), "img_zhuangshi_paihangbang1");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_chatlog"), "img_diandiandian");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public_big"), "img_lineshitou23");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "img_fanye");  
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIChatLogScreenParameter;
        m_Ctrl.txtName.text = m_Param.fName;
        m_Ctrl.txtPage.text = "";
        InitEvent();
        InitScreen();
        // Sent after InitEvent has registered the response handler, so the reply can't arrive
        // before a listener exists.
        ClientSendProtocolMsg.SendGetNewFriendChatRecordUrl(m_Param.fuid);
    }
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewEmail_GetNewFriendChatRecordUrl.response>(OnGetNewFriendChatRecordUrl);
        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            // The left arrow stops at page 1 and the right arrow stops at MaxPage; with no
            // messages, MaxPage is 0 and neither arrow moves.
            if (page > 1)
            {
                page--;
                OnShowData();
            }
        });
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (page < MaxPage)
            {
                page++;
                OnShowData();
            }
        });
    }
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateChatItem;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIChatLogItemScreen);
        m_Ctrl.reuseLayout.cellCount = 0;
        msgInfos.AddRange(m_Param.msgInfos);
        // Newest first: b compared to a gives descending date order.
        msgInfos.Sort((a, b) => b.date.CompareTo(a.date));
        // Five messages per page, rounded up: 12 messages give 12/5 = 2.4, so 3 pages. Zero
        // messages give 0 pages, and the label reads "1/0".
        MaxPage = Mathf.CeilToInt((float)msgInfos.Count / 5);
        page = 1;
        OnShowData();
    }
    void OnShowData()
    {
        // A page is full when more than page*5 messages exist; otherwise it holds the remainder.
        // With 12 messages, pages 1 and 2 show 5 (12 > 5, 12 > 10) and page 3 shows 12 - 10 = 2.
        // With exactly 10 on page 2, 10 > 10 is false, so the remainder 10 - 5 = 5 is used.
        if (msgInfos.Count > page * 5)
        {
            m_Ctrl.reuseLayout.cellCount = 5;
        }
        else
        {
            m_Ctrl.reuseLayout.cellCount = msgInfos.Count - (page - 1) * 5;
        }
        m_Ctrl.reuseLayout.Rebuild(true);
        m_Ctrl.txtPage.text = page.ToString() + "/" + MaxPage.ToString();
    }
    private void OnUpdateChatItem(SubScreenBase cellScreen, int index)
    {
        var screen = cellScreen as UIChatLogItemScreen;
        // index is the cell's position within the page; adding (page-1)*5 gives the list position,
        // e.g. page 3, cell 1 maps to msgInfos[11]. Cells past the end of the list are left
        // untouched.
        if (msgInfos.Count > index + (page - 1) * 5)
            screen.OnUpdateItem(msgInfos[index + (page - 1) * 5], m_Param.myName, m_Param.fName);
    }

    private void OnGetNewFriendChatRecordUrl(NewEmail_GetNewFriendChatRecordUrl.response response)
    {
        // The handler is registered by response type, so replies for other friend ids are ignored.
        if (response.tuid == m_Param.fuid)
        {
            // With an empty urlList no download starts, allList stays 0 and AddData never runs, so
            // the messages loaded at start remain on screen.
            allList = response.urlList.Count;
            err = 0;
            names.Clear();
            foreach (string item in response.urlList)
            {
                DownLoad(item);
            }
        }
    }
    private void DownLoad(string url)
    {
        // Only the last path segment is kept. It names both the download target and the file
        // AddData reads, so two URLs with the same file name share one path.
        string fileName = Path.GetFileName(url);
        names.Add(fileName);
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(
            EWorkType.Geming,
            SingletonTemplate<NetDataManager>.Instance.httpBestDownload(url, fileName, OnUp, DownFinishCb)
        );
       
    }
    private void OnUp(HTTPRequest request, long up, long length)
    {
        
    }
    /// <summary>
    /// Called once per download, whether it succeeded or failed. Failures still count down, so
    /// AddData runs after the last callback and reads whichever named files exist.
    /// </summary>
    private void DownFinishCb(bool success)
    {
        allList--;
        if (success == false)
        {
            LanguageUtil.GetLanguageMsgByID(70293);
            err++;
        }
        if (allList == 0)
        {
            AddData();
        }
    }
    private void AddData()
    {
        // Rebuild order: downloaded records first, then parameter messages whose msgUniqueIndex
        // isn't already present, then a fresh date sort.
        msgInfos.Clear();
        foreach (var item in names)
        {
            if (File.Exists(Common.GetAssetBundleUpdatePath(item)))
            {
                // Each file holds newline-separated lines. Every non-empty line is Base64 text
                // that decodes to a JSON array of messages.
                var lines = File.ReadAllText(Common.GetAssetBundleUpdatePath(item)).Split("\n");
                List<string> msg = new List<string>();
                for (int i = 0; i < lines.Length; i++)
                {
                    if (string.IsNullOrEmpty(lines[i]) == false)
                    {
                        msg.Add(StringUtil.DecodeBase64(lines[i]));
                    }
                }
                foreach (var json in msg)
                {
                    msgInfos.AddRange(JsonMapper.ToObject<List<NewEmailfMsgInfo>>(json));
                }
            }
        }
        // Merge by msgUniqueIndex: each parameter message is added only if no record already in
        // the list shares its index. This is a linear scan for each item.
        foreach (var item in m_Param.msgInfos)
        {
            bool isNew = true;
            foreach (var record in msgInfos)
            {
                if(record.msgUniqueIndex == item.msgUniqueIndex)
                {
                    isNew = false;
                    break;
                }
            }
            if(isNew)
            {
                msgInfos.Add(item);
            }
        }
        msgInfos.Sort((a, b) => b.date.CompareTo(a.date));
        MaxPage = Mathf.CeilToInt((float)msgInfos.Count / 5);
        // Page resets to 1 because both the list and MaxPage may have changed.
        page = 1;
        OnShowData();
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Unregistering stops replies that arrive after close from reaching this screen.
        EventManager.UnRegSprotoEvent<NewEmail_GetNewFriendChatRecordUrl.response>(OnGetNewFriendChatRecordUrl);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_chatlog"));
    }
}
