/*
 * Runs the auto-talk settings panel for the role taken from the parent UIModifierScreen. It
 * fetches the list at init and again after every add, reorder, toggle or delete response. Each
 * GetAutoTalkToWorldInfo response rebuilds the reusable list, restores the two flags and rebuilds
 * the fee dropdown. Each change goes out through SendAddAutoTalkToWorldInfo with only the relevant
 * argument set; the other arguments are null or 0. A static sort mode, shared with the row
 * screens, lets two clicked rows be swapped through OnSHuaHuanWei. Every listener added in
 * InitEvent is removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieShuoHuaShuoHuaScreen : SubScreenBase
{
    private UIModifierRightBianJieShuoHuaShuoHuaCtrl m_Ctrl;

    private Role role;
    /// <summary>
    /// Local copy of a server flag. The button flips it and sends the new value, and each list
    /// response overwrites it.
    /// </summary>
    private bool btnQiCai;

    private bool btnZiDong;
    /// <summary>
    /// Zero-based selection in the colour dropdown. A new entry gets dropDownYS + 1 as its colour
    /// id.
    /// </summary>
    private int dropDownYS = 0;
    private CommonNewDropDownScreen dropDownScreenYS;
    private int dropDownXiaoHao = 0;
    private CommonNewDuoDropDownScreen dropDownScreenXiaoHao;
    /// <summary>
    /// Set by ShowDepotHuaFei so that the selection it makes in code does not send a fee change
    /// back to the server.
    /// </summary>
    private bool first = false;
    /// <summary>
    /// Delay from the last list response, used to preselect the matching fee entry.
    /// </summary>
    private long delayTime;

    private List<SprotoType.AutoTalkInfo> autoTalks;

    /// <summary>
    /// Field initializers read the config when the screen object is constructed, before OnInit
    /// runs.
    /// </summary>
    private List<string> chatColors = Common.m_Configs.GetConfig().chatColors;
    private Data.ConfigDefine config = Common.m_Configs.GetConfig();

    /// <summary>
    /// Static, so sort mode is shared by all rows and every instance of this screen and outlives
    /// it. OnInit restores the buttons from it.
    /// </summary>
    public static bool isSelect = false;

    /// <summary>
    /// Zero-based index of the first row picked in sort mode, or -1 when no pick is pending.
    /// </summary>
    private long beginIndex = -1;

    public UIModifierRightBianJieShuoHuaShuoHuaScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIModifierRightBianJieShuoHuaShuoHuaCtrl;

        GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, isSelect);
        GameObjectEx.SetActiveEx(m_Ctrl.btnPaiXu, !isSelect);
        GameObjectEx.SetActiveEx(m_Ctrl.btnWC, isSelect);
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);

        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);

        EventManager.RegSprotoEvent<SprotoType.WaiGua_GetAutoTalkToWorldInfo.response>(OnGetAutoTalkToWorldInfo);

        EventManager.RegSprotoEvent<SprotoType.WaiGua_AddAutoTalkToWorldInfo.response>(OnAddAutoTalkToWorldInfo);

        EventManager.OnSHuaHuanWei.AddEventListener(OnSHuaHuanWei);
        EventManager.RegSprotoEvent<SprotoType.WaiGua_AutoTalkToWorldInfoChangeIndex.response>(OnAutoTalkToWorldInfoChangeIndex);
        EventManager.RegSprotoEvent<SprotoType.WaiGua_AutoTalkToWorldInfoOpenOrClose.response>(OnAutoTalkToWorldInfoOpenOrClose);
        EventManager.RegSprotoEvent<SprotoType.WaiGua_AutoTalkToDelWorldInfo.response>(OnAutoTalkToDelWorldInfo);

        m_Ctrl.btnQiCai.onClick.AddListener(() => {
            btnQiCai = !btnQiCai;
            GameObjectEx.SetActiveEx(m_Ctrl.imgQiCai, btnQiCai);
            // Sends only the new btnQiCai flag. The response triggers a fresh list fetch, which
            // confirms the image state.
            ClientSendProtocolMsg.SendAddAutoTalkToWorldInfo(null, null, btnQiCai, 0, 0, role.roleAttr.rid);
        });
        m_Ctrl.btnZiDong.onClick.AddListener(() => {
            btnZiDong = !btnZiDong;
            GameObjectEx.SetActiveEx(m_Ctrl.imgZiDong, btnZiDong);
            ClientSendProtocolMsg.SendAddAutoTalkToWorldInfo(null, btnZiDong, null, 0, 0, role.roleAttr.rid);
        });

        m_Ctrl.btnTianjia.onClick.AddListener(() => {
            // Empty input is ignored. A new entry starts with flg true and the chosen colour, so
            // dropdown index 2 becomes color 3.
            if (!string.IsNullOrEmpty(m_Ctrl.txtHua.text))
            {
                SprotoType.AutoTalkInfo autoTalkInfo = new SprotoType.AutoTalkInfo();
                autoTalkInfo.str = m_Ctrl.txtHua.text;
                autoTalkInfo.color = dropDownYS + 1;
                autoTalkInfo.flg = true;
                ClientSendProtocolMsg.SendAddAutoTalkToWorldInfo(autoTalkInfo,null,null,0,0, role.roleAttr.rid);
            }
        });

        m_Ctrl.btnPaiXu.onClick.AddListener(() => {
            // Entering sort mode hides the action buttons of every row in subScreenList through
            // SetPaiXu.
            isSelect = true;
            GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, isSelect);
            GameObjectEx.SetActiveEx(m_Ctrl.btnPaiXu, !isSelect);
            GameObjectEx.SetActiveEx(m_Ctrl.btnWC, isSelect);
            foreach (var item in m_Ctrl.reuseLayout.subScreenList)
            {
                var screen = item as UIModifierRightBianJieShuoHuaShuoHuaItemScreen;
                screen.SetPaiXu();
            }
        });
        m_Ctrl.btnWC.onClick.AddListener(() => {
            // Leaving sort mode drops any half-made pick. SetPaiXu clears each row's flag and
            // restores its buttons.
            isSelect = false;
            beginIndex = -1;
            GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, isSelect);
            GameObjectEx.SetActiveEx(m_Ctrl.btnPaiXu, !isSelect);
            GameObjectEx.SetActiveEx(m_Ctrl.btnWC, isSelect);
            foreach (var item in m_Ctrl.reuseLayout.subScreenList)
            {
                var screen = item as UIModifierRightBianJieShuoHuaShuoHuaItemScreen;
                screen.SetPaiXu();
            }
        });
    }

    private void InitScreen()
    {
        // The list stays empty until the first response sets cellCount. Each visible cell is
        // filled by onUpdateCell.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIModifierRightBianJieShuoHuaShuoHuaItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;

        // role must be set here before any request, because every send uses role.roleAttr.rid.
        UIModifierScreen screen= ctrl.parentScreen as UIModifierScreen;
        role = screen.role;
        ShowDepot();
        ClientSendProtocolMsg.SendGetAutoTalkToWorldInfo(role.roleAttr.rid);
    }

    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        var screen = subScreen as UIModifierRightBianJieShuoHuaShuoHuaItemScreen;
        // Passes the zero-based position. Rows convert it to one-based when sending.
        screen.Updata(autoTalks[index], index, role);
    }


    private void ShowDepot()
    {
        // index stays 0, so the first colour is preselected. With no configured colours, one
        // placeholder text is listed instead.
        int index = 0;
        List<string> list = new List<string>();
        
        if (chatColors != null && chatColors.Count > 0)
        {
            for (int i = 0; i < chatColors.Count; i++)
            {
                list.Add(chatColors[i]);
            }
        }
        else
        {
            list.Add(LanguageUtil.GetLanguageMsgByID(40000000009L));
        }
        dropDownYS = index;
        CommonNewDropDownScreenParam param = new CommonNewDropDownScreenParam(list, dropDownYS, true, XiaLaType.Yanse2, "dropDownYS");
        if (dropDownScreenYS != null)
            dropDownScreenYS.Destroy();
        dropDownScreenYS = new CommonNewDropDownScreen(m_Ctrl.dropDown, param);
        dropDownScreenYS.Init();
        // Called directly rather than through the event, to sync dropDownYS with the initial
        // selection.
        OnClickDropDownItem("", index, false, "dropDownYS");
    }

    private void ShowDepotHuaFei()
    {
        // This makes the OnClickDropDownItem call below skip sending, so rebuilding after each
        // list response does not write a fee back.
        first = true;
        int index = 0;
        List<string> list = new List<string>();

        if (config.autoTalkFee != null && config.autoTalkFee.Count > 0)
        {
            for (int i = 0; i < config.autoTalkFee.Count; i++)
            {
                string content1 = string.Concat(StringUtil.CurrecyToName((ECurrecyType)config.autoTalkFee[i].currencyType), "  ", config.autoTalkFee[i].currencyValue, "_", config.autoTalkFee[i].serverTime, "min");
                list.Add(content1);
                // Preselects the fee whose serverTime equals delayTime. With no match, entry 0
                // stays selected; if several entries match, the last one wins.
                if(config.autoTalkFee[i].serverTime== delayTime)
                {
                    index = i;
                }

            }
        }
        else
        {
            list.Add(LanguageUtil.GetLanguageMsgByID(40000000009L));
        }
        dropDownXiaoHao = index;
        CommonNewDropDownScreenParam param = new CommonNewDropDownScreenParam(list, dropDownXiaoHao, true, XiaLaType.DuoKuang1, "dropDownXiaoHao");
        if (dropDownScreenXiaoHao != null)
            dropDownScreenXiaoHao.Destroy();
        dropDownScreenXiaoHao = new CommonNewDuoDropDownScreen(m_Ctrl.dropDownXiaoHao, param);
        dropDownScreenXiaoHao.Init();
        OnClickDropDownItem("", index, false, "dropDownXiaoHao");
    }


    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        // sign identifies which dropdown raised the shared OnClickDropDownItem broadcast.
        if (sign == "dropDownYS")
        {
            dropDownYS = index;
        }
        if (sign == "dropDownXiaoHao")
        {
            dropDownXiaoHao = index;
          
            // A user pick sends the chosen entry's serverTime. For example, index 1 sends
            // autoTalkFee[1].serverTime.
            if (!first)
            {
                long delayTime1 = config.autoTalkFee[dropDownXiaoHao].serverTime;

                ClientSendProtocolMsg.SendAddAutoTalkToWorldInfo(null, null, null, delayTime1, 0,role.roleAttr.rid);

            }
            // Cleared on every fee event, so only the one selection right after ShowDepotHuaFei is
            // silent.
            first = false;

        }
    }

    private void OnGetAutoTalkToWorldInfo(SprotoType.WaiGua_GetAutoTalkToWorldInfo.response response)
    {
        autoTalks = response.list;
        // A null list is treated as empty, so cellCount and onUpdateCell stay consistent.
        if (autoTalks == null)
            autoTalks = new List<SprotoType.AutoTalkInfo>();
        m_Ctrl.reuseLayout.cellCount = autoTalks.Count;
        m_Ctrl.reuseLayout.Rebuild(true,false,false,false);

        btnQiCai = response.colorTalkFlg;
        GameObjectEx.SetActiveEx(m_Ctrl.imgQiCai, btnQiCai);
        btnZiDong = response.talkFlg;
        delayTime = response.delayTime;
        GameObjectEx.SetActiveEx(m_Ctrl.imgZiDong, btnZiDong);
        // Rebuilt last, after delayTime is stored, so the matching fee entry is preselected.
        ShowDepotHuaFei();
    }

    private void OnAddAutoTalkToWorldInfo(SprotoType.WaiGua_AddAutoTalkToWorldInfo.response response)
    {
        // Every change response is answered by refetching the whole list, which refreshes the
        // rows, the flags and the fee dropdown.
        ClientSendProtocolMsg.SendGetAutoTalkToWorldInfo(role.roleAttr.rid);
    }

    private void OnAutoTalkToWorldInfoChangeIndex(SprotoType.WaiGua_AutoTalkToWorldInfoChangeIndex.response response)
    {
        ClientSendProtocolMsg.SendGetAutoTalkToWorldInfo(role.roleAttr.rid);
    }

    private void OnAutoTalkToWorldInfoOpenOrClose(SprotoType.WaiGua_AutoTalkToWorldInfoOpenOrClose.response response)
    {
        ClientSendProtocolMsg.SendGetAutoTalkToWorldInfo(role.roleAttr.rid);
    }

    private void OnAutoTalkToDelWorldInfo(SprotoType.WaiGua_AutoTalkToDelWorldInfo.response response)
    {
        ClientSendProtocolMsg.SendGetAutoTalkToWorldInfo(role.roleAttr.rid);
    }


    /// <summary>
    /// Pairs two row clicks in sort mode. The first click stores its index, and clicking the same
    /// row again cancels the pick. A different row sends a swap with both indices made one-based,
    /// so rows 0 and 3 send 1 and 4. After a cancel or a swap, all row markers are cleared.
    /// </summary>
    private void OnSHuaHuanWei(long _index)
    {
        if (beginIndex == -1)
        {
            beginIndex = _index;
            return;
        }
        else if (beginIndex == _index)
        {
            beginIndex = -1;
            foreach (var item in m_Ctrl.reuseLayout.subScreenList)
            {
                var screen = item as UIModifierRightBianJieShuoHuaShuoHuaItemScreen;
                screen.OnSelect(false);
            }
        }
        else
        {
            ClientSendProtocolMsg.SendAutoTalkToWorldInfoChangeIndex(beginIndex + 1, _index + 1, role.roleAttr.rid);
            beginIndex = -1;
            foreach (var item in m_Ctrl.reuseLayout.subScreenList)
            {
                var screen = item as UIModifierRightBianJieShuoHuaShuoHuaItemScreen;
                screen.OnSelect(false);
            }
        }
    }

    private void OnWaiGuaRole(Role _role)
    {
        // Switching role refetches the list for the new role id.
        role = _role;
        ClientSendProtocolMsg.SendGetAutoTalkToWorldInfo(role.roleAttr.rid);
    }

    protected override void OnDestroy()
    {
        // Each removal mirrors a registration in InitEvent, so no handler outlives the screen.
        base.OnDestroy();

        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
        EventManager.UnRegSprotoEvent<SprotoType.WaiGua_GetAutoTalkToWorldInfo.response>(OnGetAutoTalkToWorldInfo);
        EventManager.UnRegSprotoEvent<SprotoType.WaiGua_AddAutoTalkToWorldInfo.response>(OnAddAutoTalkToWorldInfo);
        EventManager.OnSHuaHuanWei.RemoveListener(OnSHuaHuanWei);
        EventManager.UnRegSprotoEvent<SprotoType.WaiGua_AutoTalkToWorldInfoChangeIndex.response>(OnAutoTalkToWorldInfoChangeIndex);
        EventManager.UnRegSprotoEvent<SprotoType.WaiGua_AutoTalkToWorldInfoOpenOrClose.response>(OnAutoTalkToWorldInfoOpenOrClose);
        EventManager.UnRegSprotoEvent<SprotoType.WaiGua_AutoTalkToDelWorldInfo.response>(OnAutoTalkToDelWorldInfo);
    }
}
