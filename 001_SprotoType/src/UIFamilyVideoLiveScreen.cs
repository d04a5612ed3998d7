/*
 * Runs the live tab: on init it prepares two reusable lists, subscribes to two protocol replies
 * and sends both requests. The guild-info reply fills the header (manor name with versus mode,
 * start time) and the top list of guilds. The battle-list reply fills the lower list of battle
 * cells. Each layout then pulls rows back through OnUpdateTopCell or OnUpdateCell by index into
 * the cached lists. Both subscriptions are removed on destroy.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyVideoLiveScreen : SubScreenBase
{
    private UIFamilyVideoLiveCtrl m_Ctrl;

    /// <summary>
    /// Rows for the top list, read by index in OnUpdateTopCell; its order sets the rank numbers
    /// that the top cells show.
    /// </summary>
    List<Other_GetManorFightGuildInfoList.response.guildInfo> guildInfos = new List<Other_GetManorFightGuildInfoList.response.guildInfo>();
    /// <summary>
    /// Replaced wholesale by the reply's list, not appended to.
    /// </summary>
    List<Other_GetManorFightBattleList.response.videosInfo> videos = new List<Other_GetManorFightBattleList.response.videosInfo>();

    public UIFamilyVideoLiveScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIFamilyVideoLiveCtrl;

        // The layouts get their cell types and callbacks with zero cells before any reply can
        // arrive. Handlers are registered before the requests go out, so a reply has somewhere to
        // land.
        InitScreen();
        InitEvent();

        ClientSendProtocolMsg.SendGetManorFightGuildInfoList();
        ClientSendProtocolMsg.SendGetManorFightBattleList();
    }

    private void InitScreen()
    {
        m_Ctrl.topLayout.cellScreenBase = typeof(UIFamilyVideoLiveTopScreen);
        m_Ctrl.topLayout.onUpdateCell = OnUpdateTopCell;
        m_Ctrl.topLayout.cellCount = 0;

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFamilyVideoLiveItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<Other_GetManorFightGuildInfoList.response>(OnGetManorFightGuildInfoList);
        EventManager.RegSprotoEvent<Other_GetManorFightBattleList.response>(OnGetManorFightBattleList);
    }

    /// <summary>
    /// The index comes from the layout, whose cellCount was set from guildInfos.Count, so it stays
    /// inside the list.
    /// </summary>
    void OnUpdateTopCell(SubScreenBase screenBase, int index)
    {
        (screenBase as UIFamilyVideoLiveTopScreen).Updata(guildInfos[index], index);
    }

    void OnUpdateCell(SubScreenBase screenBase, int index)
    {
        (screenBase as UIFamilyVideoLiveItemScreen).Updata(videos[index]);
    }

    void OnGetManorFightGuildInfoList(Other_GetManorFightGuildInfoList.response response)
    {
        // A null reply leaves the list empty and the top layout is rebuilt with zero cells, while
        // the header texts keep their last values.
        guildInfos.Clear();
        if (response != null)
        {
            if (response.manorId > 0)
            {
                // The mode number appears on both sides; for example vsMode 3 gives " 3V3",
                // appended after the localized manor name.
                var _name = string.Format(" {0}V{1}", response.vsMode, response.vsMode);
                var info = Common.m_Configs.GetManorSetByID((int)response.manorId);
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(info.manorName) + _name;
                m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(response.beginDate);
            }
            else
            {
                m_Ctrl.txtName.text = "";
                m_Ctrl.txtTime.text = "";
            }

            // Guilds come from the values of the reply's GuildInfo collection, so that
            // collection's enumeration order becomes the displayed ranking.
            guildInfos.AddRange(response.GuildInfo.Values);
        }

        m_Ctrl.topLayout.cellCount = guildInfos.Count;
        m_Ctrl.topLayout.Rebuild(true);
    }

    void OnGetManorFightBattleList(Other_GetManorFightBattleList.response response)
    {
        // A null or empty reply changes nothing here, so the previously shown battles and cell
        // count remain.
        if (response != null && response.videosInfos.Count > 0)
        {
            videos = response.videosInfos;
            m_Ctrl.reuseLayout.cellCount = videos.Count;
            m_Ctrl.reuseLayout.Rebuild(true);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Other_GetManorFightGuildInfoList.response>(OnGetManorFightGuildInfoList);
        EventManager.UnRegSprotoEvent<Other_GetManorFightBattleList.response>(OnGetManorFightBattleList);
    }
}
