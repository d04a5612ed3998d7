/*
 * Declares the billboard window's control holder, the brawl ranking panels and the lucky ranking
 * controls. The brawl down screen requests the available periods, builds a drop-down labelled by
 * ordinal, and on each choice requests that period's MVP ranking, shows its start and end times
 * and lists the rows. The brawl right screen listens to the same ranking response and shows the
 * first-ranked player's model, name and guild. Both screens register their server handlers in
 * OnInit and remove them in OnDestroy.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 榜单
/// </summary>
public class UIBillboardCtrl : UICtrlBase
{
    public Button btnClose;
    /// <summary>
    /// Tab toggles. The fields below hold one down/right control pair per ranking kind.
    /// </summary>
    public List<ToggleBase> toggles;
    public Button tips;
    //庄园
    public UIBillboardManorDownCtrl manorDownCtrl;
    public UIBillboardManorRightCtrl manorRightCtrl;
    //宠物
    public UIBillboardPetDownCtrl petDownCtrl;
    public UIBillboardPetRightCtrl petRightCtrl;
    //乱斗排行
    public UIBillboardLuanDouDownCtrl luanDouDownCtrl;
    public UIBillboardLuanDouRightCtrl luanDouRightCtrl;
    //幸运排行
    public UIBillboardLuckyDownCtrl luckyDownCtrl;
    public UIBillboardLuckyRightCtrl luckyRightCtrl;
    //切磋 充值
    public UIBillboardCongZhiDownCtrl zhiDownCtrl;
    /// <summary>
    /// Typed as UIBillboardCongZhiRightCtrl, the control of the recharge tab's side panel.
    /// </summary>
    public UIBillboardCongZhiRightCtrl zhiDownItemCtrl;

    public UIImgHuanPi huanPi;

}

/// <summary>
/// 乱斗排行
/// </summary>
public class UIBillboardLuanDouDownCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI txtStart;
    public TextMeshProUGUI txtEnd;
    public CommonDropDown dropDown;
    public TextMeshProUGUI txtMe;
    public TextMeshProUGUI txtTop;
}

public class UIBillboardLuanDouDownScreen : SubScreenBase
{
    public UIBillboardLuanDouDownScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    UIBillboardLuanDouDownCtrl m_Ctrl;
    /// <summary>
    /// Period strings from the server. Each is split on '-' into Unix start and end times.
    /// </summary>
    private List<string> dateList;
    /// <summary>
    /// Index of the chosen drop-down entry. It is given to the drop-down as its initial selection
    /// when the drop-down is rebuilt.
    /// </summary>
    private int OnClickItem = 0;
    private CommonDropDownScreen dropDownScreen;
    /// <summary>
    /// Current ranking rows. List order gives the displayed rank, index + 1.
    /// </summary>
    private List<SprotoType.NewRank_GetRandPkMvpRankInfo.response.getRandPkMvpRankInfo> getRandPkMvpRankInfos;
    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIBillboardLuanDouDownCtrl;
        InitEvent();
        this.InitScreen();

        // Handlers are registered before the period request goes out.
        ClientSendProtocolMsg.SendGetRandPkMvpRankDateInfo();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.NewRank_GetRandPkMvpRankDateInfo.response>(OnGetRandPkMvpRankDateInfo);
        EventManager.RegSprotoEvent<SprotoType.NewRank_GetRandPkMvpRankInfo.response>(OnGetRandPkMvpRankInfo);
        // Drop-down clicks arrive as a shared global event and are filtered by sign in the
        // handler.
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
    }
    private void InitScreen()
    {
        this.m_Ctrl.reuseLayout.cellScreenBase = typeof(CreateFamilyItemScreen);
        this.m_Ctrl.reuseLayout.onUpdateCell = this.OnUpdate;
        this.m_Ctrl.reuseLayout.cellCount = 0;
    }
    /// <summary>
    /// The row rank is index + 1. MVP count and total damage fill the next two columns, and the
    /// last three are left blank.
    /// </summary>
    private void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as CreateFamilyItemScreen).UpdateItem(index + 1, getRandPkMvpRankInfos[index].name, getRandPkMvpRankInfos[index].mvpTimes.ToString(), getRandPkMvpRankInfos[index].allDamge.ToString(), "", "", "");
    }

    /// <summary>
    /// Hides the personal line, then shows it only if the logged-in role is in the list, with its
    /// name and 1-based rank. For example, a match at index 2 shows rank 3. If the role is absent,
    /// txtTop keeps its previous text.
    /// </summary>
    private void MeTop()
    {
        GameObjectEx.SetActiveEx(this.m_Ctrl.txtMe, false);
        if (getRandPkMvpRankInfos!= null &&getRandPkMvpRankInfos.Count > 0)
        {
            for (int i = 0; i < getRandPkMvpRankInfos.Count; i++)
            {
                if (getRandPkMvpRankInfos[i].rid == Role.curLoginRid)
                {
                    this.m_Ctrl.txtTop.text = string.Format("{0}  {1}", getRandPkMvpRankInfos[i].name, i+1);
                    GameObjectEx.SetActiveEx(this.m_Ctrl.txtMe, true);
                    return;
                }
            }
        }       
    }
    /// <summary>
    /// Labels the entries by ordinal rather than by date: entry i becomes language message 71286
    /// filled with NumberToChinese(i + 1). Any existing drop-down is destroyed before a new one is
    /// built. The method then simulates choosing entry 0 to load the first period. With no periods,
    /// the drop-down is hidden.
    /// </summary>
    private void ShowDepot()
    {
        if (dateList != null && dateList.Count > 0)
        {
            CommonDropDownScreenParam commonDropDownScreenParam;
            List<string> list = new List<string>();
            for (int i = 0; i < dateList.Count; i++)
            {
                var data = LanguageUtil.GetLanguageMsgByID(71286, StringUtil.NumberToChinese(i + 1));
                list.Add(data);
            }
            commonDropDownScreenParam = new CommonDropDownScreenParam(list, OnClickItem, false, "LuandouTop");
            if (this.dropDownScreen != null)
            {
                this.dropDownScreen.Destroy();
            }
            this.dropDownScreen = new CommonDropDownScreen(this.m_Ctrl.dropDown, commonDropDownScreenParam);
            this.dropDownScreen.Init();
            GameObjectEx.SetActiveEx(this.m_Ctrl.dropDown, true);
            this.OnClickDropDownItem("", 0, false, "LuandouTop");
        }
        else
        {
            GameObjectEx.SetActiveEx(this.m_Ctrl.dropDown, false);
        }
    }  
  
    private void OnGetRandPkMvpRankDateInfo(SprotoType.NewRank_GetRandPkMvpRankDateInfo.response response)
    {
        if (response != null)
        {
            dateList = response.dateList;
            this.ShowDepot();
        }
        
    }

    private void OnGetRandPkMvpRankInfo(SprotoType.NewRank_GetRandPkMvpRankInfo.response response)
    {
        if (response != null)
        {
            getRandPkMvpRankInfos = response.rankList;
            GameObjectEx.SetActiveEx(this.m_Ctrl.reuseLayout, true);
            // The list was hidden when the period was chosen and reappears here with one cell per
            // row. A null response leaves it hidden.
            this.m_Ctrl.reuseLayout.cellCount = getRandPkMvpRankInfos.Count;
            this.m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        }
        MeTop();
    }

    /// <summary>
    ///  点击下拉 刷新
    /// </summary>
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        // Only events tagged LuandouTop belong to this panel.
        if (sign != "LuandouTop")
        {
            return;
        }
        // Ignored while this panel is inactive or before any periods have arrived.
        if (this.m_Ctrl.gameObject.activeSelf && dateList != null && dateList.Count > 0)
        {
            // Hides the list until the new ranking arrives, so the previous period's rows are not
            // shown.
            GameObjectEx.SetActiveEx(this.m_Ctrl.reuseLayout, false);
            OnClickItem = index;
            ClientSendProtocolMsg.SendGetRandPkMvpRankInfo(dateList[OnClickItem]);
            // For example, "1700000000-1700600000" sets both times. A string without '-' sets only
            // the start and leaves the end text unchanged.
            var dateTimeList = dateList[OnClickItem].Split("-");
            if (dateTimeList.Length > 0)
            {
                this.m_Ctrl.txtStart.text = TimeUtil.ConvertUnixTimeToString(long.Parse(dateTimeList[0]), false, false, false); 
            }
            if (dateTimeList.Length > 1)
            {
                this.m_Ctrl.txtEnd.text = TimeUtil.ConvertUnixTimeToString(long.Parse(dateTimeList[1]), false, false, false);

            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.NewRank_GetRandPkMvpRankDateInfo.response>(OnGetRandPkMvpRankDateInfo);
        EventManager.UnRegSprotoEvent<SprotoType.NewRank_GetRandPkMvpRankInfo.response>(OnGetRandPkMvpRankInfo);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
    }
}

/// <summary>
/// 乱斗排行
/// </summary>
public class UIBillboardLuanDouRightCtrl : UISubCtrlBase
{
    public RawImage raw;

    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtFamily;

    public ReuseLayout reuseLayout;

}

public class UIBillboardLuanDouRightScreen : SubScreenBase
{
    public UIBillboardLuanDouRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    UIBillboardLuanDouRightCtrl m_Ctrl;
    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIBillboardLuanDouRightCtrl;
        GameObjectEx.SetActiveEx(this.m_Ctrl.raw, false);
        this.m_Ctrl.txtName.text = "";
        this.m_Ctrl.txtFamily.text = "";
        EventManager.RegSprotoEvent<SprotoType.NewRank_GetRandPkMvpRankInfo.response>(OnGetRandPkMvpRankInfo);
        this.InitScreen();
    }

    private void InitScreen()
    {
        this.m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBillboardLuanDouRightItemScreen);
        this.m_Ctrl.reuseLayout.onUpdateCell = this.OnUpdate;
        this.m_Ctrl.reuseLayout.cellCount = 0;
    }
    private void OnUpdate(SubScreenBase subScreen, int index)
    {
    }

    /// <summary>
    /// Hides the previous MVP model first. A non-empty list shows the first entry's model, name and
    /// guild, and an empty list clears them. A null response only hides the model.
    /// </summary>
    private void OnGetRandPkMvpRankInfo(SprotoType.NewRank_GetRandPkMvpRankInfo.response response)
    {
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("LuanDouTopMVP");
        if (response != null)
        {
            if (response.rankList.Count>0)
            {
                SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("LuanDouTopMVP", this.m_Ctrl.raw, response.rankList[0].imageId, response.rankList[0].ridePetImage, 1, 3, 0, 0, 0, true, 1.3f, EUnityLayer.NewUiRole, 0, 0, null, 0);
                GameObjectEx.SetActiveEx(this.m_Ctrl.raw, true);
                this.m_Ctrl.txtName.text = response.rankList[0].name;
                this.m_Ctrl.txtFamily.text = response.rankList[0].guildName;
                return;
            }
            GameObjectEx.SetActiveEx(this.m_Ctrl.raw, false);
            this.m_Ctrl.txtName.text = "";
            this.m_Ctrl.txtFamily.text = "";
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.NewRank_GetRandPkMvpRankInfo.response>(OnGetRandPkMvpRankInfo);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("LuanDouTopMVP");
    }

}

/// <summary>
/// 乱斗排行
/// </summary>
public class UIBillboardLuanDouRightItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTile;
    public UICommonItemCtrl itemCtrl;
    public Transform trans;


}

public class UIBillboardLuanDouRightItemScreen : SubScreenBase
{
    public UIBillboardLuanDouRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    UIBillboardLuanDouRightItemCtrl m_Ctrl;
    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIBillboardLuanDouRightItemCtrl;
    }

    public void Updata()
    {

    }

}

/// <summary>
/// 幸运
/// </summary>
public class UIBillboardLuckyDownCtrl : UISubCtrlBase
{
    /// <summary>
    /// Same field layout as UIBillboardLuanDouDownCtrl: a list, a period drop-down, start and end
    /// texts, and a personal rank line.
    /// </summary>
    public ReuseLayout reuseLayout;
    public CommonDropDown dropDown;
    public TextMeshProUGUI txtStart;
    public TextMeshProUGUI txtEnd;
    public TextMeshProUGUI txtMe;
    public TextMeshProUGUI txtTop;

}

public class UIBillboardLuckyRightCtrl : UISubCtrlBase
{
    /// <summary>
    /// Same fields as UIBillboardLuanDouRightCtrl: a model preview, name and guild texts, and a
    /// list.
    /// </summary>
    public RawImage raw;

    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtFamily;

    public ReuseLayout reuseLayout;

}

public class UIBillboardLuckyRightItemCtrl : UISubCtrlBase
{
    /// <summary>
    /// Same fields as UIBillboardLuanDouRightItemCtrl.
    /// </summary>
    public TextMeshProUGUI txtTile;
    public UICommonItemCtrl itemCtrl;
    public Transform trans;
}
