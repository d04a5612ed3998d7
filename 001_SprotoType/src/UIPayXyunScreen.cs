/*
 * Shows a date-based recharge offer. It lists the available dates in a dropdown, shows the
 * selected date's items in three reward lists, and lets the role buy that date's package with cash
 * points. The flow is request driven: `SetRole` (or `OnInit` when a role is already set) asks for
 * dates, and the date reply fills the dropdown and selects the first entry. Selection asks for
 * that date's info, and the info reply splits the items by index, rebuilds the three layouts and
 * sets the buy button state. The buy reply marks the offer as taken. Handlers registered in
 * `InitEvent` are removed in `OnDestroy`.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using SprotoType;

public class UIPayXyunCtrl : UISubCtrlBase
{
    public ReuseLayout reuse1;
    public ReuseLayout reuse2;
    public ReuseLayout reuse3;

    public TextMeshProUGUI txt1;
    public TextMeshProUGUI txt2;
    public TextMeshProUGUI txt3;

    public CommonDropDown dropDown;
    public Button btn;
    public Image img;
    public TextMeshProUGUI txtCash;
}

public class UIPayXyunScreen : SubScreenBase
{
    UIPayXyunCtrl m_Ctrl;

    /// <summary>
    /// Index into `dateList` of the selected date; the buy request and the info request both read
    /// it.
    /// </summary>
    private int clickItem = 0;
    private Role role;
    private CommonDropDownScreen dropDownScreen;

    /// <summary>
    /// Replaced wholesale by each date reply. Its order matches the dropdown strings, so a dropdown
    /// index maps straight to a date.
    /// </summary>
    private List<long> dateList = new List<long>();

    private List<EveryRechargeItemList> itemLists;

    /// <summary>
    /// The three item lists are kept as fields and cleared and refilled per info reply, because the
    /// layout callbacks index into them using the cell counts set from their sizes.
    /// </summary>
    private List<EveryRechargeItemList> itemList1 = new List<EveryRechargeItemList>();

    private List<EveryRechargeItemList> itemList2 = new List<EveryRechargeItemList>();

    private List<EveryRechargeItemList> itemList3 = new List<EveryRechargeItemList>();

    /// <summary>
    /// Price of the currently shown date, taken from the last info reply and checked against the
    /// role's cash points on buy.
    /// </summary>
    private long cash;

    public UIPayXyunScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPayXyunCtrl;
        InitEvent();
        InitScreen();
        
        // The dates are requested here only when `SetRole` ran before `OnInit`; otherwise
        // `SetRole` sends the same request itself.
        if(role != null)
        {
            ClientSendProtocolMsg.SendLotteryEveryRechargeDate();
        }       
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<Lottery_LotteryEveryRechargeDate.response>(OnLotteryEveryRechargeDate);
        EventManager.RegSprotoEvent<Lottery_LotteryEveryRechargeInfo.response>(OnLotteryEveryRechargeInfo);
        EventManager.RegSprotoEvent<Lottery_LotteryEveryRechargeBuy.response>(OnLotteryEveryRechargeBuy);
        // The dropdown event is shared by every dropdown, so the handler filters on the "Xyun"
        // sign passed when this dropdown is built.
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        m_Ctrl.btn.onClick.AddListener(delegate ()
        {
            // Clicks do nothing until a role has been set.
            if (role != null)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(40000000107),delegate(EResult result)
                {
                    if (result == EResult.Yes)
                    {
                        // A balance strictly below the price blocks the purchase with a tip; an
                        // equal balance proceeds (cash 100, cashPoint 100 sends the buy).
                        if(role.roleAttr.cashPoint < cash)
                        {
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                            return;
                        }
                        // The date is read at confirm time, so it is the date selected when Yes is
                        // pressed.
                        ClientSendProtocolMsg.SendLotteryEveryRechargeBuy(dateList[clickItem], role.roleAttr.rid);
                    }
                }), true);
            }
        });
    }

    private void InitScreen()
    {
        // Each layout starts with zero cells and gets its real count only when an info reply
        // arrives.
        m_Ctrl.reuse1.cellScreenBase = typeof(UIPayXyunItemScreen);
        m_Ctrl.reuse1.onUpdateCell = OnUpdate1;
        m_Ctrl.reuse1.cellCount = 0;

        m_Ctrl.reuse2.cellScreenBase = typeof(UIPayXyunItemScreen);
        m_Ctrl.reuse2.onUpdateCell = OnUpdate2;
        m_Ctrl.reuse2.cellCount = 0;

        m_Ctrl.reuse3.cellScreenBase = typeof(UIPayXyunItemScreen);
        m_Ctrl.reuse3.onUpdateCell = OnUpdate3;
        m_Ctrl.reuse3.cellCount = 0;
    }

    private void OnUpdate1(SubScreenBase subScreen, int index)
    {
        (subScreen as UIPayXyunItemScreen).Updata(itemList1[index]);
    }

    private void OnUpdate2(SubScreenBase subScreen, int index)
    {
        (subScreen as UIPayXyunItemScreen).Updata(itemList2[index]);
    }

    private void OnUpdate3(SubScreenBase subScreen, int index)
    {
        (subScreen as UIPayXyunItemScreen).Updata(itemList3[index]);
    }

    /// <summary>
    /// Rebuilds the dropdown from `dateList`, turning each Unix time into display text. A null or
    /// empty list hides the dropdown and requests nothing.
    /// </summary>
    private void ShowDepot()
    {
        List<string> strings = new List<string>();
        if (dateList != null && dateList.Count > 0)
        {
            for(int i = 0; i < dateList.Count; i++)
            {
                strings.Add(TimeUtil.ConvertUnixTimeToString(dateList[i]));
            }
            CommonDropDownScreenParam param = new CommonDropDownScreenParam(strings, clickItem, false, "Xyun");
            if (dropDownScreen != null)
            {
                // The previous dropdown screen is destroyed before a new one is bound to the same
                // ctrl, so only one screen drives it.
                dropDownScreen.Destroy();
            }
            dropDownScreen = new CommonDropDownScreen(m_Ctrl.dropDown, param);
            dropDownScreen.Init();
            //默认选中第一个
            OnClickDropDownItem(strings[0], 0, false, "Xyun");
            m_Ctrl.dropDown.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.dropDown.SetActiveEx(false);
        }     

    }

    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        // Ignores dropdown events raised by other dropdowns.
        if(sign == "Xyun")
        {
            clickItem = index;
            // The count check keeps a stale or out-of-range index from reaching `dateList`.
            // Without a role no request is sent, but the index is still stored.
            if(role != null && dateList.Count > clickItem)
            {
                ClientSendProtocolMsg.SendLotteryEveryRechargeInfo(dateList[clickItem], role.roleAttr.rid);
            }
        }      
    }

    private void OnLotteryEveryRechargeDate(Lottery_LotteryEveryRechargeDate.response response)
    {
        // The reply's list becomes the field itself. A null list leads `ShowDepot` to hide the
        // dropdown.
        dateList = response.dateList;
        ShowDepot();
    }

    private void OnLotteryEveryRechargeInfo(Lottery_LotteryEveryRechargeInfo.response response)
    {
        itemLists = response.itemList;
        itemList1.Clear();
        itemList2.Clear();
        itemList3.Clear();
        // Items go to list 1, 2 or 3 by their `index` value; any other index value is dropped and
        // shown nowhere.
        foreach (var item in itemLists)
        {
            if (item.index == 1)
            {
                itemList1.Add(item);
            }
            if (item.index == 2)
            {
                itemList2.Add(item);
            }
            if (item.index == 3)
            {
                itemList3.Add(item);
            }
        }
        // Each cell count is set before its `Rebuild` so the update callbacks never index past the
        // refilled list.
        m_Ctrl.reuse1.cellCount = itemList1.Count;
        m_Ctrl.reuse1.Rebuild(true);
        m_Ctrl.reuse2.cellCount = itemList2.Count;
        m_Ctrl.reuse2.Rebuild(true);
        m_Ctrl.reuse3.cellCount = itemList3.Count;
        m_Ctrl.reuse3.Rebuild(true);
        cash = response.cash;        
        // `isOver` wins over `getFlg`: an ended offer hides both the button and the bought image.
        // A bought offer shows the image. Otherwise the price text (message 40000000075 with the
        // cash amount) and the buy button are shown.
        if (response.isOver)
        {
            m_Ctrl.btn.SetActiveEx(false);
            m_Ctrl.img.SetActiveEx(false);
        }
        else if (response.getFlg)
        {
            m_Ctrl.btn.SetActiveEx(false);
            m_Ctrl.img.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.txtCash.text = LanguageUtil.GetLanguageMsgByID(40000000075, response.cash);
            m_Ctrl.btn.SetActiveEx(true);
            m_Ctrl.img.SetActiveEx(false);
        }

        // The titles are blanked first so a group missing from this reply does not keep the
        // previous date's name.
        m_Ctrl.txt1.text = "";
        m_Ctrl.txt2.text = "";
        m_Ctrl.txt3.text = "";
        var rewardList = response.rewardList;
        if(rewardList != null && rewardList.Count > 0)
        {
            foreach (var item in rewardList)
            {
                // When several reward entries share an index, the last one iterated sets that
                // title.
                if(item.Value.index == 1)
                {
                    m_Ctrl.txt1.text = item.Value.name;
                }
                if (item.Value.index == 2)
                {
                    m_Ctrl.txt2.text = item.Value.name;
                }
                if (item.Value.index == 3)
                {
                    m_Ctrl.txt3.text = item.Value.name;
                }
            }
        }
    }

    /// <summary>
    /// Any buy reply is treated as success: the button hides and the bought image shows, without
    /// reading the response.
    /// </summary>
    private void OnLotteryEveryRechargeBuy(Lottery_LotteryEveryRechargeBuy.response response)
    {
        m_Ctrl.btn.SetActiveEx(false);
        m_Ctrl.img.SetActiveEx(true);
    }

    /// <summary>
    /// Stores the role used by all later requests and starts the flow by asking for the date list.
    /// </summary>
    public void SetRole(Role _role)
    {
        role = _role;
        ClientSendProtocolMsg.SendLotteryEveryRechargeDate();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Lottery_LotteryEveryRechargeDate.response>(OnLotteryEveryRechargeDate);
        EventManager.UnRegSprotoEvent<Lottery_LotteryEveryRechargeInfo.response>(OnLotteryEveryRechargeInfo);
        EventManager.UnRegSprotoEvent<Lottery_LotteryEveryRechargeBuy.response>(OnLotteryEveryRechargeBuy);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
    }
}
