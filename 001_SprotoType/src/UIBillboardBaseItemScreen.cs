/*
 * Holds a foldable billboard list cell and the recharge ranking panel. The cell shows a pet
 * group's name, icon and an optional count, and passes its index to its FoldReuseLayout when
 * clicked. The panel registers two server response handlers and a local rank-time listener, then
 * requests the period list. Periods fill one list and the first cell is selected; a selected
 * period updates the title and sends a further request with its end date. Ranking responses put
 * entries 0 to 2 into three role previews and the rest into a second list, starting at fourth
 * place.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;



public class UIBillboardBaseItemCtrl : UISubCtrlBase
{
    public Image icon;
    public TextMeshProUGUI _name;
    public Button btn;
    /// <summary>
    /// Optional: UpdataItem writes the count only when this reference is assigned.
    /// </summary>
    public TextMeshProUGUI symbol;
}

public class UIBillboardBaseItemScreen : SubScreenBase
{
    private UIBillboardBaseItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    /// <summary>
    /// Comes from the cell parameter's reuseLayout, which must be a FoldReuseLayout for the click
    /// handler to reach ChangeCell.
    /// </summary>
    private FoldReuseLayout reuseLayout;
    public UIBillboardBaseItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIBillboardBaseItemCtrl;
        this.m_Param = this.param as ScrollCellParameter;
        this.reuseLayout = this.m_Param.reuseLayout as FoldReuseLayout;
        this.m_Ctrl.btn.onClick.RemoveAllListeners();
        this.m_Ctrl.btn.onClick.AddListener(() =>
        {
            // Passes this cell's own list index to the fold layout.
            this.reuseLayout.ChangeCell(this.m_Param.index);
        });
    }

    /// <summary>
    /// The name comes from the language table by group name ID, and the icon is loaded by ImageID
    /// converted to a string.
    /// </summary>
    public void UpdataItem(Data.PetDataDefine petDataDefine,int count)
    {
        this.m_Ctrl._name.text = LanguageUtil.GetLanguageMsgByID(petDataDefine.GroupName);
        this.m_Ctrl.icon.sprite = SingletonTemplate<AssetsBundleManager>.Instance.LoadPetGroupIconAsset($"{petDataDefine.ImageID}");
        // Unity's implicit bool is false for an unassigned component, so cells without a count
        // label skip it.
        if(this.m_Ctrl.symbol)
        {
            this.m_Ctrl.symbol.text = count.ToString();
        }
    }
}


/// <summary>
/// img1 to img3 and txt1 to txt3 hold the top three entries, reuseTime lists the rank periods, and
/// reuseTop lists the entries from fourth place on.
/// </summary>
public class UIBillboardCongZhiDownCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTilel;
    public ReuseLayout reuseTime;
    public RawImage img1;
    public TextMeshProUGUI txt1;
    public RawImage img2;
    public TextMeshProUGUI txt2;
    public RawImage img3;
    public TextMeshProUGUI txt3;

    public ReuseLayout reuseTop;
}

public class UIBillboardCongZhiDownScreen : SubScreenBase
{
    UIBillboardCongZhiDownCtrl m_Ctrl;
    /// <summary>
    /// Period list, sorted newest first when it arrives. reuseTime cells index it directly.
    /// </summary>
    private List<SprotoType.RechargeRankProtocl_GetRankDateList.response.RankDateInfo> ranks;
    /// <summary>
    /// Ranking entries in server order. The first three go to the previews, and reuseTop cell i
    /// reads entry i+3.
    /// </summary>
    private List<SprotoType.RechargeRankProtocl_GetRechargeRankInfo.response.rechargeRankInfo> infos;

    public UIBillboardCongZhiDownScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIBillboardCongZhiDownCtrl;
        InitEvent();
        this.InitScreen();
        // Handlers are registered before the request is sent, so the response already has a
        // listener.
        ClientSendProtocolMsg.SendGetRankDateList();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.RechargeRankProtocl_GetRankDateList.response>(OnGetRankDateList);
        EventManager.RegSprotoEvent<SprotoType.RechargeRankProtocl_GetRechargeRankInfo.response>(OnGetRechargeRankInfo);
        EventManager.OnGetRankTime.AddEventListener(this.OnGetRankTime);
    }

    private void InitScreen()
    {
        this.m_Ctrl.txtTilel.text="";
        this.m_Ctrl.txt1.text="";
        this.m_Ctrl.txt2.text="";
        this.m_Ctrl.txt3.text="";
        GameObjectEx.SetActiveEx(this.m_Ctrl.img1,false);
        GameObjectEx.SetActiveEx(this.m_Ctrl.img2,false);
        GameObjectEx.SetActiveEx(this.m_Ctrl.img3,false);

        // Both lists start with zero cells and build none until data arrives.
        this.m_Ctrl.reuseTime.cellScreenBase = typeof(UIBillboardCongZhiDownItemScreen);
        this.m_Ctrl.reuseTime.onUpdateCell = this.OnUpdate;
        this.m_Ctrl.reuseTime.onSelectCell = this.OnSelect;
        this.m_Ctrl.reuseTime.cellCount = 0;

        this.m_Ctrl.reuseTop.cellScreenBase = typeof(UIBillboardCongZhiDownTopScreen);
        this.m_Ctrl.reuseTop.onUpdateCell = this.OnUpdateTop;
        this.m_Ctrl.reuseTop.cellCount = 0;
    }
    private void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UIBillboardCongZhiDownItemScreen).Updata(ranks[index]);
    }
    private void OnSelect(SubScreenBase subScreen)
    {
        (subScreen as UIBillboardCongZhiDownItemScreen).OnClick();
    }

    /// <summary>
    /// The index is shifted by three because the preview slots show the first three entries. For
    /// example, cell 0 shows infos[3], the fourth entry.
    /// </summary>
    private void OnUpdateTop(SubScreenBase subScreen, int index)
    {
        (subScreen as UIBillboardCongZhiDownTopScreen).Updata(infos[index+3].name,index,infos[index+3].price);
    }

    private void OnGetRankDateList(SprotoType.RechargeRankProtocl_GetRankDateList.response response)
    {
        this.ranks=response.list;
        if (ranks == null)
        {
            ranks = new List<SprotoType.RechargeRankProtocl_GetRankDateList.response.RankDateInfo>();
        }
        // Sorts by beginDate, newest first, so cell 0 is the latest period. For example, begin
        // dates 100, 300, 200 become 300, 200, 100.
        ranks.Sort((x, y) => y.beginDate.CompareTo(x.beginDate));

        this.m_Ctrl.reuseTime.cellCount = ranks.Count;
        this.m_Ctrl.reuseTime.Rebuild(true, false, false, false);
        // Selects the first (newest) period in a coroutine. onSelectCell is wired to OnSelect,
        // which calls that cell's OnClick.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseTime.SelectCell(0, true));
    }

    private void OnGetRankTime(SprotoType.RechargeRankProtocl_GetRankDateList.response.RankDateInfo dateInfo)
    {
        // Both ends of the period are formatted as dates with dashes turned into slashes, joined
        // by '-', and inserted into the language message with this ID.
        this.m_Ctrl.txtTilel.text = LanguageUtil.GetLanguageMsgByID(40000000144, TimeUtil.ConvertUnixTimeToString(dateInfo.beginDate, true, false, false).Replace("-", "/") + "-" + TimeUtil.ConvertUnixTimeToString(dateInfo.overDate, true, false, false).Replace("-", "/"));

        // Sends a follow-up request carrying the selected period's end date.
        ClientSendProtocolMsg.SendGetRankDateList(dateInfo.overDate);

    }

    private void OnGetRechargeRankInfo(SprotoType.RechargeRankProtocl_GetRechargeRankInfo.response response)
    {
        this.infos = response.list;
        if (infos == null)
        {
            infos = new List<SprotoType.RechargeRankProtocl_GetRechargeRankInfo.response.rechargeRankInfo>();
        }
        // The lower list holds only entries past the third. For example, 5 entries give 2 cells
        // (fourth and fifth), and 3 or fewer give none.
        if (infos.Count > 3)
        {
            this.m_Ctrl.reuseTop.cellCount = infos.Count-3;
        }
        else
        {
            this.m_Ctrl.reuseTop.cellCount = 0;
        }
        this.m_Ctrl.reuseTop.Rebuild(true, true, false, false);
        SetTop3();
    }

    /// <summary>
    /// Clears all three slots first, so a shorter list leaves the unused slots empty, then fills
    /// one slot per available entry. Each slot's previous role preview is hidden before a new one
    /// is shown under the same key. Accounts in the configured gmCdkey list also see the price
    /// after the name.
    /// </summary>
    private void SetTop3()
    {
        this.m_Ctrl.txt1.text = "";
        this.m_Ctrl.txt2.text = "";
        this.m_Ctrl.txt3.text = "";
        GameObjectEx.SetActiveEx(this.m_Ctrl.img1, false);
        GameObjectEx.SetActiveEx(this.m_Ctrl.img2, false);
        GameObjectEx.SetActiveEx(this.m_Ctrl.img3, false);
        List<string> tempgmCdkey = Common.m_Configs.GetConfig().gmCdkey;
        // An empty or null account never counts as a match.
        var isGmCdkey = !string.IsNullOrEmpty(Role.account) && tempgmCdkey.Contains(Role.account);
        if (infos.Count > 0)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Top1");
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("Top1", this.m_Ctrl.img1, infos[0].imageId, infos[0].ridePetImage, 1, 3, 0, 0, 0, true, 1.3f, EUnityLayer.NewUiRole, 0, 0, null, 0);
            this.m_Ctrl.txt1.text = infos[0].name;
            GameObjectEx.SetActiveEx(this.m_Ctrl.img1, true);
            if (isGmCdkey)
            {
                this.m_Ctrl.txt1.text = $"{this.m_Ctrl.txt1.text}({infos[0].price})";
            }
        }
        if(infos.Count > 1)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Top2");
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("Top2", this.m_Ctrl.img2, infos[1].imageId, infos[1].ridePetImage, 1, 3, 0, 0, 0, true, 1.3f, EUnityLayer.NewUiRole, 0, 0, null, 0);
            this.m_Ctrl.txt2.text = infos[1].name;
            GameObjectEx.SetActiveEx(this.m_Ctrl.img2, true);
            if (isGmCdkey)
            {
                this.m_Ctrl.txt2.text = $"{this.m_Ctrl.txt2.text}({infos[1].price})";
            }
        }
        if (infos.Count > 2)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Top3");
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("Top3", this.m_Ctrl.img3, infos[2].imageId, infos[2].ridePetImage, 1, 3, 0, 0, 0, true, 1.3f, EUnityLayer.NewUiRole, 0, 0, null, 0);
            this.m_Ctrl.txt3.text = infos[2].name;
            GameObjectEx.SetActiveEx(this.m_Ctrl.img3, true);
            if (isGmCdkey)
            {
                this.m_Ctrl.txt3.text = $"{this.m_Ctrl.txt3.text}({infos[2].price})";
            }
        }
    }
    /// <summary>
    /// Unregisters the three listeners added in InitEvent and hides the three previews that SetTop3
    /// may have shown.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.RechargeRankProtocl_GetRankDateList.response>(OnGetRankDateList);
        EventManager.UnRegSprotoEvent<SprotoType.RechargeRankProtocl_GetRechargeRankInfo.response>(OnGetRechargeRankInfo);
        EventManager.OnGetRankTime.RemoveListener(this.OnGetRankTime);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Top1");
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Top2");
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Top3");
    }
}
