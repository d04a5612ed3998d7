/*
 * Shows a role's pending messages in five tabs and keeps their red points in step with the server.
 * OnLoadSuccessed takes the controller and assigns sprites; OnInit hides the tab dots, wires
 * events and selects a tab, whose listener calls SetMode to request that tab for the current rid.
 * GetRoleMessageResponse replaces nowInfo with the returned list and rebuilds the red-point counts
 * and rows. OnMessageHead switches the role, while pushes and row actions send fresh requests. The
 * tab-to-code mapping (family 1, PVP 2, team 3, friend 4, exchange 5) appears in SetMode, the
 * refuse-all handler and the push handler and must match in all three.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Carries the per-role message-tip table, keyed by role id, into the screen; the constructor
/// stores the dictionary reference rather than copying it.
/// </summary>
public class UIMessageScreenParameter : ScreenParameter
{
    public Dictionary<long, SprotoType.Other_GetRoleMessageTip.response.roleMessageTipInfo> roleMessageTips;

    public UIMessageScreenParameter(Dictionary<long, SprotoType.Other_GetRoleMessageTip.response.roleMessageTipInfo> _roleMessageTips)
    {
        roleMessageTips = _roleMessageTips;
    }
}

public class UIMessageScreen : ScreenBase
{
    /// <summary>
    /// 界面控制器
    /// </summary>
    private UIMessageCtrl m_Ctrl;

    /// <summary>
    /// 参数
    /// </summary>
    private UIMessageScreenParameter m_Param;
    /// <summary>
    /// Role whose messages are shown; it starts at 0 and only OnMessageHead changes it, so any
    /// request sent before a role is chosen uses 0.
    /// </summary>
    private long rid;


    /// <summary>
    /// 消息类型
    /// </summary>
    private MessageTogType type;
    private Role role = Role.Instance;
    /// <summary>
    /// 当前显示的信息
    /// </summary>
    private Dictionary<long, SprotoType.Other_GetRoleMessage.response.roleMessageInfo> nowInfo = new Dictionary<long, SprotoType.Other_GetRoleMessage.response.roleMessageInfo>();
    private List<Role> roles = new List<Role>();
    public UIMessageScreen(ScreenParameter parameter) : base("UIMessage", parameter)
    {
    }
    /// <summary>
    /// OnInit reads m_Ctrl without assigning it, so this assignment must already have happened.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIMessageCtrl;

        OnHuanPi();
    }
    /// <summary>
    /// Gives each huanPi.images slot a sprite from a named atlas bundle; the slot numbers must
    /// match the prefab's image order, and OnClose releases the uispr_message bundle drawn from
    /// here.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "renwutu3");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "renwutu");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "renwutu3");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "renwutu");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "renwutu3");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "renwutu");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "renwutu3");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");
        
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "renwutu");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");

        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");

        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
        //空
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "img_white");

        //装饰
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_zhuangshi_renwu");


    }
    protected override void OnInit()
    {
        base.OnInit();
        // Later code reads m_Param.roleMessageTips directly, so the screen must be opened with a
        // UIMessageScreenParameter.
        m_Param = param as UIMessageScreenParameter;
        // Dots start hidden; OnMessageHead and the push handler turn them on from the tip table
        // and server pushes.
        m_Ctrl.familyPoint.SetActive(false);
        m_Ctrl.PVPPoint.SetActive(false);
        m_Ctrl.friendPoint.SetActive(false);
        m_Ctrl.exchangePoint.SetActive(false);
        m_Ctrl.teamPoint.SetActive(false);
        InitScreen();
        InitEvent();
        
        // UIWuKaiScreen is opened only when not already open, and it receives the same tip
        // dictionary instance whose have* flags this screen rewrites.
        if(SingletonMono<GameUIManager>.Instance.GetUI<UIWuKaiScreen>() == null)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIWuKaiScreen>(new UIWuKaiScreenParameter(HeadType.message, m_Param.roleMessageTips), true);
        }

        // Tab index 1 maps through the InitEvent listener to (MessageTogType)2; InitEvent has
        // already run, so that listener exists when this is set.
        m_Ctrl.toggles[1].NewIsOn = true;
    }
    private void InitEvent()
    {
        //退出
        RegisterScreenClose(m_Ctrl.btnClose);

        //点击队长头像刷新
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);

        //请求邮件信息
        EventManager.RegSprotoEvent<SprotoType.Other_GetRoleMessage.response>(GetRoleMessageResponse);
        //服务器推送角色信息
        EventManager.RegSprotoEvent<SprotoType.Other_SendRoleMessageToClient.request>(SendRoleMessageToClientResponse);
        //点击子表刷新，以及切换角色时刷新
        EventManager.OnMessageItem.AddEventListener(OnMessageItem);


        //切换页签
        for (int i = 0; i < m_Ctrl.toggles.Count; i++)
        {
            // The lambda captures a variable, and a for loop shares one i across all passes, so
            // without this copy every tab would see toggles.Count; with it, index 0 becomes type 1
            // and index 4 becomes type 5.
            int j = i;
            m_Ctrl.toggles[i].onValueChanged.AddListener((v) =>
            {
                // Only the toggle turning on sends a request; the one turning off is ignored.
                if (v)
                {
                    SetMode((MessageTogType)(j + 1));
                }
            });
        }

        //一键拒绝
        m_Ctrl.allRefuse.onClick.AddListener(() =>
        {
            // An empty list sends nothing.
            if (nowInfo.Count > 0)
            {
                int index = 0;
                // Same tab-to-code mapping as SetMode; a type not listed leaves index 0.
                switch (type)
                {
                    case MessageTogType.family:
                        index = 1;
                        break;
                    case MessageTogType.PVP:
                        index = 2;
                        break;
                    case MessageTogType.friend:
                        index = 4;
                        break;
                    case MessageTogType.exchange:
                        index = 5;
                        break;
                    case MessageTogType.team:
                        index = 3;
                        break;
                }
                // Keys are collected while the refusals go out and are handled only after the
                // foreach over nowInfo has finished.
                List<int> ints = new List<int>();
                foreach (var item in nowInfo)
                {
                    // Sent with false for every message in the open tab, using each message's
                    // uniqueIndex and the current rid.
                    ClientSendProtocolMsg.SendHandleRoleMessage(index, item.Value.uniqueIndex, rid, false);
                    ints.Add((int)item.Key);
                }
                // Each key still present in nowInfo removes one count from the tab's red point and
                // requests the tab again; three messages give three refusals and up to three
                // removals and refresh requests.
                for (int i = 0; i < ints.Count; i++)
                {
                    OnMessageItem(ints[i]);
                }
            }
        });
    }
    private void InitScreen()
    {
        // Rows are UIMessageItemScreen cells filled by OnUpdateItem; the handler is added with +=,
        // so InitScreen must run only once per screen, and the count stays 0 until a response sets
        // it.
        m_Ctrl.familyLayout.cellScreenBase = typeof(UIMessageItemScreen);
        m_Ctrl.familyLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.familyLayout.cellCount = 0;
    }

    /// <summary>
    /// 设置模式
    /// </summary>
    /// <param name="_type"></param>
    private void SetMode(MessageTogType _type)
    {
        // The tab is stored first because GetRoleMessageResponse chooses which list to read from
        // type, not from anything in the response.
        type = _type;
        switch (type)
        {
            case MessageTogType.family:
                ClientSendProtocolMsg.SendGetRoleMessage(1, rid);
                break;
            case MessageTogType.PVP:
                ClientSendProtocolMsg.SendGetRoleMessage(2, rid);
                break;
            case MessageTogType.friend:
                ClientSendProtocolMsg.SendGetRoleMessage(4, rid);
                break;
            case MessageTogType.exchange:
                ClientSendProtocolMsg.SendGetRoleMessage(5, rid);
                break;
            case MessageTogType.team:
                ClientSendProtocolMsg.SendGetRoleMessage(3, rid);
                break;
        }
    }

    /// <summary>
    /// Row index selects the index-th entry of nowInfo in dictionary enumeration order; the row
    /// also gets the tab, the role id and the message key.
    /// </summary>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UIMessageItemScreen).Updata(nowInfo.ElementAt(index).Value, type, rid, nowInfo.ElementAt(index).Key);
    }

    private void OnUpdateHead(SubScreenBase screenBase, int index)
    {
        UIMessageHeadScreen head = screenBase as UIMessageHeadScreen;
        bool hadMessage = false;
        if (m_Param.roleMessageTips[roles[index].roleAttr.rid] != null)
        {
            var tipInfo = m_Param.roleMessageTips[roles[index].roleAttr.rid];

            if (tipInfo.havePVP)
            {
                hadMessage = true;
            }
            else if (tipInfo.haveTrade)
            {
                hadMessage = true;
            }
            else if (tipInfo.haveGuild)
            {
                hadMessage = true;
            }
            else if (tipInfo.haveTeam)
            {
                hadMessage = true;
            }
            else if (tipInfo.haveFriend)
            {
                hadMessage = true;
            }
        }

        head.Updata(roles[index], hadMessage, HeadType.message);
        string path = "Message/" + roles[index].roleAttr.rid.ToString();
        var redPoint = SingletonMono<RedPointManager>.Instance.GetRedPoint(path);
        if (redPoint != null)
        {
            redPoint.point = head.m_Ctrl.point;
        }
        else
        {
            SingletonMono<RedPointManager>.Instance.CreateRedPoint("Message", roles[index].roleAttr.rid.ToString(), new RedPoint(head.m_Ctrl.point));
        }
    }

    #region 事件
    /// <summary>
    /// Fills the open tab from a response. Each case follows one pattern: take that tab's list,
    /// with null becoming an empty dictionary; under the role's red point, find or create the child
    /// named after the tab and bound to the tab's dot, reset it, and add one count per message;
    /// then set the matching have* flag to whether any message remains.
    /// </summary>
    private void GetRoleMessageResponse(SprotoType.Other_GetRoleMessage.response response)
    {
        if (response != null)
        {
            // Parent red-point path for the shown role; tab children are named with
            // MessageTogType.ToString(), matching the path OnMessageItem builds.
            string path = string.Format("Message/{0}", rid.ToString());
            var redPoint = SingletonMono<RedPointManager>.Instance.GetRedPoint(path);

            // Stays null when the role has no tip entry, and then no have* flag is written.
            SprotoType.Other_GetRoleMessageTip.response.roleMessageTipInfo tempTip = null;

            if (m_Param.roleMessageTips.ContainsKey(rid))
            {
                tempTip = m_Param.roleMessageTips[rid];
            }

            switch (type)
            {
                case MessageTogType.family:
                    // Clear empties the dictionary object nowInfo pointed to before nowInfo is
                    // switched to the new list.
                    nowInfo.Clear();
                    nowInfo = response.guildMessageList;
                    if (nowInfo == null)
                    {
                        nowInfo = new Dictionary<long, SprotoType.Other_GetRoleMessage.response.roleMessageInfo>();
                    }

                    // Without a parent red point for this role, no count is kept for the tab, but
                    // the list is still shown.
                    if (redPoint != null)
                    {
                        var point = redPoint.GetRedPoint(MessageTogType.family.ToString());
                        if (point == null)
                        {
                            point = redPoint.OnCreatePoint(MessageTogType.family.ToString(), new RedPoint(m_Ctrl.familyPoint));
                        }
                        else
                        {
                            //先清除
                            point.OnRemoveAll();
                        }
                        //衍生子红点
                        foreach (var item in nowInfo)
                        {
                            // One count per message: three guild messages leave three counts on
                            // this tab's point.
                            point.OnAdd();
                        }
                    }                
                  

                    if (tempTip != null)
                    {
                        // The tip object is shared, so any holder of the same dictionary sees
                        // whether guild messages remain for this role.
                        tempTip.haveGuild = nowInfo.Count > 0;
                    }

                    break;
                case MessageTogType.PVP:
                    nowInfo.Clear();
                    // Same steps as the family case, using the PVP list, dot and flag.
                    nowInfo = response.pvpMessageList;
                    if (nowInfo == null)
                    {
                        nowInfo = new Dictionary<long, SprotoType.Other_GetRoleMessage.response.roleMessageInfo>();
                    }

                    if (redPoint != null)
                    {
                        var point = redPoint.GetRedPoint(MessageTogType.PVP.ToString());
                        if (point == null)
                        {
                            point = redPoint.OnCreatePoint(MessageTogType.PVP.ToString(), new RedPoint(m_Ctrl.PVPPoint));
                        }
                        else
                        {
                            //先清除
                            point.OnRemoveAll();
                        }
                        //衍生子红点
                        foreach (var item in nowInfo)
                        {
                            point.OnAdd();
                        }
                    }
                       

                    if (tempTip != null)
                    {
                        tempTip.havePVP = nowInfo.Count > 0;
                    }
                    break;
                case MessageTogType.exchange:
                    nowInfo.Clear();
                    // Same steps, using the trade list, the exchange dot and haveTrade.
                    nowInfo = response.tradeMessageList;
                    if (nowInfo == null)
                    {
                        nowInfo = new Dictionary<long, SprotoType.Other_GetRoleMessage.response.roleMessageInfo>();
                    }

                    if (redPoint != null)
                    {
                        var point = redPoint.GetRedPoint(MessageTogType.exchange.ToString());
                        if (point == null)
                        {
                            point = redPoint.OnCreatePoint(MessageTogType.exchange.ToString(), new RedPoint(m_Ctrl.exchangePoint));
                        }
                        else
                        {
                            //先清除
                            point.OnRemoveAll();
                        }
                        //衍生子红点
                        foreach (var item in nowInfo)
                        {
                            point.OnAdd();
                        }
                    }
                       

                    if (tempTip != null)
                    {
                        tempTip.haveTrade = nowInfo.Count > 0;
                    }
                    break;
                case MessageTogType.friend:
                    nowInfo.Clear();
                    // Same steps, using the friend list, dot and flag.
                    nowInfo = response.friendMessageList;
                    if (nowInfo == null)
                    {
                        nowInfo = new Dictionary<long, SprotoType.Other_GetRoleMessage.response.roleMessageInfo>();
                    }

                    if (redPoint != null)
                    {
                        var point = redPoint.GetRedPoint(MessageTogType.friend.ToString());
                        if (point == null)
                        {
                            point = redPoint.OnCreatePoint(MessageTogType.friend.ToString(), new RedPoint(m_Ctrl.friendPoint));
                        }
                        else
                        {
                            //先清除
                            point.OnRemoveAll();
                        }
                        //衍生子红点
                        foreach (var item in nowInfo)
                        {
                            point.OnAdd();
                        }
                    }                  

                    if (tempTip != null)
                    {
                        tempTip.haveFriend = nowInfo.Count > 0;
                    }
                    break;
                case MessageTogType.team:
                    nowInfo.Clear();
                    // Same steps, using the team list, dot and flag.
                    nowInfo = response.teamMessageList;
                    if (nowInfo == null)
                    {
                        nowInfo = new Dictionary<long, SprotoType.Other_GetRoleMessage.response.roleMessageInfo>();
                    }

                    if (redPoint != null)
                    {
                        var point = redPoint.GetRedPoint(MessageTogType.team.ToString());
                        if (point == null)
                        {
                            point = redPoint.OnCreatePoint(MessageTogType.team.ToString(), new RedPoint(m_Ctrl.teamPoint));
                        }
                        else
                        {
                            //先清除
                            point.OnRemoveAll();
                        }
                        //衍生子红点
                        foreach (var item in nowInfo)
                        {
                            point.OnAdd();
                        }
                    }

                    if (tempTip != null)
                    {
                        tempTip.haveTeam = nowInfo.Count > 0;
                    }
                    break;
            }
            // The layout and the empty marker follow the new count; a type matching no case leaves
            // the previous nowInfo in place.
            m_Ctrl.familyLayout.cellCount = nowInfo.Count;
            m_Ctrl.familyLayout.Rebuild();
            m_Ctrl.noInfo.SetActive(nowInfo.Count == 0);
        }
    }
    /// <summary>
    /// Handles a server push saying a role has a new message. Pushes for roles not in
    /// Role.hadLoginRid, or for any role other than the one shown, are dropped. If the pushed type
    /// is the open tab, that tab is requested; otherwise only that tab's dot is lit.
    /// </summary>
    private void SendRoleMessageToClientResponse(SprotoType.Other_SendRoleMessageToClient.request request)
    {
        if (request != null)
        {
            if (Role.hadLoginRid.ContainsKey(request.targetRid))
            {
                if (request.targetRid == rid)
                {
                    switch (request.type)
                    {
                        case 1://工会邀请
                            if (type == MessageTogType.family)
                            {
                                ClientSendProtocolMsg.SendGetRoleMessage(1, rid);
                            }
                            else
                            {
                                m_Ctrl.familyPoint.SetActive(true);
                            }
                            break;
                        case 2://pvp
                            if (type == MessageTogType.PVP)
                            {
                                ClientSendProtocolMsg.SendGetRoleMessage(2, rid);
                            }
                            else
                            {
                                m_Ctrl.PVPPoint.SetActive(true);
                            }
                            break;
                        case 3://组队邀请
                            if (type == MessageTogType.team)
                            {
                                ClientSendProtocolMsg.SendGetRoleMessage(3, rid);
                            }
                            else
                            {
                                m_Ctrl.teamPoint.SetActive(true);
                            }
                            break;
                        case 4://好友邀请
                            if (type == MessageTogType.friend)
                            {
                                ClientSendProtocolMsg.SendGetRoleMessage(4, rid);
                            }
                            else
                            {
                                m_Ctrl.friendPoint.SetActive(true);
                            }
                            break;
                        case 5://交易邀请
                            if (type == MessageTogType.exchange)
                            {
                                ClientSendProtocolMsg.SendGetRoleMessage(5, rid);
                            }
                            else
                            {
                                m_Ctrl.exchangePoint.SetActive(true);
                            }
                            break;
                    }
                    // Runs for every accepted push whatever its type, so the open tab is always
                    // requested as well.
                    SetMode(type);
                }
            }
        }

    }

    /// <summary>
    /// 切换栏目
    /// </summary>
    private void OnMessageHead(long _rid, GameObject _point, HeadType headType)
    {
        // Other head types share this event and are filtered out here; choosing the role already
        // shown sends no request.
        if (headType != HeadType.message) return;
        if(rid == _rid)
        {
            return;
        }
        // rid changes before SetMode so that the request and the later response belong to the new
        // role.
        rid = _rid;
        string path = "Message/" + rid.ToString();
        var redPoint = SingletonMono<RedPointManager>.Instance.GetRedPoint(path);
        // For a role with a tip entry, each tab dot follows its have* flag, and a flagged tab gets
        // a child red point under Message/{rid} if it has none; a role with no entry keeps the
        // dots as they were.
        if (m_Param.roleMessageTips.ContainsKey(_rid))
        {
            var tipInfo = m_Param.roleMessageTips[_rid];

            if (tipInfo.haveGuild)
            {
                m_Ctrl.familyPoint.SetActive(tipInfo.haveGuild);
                if (redPoint != null)
                {
                    if(redPoint.GetRedPoint(MessageTogType.family.ToString()) == null)
                    {
                        redPoint.OnCreatePoint(MessageTogType.family.ToString(), new RedPoint(m_Ctrl.familyPoint));
                    }
                }
            }
            else
            {
                m_Ctrl.familyPoint.SetActive(tipInfo.haveGuild);
            }

            if (tipInfo.havePVP)
            {
                m_Ctrl.PVPPoint.SetActive(tipInfo.havePVP);
                if (redPoint != null)
                {
                    if (redPoint.GetRedPoint(MessageTogType.PVP.ToString()) == null)
                    {
                        redPoint.OnCreatePoint(MessageTogType.PVP.ToString(), new RedPoint(m_Ctrl.PVPPoint));
                    }
                }
            }
            else
            {
                m_Ctrl.PVPPoint.SetActive(tipInfo.havePVP);
            }

            if (tipInfo.haveFriend)
            {
                m_Ctrl.friendPoint.SetActive(tipInfo.haveFriend);
                if (redPoint != null)
                {
                    if (redPoint.GetRedPoint(MessageTogType.friend.ToString()) == null)
                    {
                        redPoint.OnCreatePoint(MessageTogType.friend.ToString(), new RedPoint(m_Ctrl.friendPoint));
                    }
                }
            }
            else
            {
                m_Ctrl.friendPoint.SetActive(tipInfo.haveFriend);
            }

            if (tipInfo.haveTrade)
            {
                m_Ctrl.exchangePoint.SetActive(tipInfo.haveTrade);
                if (redPoint != null)
                {
                    if (redPoint.GetRedPoint(MessageTogType.exchange.ToString()) == null)
                    {
                        redPoint.OnCreatePoint(MessageTogType.exchange.ToString(), new RedPoint(m_Ctrl.exchangePoint));
                    }
                }
            }
            else
            {
                m_Ctrl.exchangePoint.SetActive(tipInfo.haveTrade);
            }

            if (tipInfo.haveTeam)
            {
                m_Ctrl.teamPoint.SetActive(tipInfo.haveTeam);
                if (redPoint != null)
                {
                    if (redPoint.GetRedPoint(MessageTogType.team.ToString()) == null)
                    {
                        redPoint.OnCreatePoint(MessageTogType.team.ToString(), new RedPoint(m_Ctrl.teamPoint));
                    }
                }
            }
            else
            {
                m_Ctrl.teamPoint.SetActive(tipInfo.haveTeam);
            }
        }
        // Reloads whichever tab is open, now for the new role.
        SetMode(type);
    }

    /// <summary>
    /// Called with a message key from the OnMessageItem event or the refuse-all loop. Keys not in
    /// the current list are ignored; otherwise one count is removed from Message/{rid}/{tab} and
    /// the tab is requested again so the rows match the server.
    /// </summary>
    private void OnMessageItem(long _index)
    {
        if (nowInfo.ContainsKey(_index))
        {
            string path = "Message/" + rid.ToString() + "/" + type.ToString();
            var redPoint = SingletonMono<RedPointManager>.Instance.GetRedPoint(path);
            if (redPoint != null)
            {
                redPoint.OnRemove();
            }           
            SetMode(type);
        }
    }

    private void OnSwitchRoleGetInfo()
    {

    }

    #endregion
    #region 关闭
    /// <summary>
    /// Removes the event and network handlers added in InitEvent, requests fresh message tips,
    /// closes UIWuKaiScreen and releases the uispr_message bundle that OnHuanPi loaded sprites
    /// from.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<SprotoType.Other_GetRoleMessage.response>(GetRoleMessageResponse);
        EventManager.UnRegSprotoEvent<SprotoType.Other_SendRoleMessageToClient.request>(SendRoleMessageToClientResponse);
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageItem.RemoveListener(OnMessageItem);
        ClientSendProtocolMsg.SendGetRoleMessageTip();

        SingletonMono<GameUIManager>.Instance.CloseUI<UIWuKaiScreen>();

        //释放外部图集资源
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"));
    }
    #endregion
}
