/*
 * Shows the trade record dates for one type at a time: pets (type 2) or items (type 1). Switching
 * a toggle calls SetMode, which hides the list and asks the server for dates.
 * OnNewShopGetRecordDate sorts the dates newest first and groups them by year-month into dateYM.
 * ShowDepot then rebuilds the month drop-down and selects its first month. OnClickDropDownItem
 * puts that month's dates into newDateList, which onUpdate reads by index to fill each reused
 * cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;

public class UIBourseRecordScreen : SubScreenBase
{
    private UIBourseRecordCtrl m_Ctrl;

    private int type = 0;//类型 1物品 2精灵
    CommonDropDownScreen dropDownScreen;
    int OnClickItem = 0;
    List<string> dateList = new List<string>();
    /// <summary>
    /// Maps a "year-month" key to the full date strings in that month, kept in the newest-first
    /// order of dateList.
    /// </summary>
    Dictionary<string, List<string>> dateYM = new Dictionary<string, List<string>>();

    /// <summary>
    /// Dates of the selected month; its count becomes the cell count, and onUpdate reads it by cell
    /// index.
    /// </summary>
    List<string> newDateList = new List<string>();

    public UIBourseRecordScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl,parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseRecordCtrl;
        InitEvent();
        InitScreen();
        // Runs after InitEvent, so the toggle's listener is attached before the pet toggle is
        // switched on.
        m_Ctrl.togPet.NewIsOn = true;
    }
    void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.Other_NewShopGetRecordDate.response>(OnNewShopGetRecordDate);
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        m_Ctrl.togPet.onValueChanged.AddListener((v) => { if (v) { SetMode(2); } });
        m_Ctrl.togItem.onValueChanged.AddListener((v) => { if (v) { SetMode(1); } });
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBourseRecordItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;

    }

    private void onUpdate(SubScreenBase subScreenBase, int index)
    {
        var screen = subScreenBase as UIBourseRecordItemScreen;
        screen.Updata(newDateList[index],type);
    }

    private void SetMode(int newType)
    {
        type = newType;
        // The list stays hidden from the request until a drop-down month is selected after the
        // reply.
        m_Ctrl.reuseLayout.SetActiveEx(false);
        ClientSendProtocolMsg.SendNewShopGetRecordDate(type);
    }


    /// <summary>
    /// 获取交易记录
    /// </summary>
    /// <param name="response"></param>
    private void OnNewShopGetRecordDate(SprotoType.Other_NewShopGetRecordDate.response response)
    {
        if (response != null)
        {
            dateList.Clear();
            dateYM.Clear();
            // A reply whose type differs from the current mode leaves both collections empty, so
            // ShowDepot hides the drop-down.
            if (type == response.type)
            {
                dateList.AddRange(response.dateList);
                dateList.Sort((a, b) =>
                {
                    // Comparing b before a sorts in descending order, so the most recent date
                    // comes first.
                    return GetTimeStamp(b).CompareTo(GetTimeStamp(a));
                });
                foreach (var item in dateList)
                {
                    var strS = item.Split("-");
                    // Only strings with at least three dash-separated parts are grouped; the key
                    // is built from their first two parts.
                    if (strS.Length > 2)
                    {
                        var str = $"{strS[0]}-{strS[1]}";
                        if (dateYM.ContainsKey(str))
                        {
                            dateYM[str].Add(item);
                        }
                        else
                        {
                            dateYM.Add(str, new List<string>() { item });
                        }
                    }
                }
            }
            ShowDepot();
        }
    }

    /// <summary>
    /// Splits a date string into year, month and day and returns the seconds between that day and
    /// 1970-01-01 08:00, used only as a sort key.
    /// </summary>
    int GetTimeStamp(string str)
    {
        var strS = str.Split("-");
        int year = 0;
        int month = 0;
        int day = 0;
        if (strS.Length > 0)
        {
            year = int.Parse(strS[0]);
        }
        if (strS.Length > 1)
        {
            month = int.Parse(strS[1]);
        }
        if (strS.Length > 2)
        {
            day = int.Parse(strS[2]);
        }
        DateTime dt = new DateTime(year, month, day)  ;
        DateTime dt1970 = new DateTime(1970, 1, 1, 8, 0, 0);
        return Convert.ToInt32((dt - dt1970).TotalSeconds);
    }

    private void ShowDepot()
    {
        List<string> names = new List<string>();
        if (dateYM != null && dateYM.Count>0)
        {
            foreach (var item in dateYM)
            {
                names.Add(item.Key);
            }
            // Each rebuild starts at the first month, which is the newest because keys were added
            // while walking the newest-first list.
            OnClickItem = 0;
            CommonDropDownScreenParam param = new CommonDropDownScreenParam(names, OnClickItem, false, "BourseRecord");
            if (dropDownScreen != null)
            {
                // The previous drop-down is destroyed before a new one is built for the fresh
                // month names.
                dropDownScreen.Destroy();
            }
            dropDownScreen = new CommonDropDownScreen(m_Ctrl.dropDown, param);
            dropDownScreen.Init();
            m_Ctrl.dropDown.SetActiveEx(true);
            // Calls the handler directly with index 0 and the matching sign, so the first month's
            // dates show without a user click.
            OnClickDropDownItem("", 0, false, "BourseRecord");
        }
        else
        {
            m_Ctrl.dropDown.SetActiveEx(false);
        }
    }

    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        // The drop-down click event is shared, so only events tagged "BourseRecord" are handled
        // here.
        if (sign != "BourseRecord")
        {
            return;
        }
        OnClickItem = index;
        // The index lines up with the drop-down because names were built by walking dateYM in the
        // same order.
        newDateList = dateYM.ElementAt(index).Value;
        m_Ctrl.reuseLayout.SetActiveEx(true);
        m_Ctrl.reuseLayout.cellCount = newDateList.Count;
        m_Ctrl.reuseLayout.Rebuild(true);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Both handlers are removed here; they were registered in InitEvent.
        EventManager.UnRegSprotoEvent<SprotoType.Other_NewShopGetRecordDate.response>(OnNewShopGetRecordDate);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
    }
}
