/*
 * Runs the newspaper tab. On init it requests the newspaper date list; each reply is sorted newest
 * first, becomes the dropdown and loads the newest paper. Each paper response shows the MVP model,
 * name and win count, refills the ranking rows and looks up the logged-in role's rank. Dropdown
 * clicks arrive through a shared event and are filtered by the "MeleeNews" sign. OnDestroy
 * unregisters all handlers and hides the MVP model.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeNewspaperScreen : SubScreenBase
{
    private UIMeleeNewspaperCtrl m_Ctrl;
    private CommonDropDownScreen dropDownScreen;
    /// <summary>
    /// Newspaper dates from the server, sorted newest first; dropdown entry i requests
    /// timesInfos[i].
    /// </summary>
    List<RandomPkRec_GetRandomPkNewspaperDateList.response.timesInfo> timesInfos;
    /// <summary>
    /// One list instance, cleared and refilled per paper, so the layout's OnUpdate always reads the
    /// current rows.
    /// </summary>
    List<RandomPkRec_RandomPkPaper.response.roleFightInfo> roleFightInfos = new List<RandomPkRec_RandomPkPaper.response.roleFightInfo>();
    /// <summary>
    /// Last clicked dropdown index, handed to a rebuilt dropdown as its initial selection.
    /// </summary>
    private int OnClickItem = 0;

    public UIMeleeNewspaperScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeleeNewspaperCtrl;
        InitEvent();
        InitScreen();
        ClientSendProtocolMsg.SendGetRandomPkNewspaperDateList();
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIMeleeNewspaperItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    void InitEvent()
    {
        EventManager.RegSprotoEvent<RandomPkRec_GetRandomPkNewspaperDateList.response>(OnGetRandomPkNewspaperDateList);
        EventManager.RegSprotoEvent<RandomPkRec_RandomPkPaper.response>(OnRandomPkPaper);
        //参加鹿战-报纸-下拉列表
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
    }

    void ShowDepot()
    {
        List<string> list = new List<string>();
        if (timesInfos != null && timesInfos.Count>0)
        {
            for (int i = 0; i < timesInfos.Count; i++)
            {
                list.Add(string.Format("{0}-{1}-{2}", timesInfos[i].year, timesInfos[i].month, timesInfos[i].day));
            }
            var param = new CommonDropDownScreenParam(list, OnClickItem, false, "MeleeNews");
            // A later date list rebuilds the dropdown, so the previous one is destroyed first.
            dropDownScreen?.Destroy();
            dropDownScreen = new CommonDropDownScreen(m_Ctrl.dropdown, param);
            dropDownScreen.Init();
            m_Ctrl.dropdown.SetActiveEx(true);
            // Acts as a click on entry 0, the newest date, so the first paper loads without user
            // input; it does nothing if the panel is inactive at that moment.
            OnClickDropDownItem("",0,false, "MeleeNews");
        }
        else
            m_Ctrl.dropdown.SetActiveEx(false);
    }

    void OnUpdate(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIMeleeNewspaperItemScreen).Updata(roleFightInfos[index], index);
    }

    void OnGetRandomPkNewspaperDateList(RandomPkRec_GetRandomPkNewspaperDateList.response response)
    {
        timesInfos = response.timeList;
        // Sorts in place by beginDate, descending, so index 0 is the latest issue.
        timesInfos.Sort((a, b) => { return b.beginDate.CompareTo(a.beginDate); });
        ShowDepot();
    }

    void ShowMeTop()
    {
        // Hidden first, so the label stays off when the role is absent from the ranking.
        m_Ctrl.txtMe.SetActiveEx(false);
        if (roleFightInfos!=null && roleFightInfos.Count>0)
        {
            for (int i = 0; i < roleFightInfos.Count; i++)
            {
                if (roleFightInfos[i].rid == Role.curLoginRid)
                {
                    // Name, three spaces, then the 1-based position; the third entry shows rank 3.
                    m_Ctrl.txtMeTop.text = roleFightInfos[i].roleName + "   " + (i + 1).ToString();
                    m_Ctrl.txtMe.SetActiveEx(true);
                    break;
                }
            }
        }
    }

    //获取到最新一届的报纸信息,消息更新
    void OnRandomPkPaper(RandomPkRec_RandomPkPaper.response response)
    {
        // Hidden before the MVP check, so the previous model also disappears when the new paper
        // has no MVP image.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("LuanDouMVP");
        // With a null response or an mvpImageId of 0, the rows are not refilled and the layout
        // hidden by the dropdown click stays hidden, while ShowMeTop searches the previous rows.
        if (response!=null && response.mvpInfo.mvpImageId>0)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("LuanDouMVP", m_Ctrl.raw, response.mvpInfo.mvpImageId, response.mvpInfo.mvpRideImageId,
                1, 3, 0, 0, 0, true, 1.3f, EUnityLayer.NewUiRole);
            m_Ctrl.raw.SetActiveEx(true);
            m_Ctrl.txtName.text = response.mvpInfo.mvpName;
            m_Ctrl.txtNum.text = response.mvpInfo.mvpWinNum.ToString();

            roleFightInfos.Clear();
            roleFightInfos.AddRange(response.roleFightInfoList);

            m_Ctrl.reuseLayout.SetActiveEx(true);
            m_Ctrl.reuseLayout.cellCount = roleFightInfos.Count;
            m_Ctrl.reuseLayout.Rebuild();
        }
        ShowMeTop();
    }
    /// <summary>
    /// 鹿战报纸下拉列表
    /// </summary>
    private void OnClickDropDownItem(string content, int index, bool lockStatus, string sign)
    {
        if (sign!="MeleeNews")
        {
            return;
        }

        // Ignored while the panel is inactive or before a date list arrives; otherwise the list is
        // hidden until the paper reply refills it.
        if (m_Ctrl.gameObject.activeSelf && timesInfos != null && timesInfos.Count > 0)
        {
            m_Ctrl.reuseLayout.SetActiveEx(false);
            OnClickItem = index;
            ClientSendProtocolMsg.SendRandomPkPaper(timesInfos[OnClickItem].beginDate);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<RandomPkRec_GetRandomPkNewspaperDateList.response>(OnGetRandomPkNewspaperDateList);
        EventManager.UnRegSprotoEvent<RandomPkRec_RandomPkPaper.response>(OnRandomPkPaper);
        //参加鹿战-报纸-下拉列表
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);

        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("LuanDouMVP");
    }
}
