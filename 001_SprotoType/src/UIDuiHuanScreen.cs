/*
 * Drives a list-and-detail panel for one NPC. The left list has one cell per entry in the NPC's
 * composeArg, and choosing a cell loads that ExchangeItemDefine into the detail area, which shows
 * its rate, its petRateInfo and failItem slots, and one pet cell per requireInfos entry. Selection
 * flows from itemReuseLayout.onSelectCell through a cell's OnClick, which broadcasts
 * OnSelectNpcCompose, into OnSelectItem(exchange, index). This makes curExchange and
 * curSelectIndex the shared state that every later handler reads. The combine button sends
 * Item_NewExchangeItem, built from the chosen pet cells and the ticked rate slots, and the
 * response handler either refreshes the view or shows a tip.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIDuiHuanScreen : ScreenBase
{
    private UIDuiHuanCtrl m_Ctrl;

    private UIDuiHuanScreenParam m_Param;

    private Data.NpcDefine npcDef;

    /// <summary>
    /// Set only by OnSelectItem(exchange, index); OnClickBtnCombin, OnSelectItemInfo, OnDuiHuanItem
    /// and OnUpdateItemItem all dereference it, so they rely on a selection having been made.
    /// </summary>
    private Data.ExchangeItemDefine curExchange;

    /// <summary>
    /// Kept alongside curExchange so that a successful response can re-run OnSelectItem with the
    /// same arguments.
    /// </summary>
    private long curSelectIndex;

    /// <summary>
    /// Slot screens rebuilt for the current selection's petRateInfo; the list is cleared only when
    /// the new selection has entries, so it can still hold slots from an earlier selection.
    /// </summary>
    private List<UIDuiHuanCGScreen> cGScreens = new List<UIDuiHuanCGScreen>();

    /// <summary>
    /// Same pattern for failItem slots.
    /// </summary>
    private List<UIDuiHuanFHScreen> fHScreens = new List<UIDuiHuanFHScreen>();

    /// <summary>
    /// Per-currency-type totals, rebuilt by OnSelectItemInfo.
    /// </summary>
    private Dictionary<Data.currencyEnum, long> Fen = new Dictionary<Data.currencyEnum, long>();

    public UIDuiHuanScreen(ScreenParameter parameter) : base("UIDuiHuan", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        this.m_Ctrl = this.ctrl as UIDuiHuanCtrl;
        this.OnHuanPi();
    }


    /// <summary>
    /// Assigns nineteen sprites to huanPi.images slots 0 to 18, so the prefab's list needs at least
    /// that many entries.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "img_bg20");
        m_Ctrl.huanPi.images[1].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[3].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "renwutu3");
        m_Ctrl.huanPi.images[5].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[6].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[7].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[8].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "img_hecheng_kuang");
        m_Ctrl.huanPi.images[9].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[10].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[11].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_jiahao5");
        m_Ctrl.huanPi.images[12].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_sy_item_yes");
        m_Ctrl.huanPi.images[13].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_duihuandiban2");
        m_Ctrl.huanPi.images[14].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_duihuandiban");
        m_Ctrl.huanPi.images[15].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[16].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_jiahao5");
        m_Ctrl.huanPi.images[17].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[18].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");

        // Both arrows are instantiated from the same prefab, under up and under down; the one
        // under up gets a y scale of -1, which mirrors it vertically. down is used under the same
        // check on up.
        if (m_Ctrl.up != null)
        {
            GameObject upArrow = UnityEngine.Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.up);
            if (upArrow)
            {
                upArrow.transform.localPosition = Vector3.zero;
                upArrow.transform.localScale = new Vector3(1, -1, 1);
            }

            GameObject downArrow = UnityEngine.Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down);
            if (downArrow)
            {
                downArrow.transform.localPosition = Vector3.zero;
                downArrow.transform.localScale = Vector3.one;
            }
        }
    }
    /// <summary>
    /// m_Param and m_Ctrl must be set before InitScreen runs, because it reads npcId and the
    /// layouts; m_Ctrl comes from OnLoadSuccessed.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIDuiHuanScreenParam;
        ClientSendProtocolMsg.SendRoleNomalHandle(6L, 0L, null, true, 0L);
        this.InitEvent();
        this.InitScreen();
    }

    /// <summary>
    /// OnDuiHuan, OnDuiHuanItem and the Item_NewExchangeItem response are removed again in OnClose;
    /// the OnSelectNpcCompose registration goes through RegisterFEvent instead.
    /// </summary>
    public void InitEvent()
    {
        this.RegisterScreenClose(this.m_Ctrl.btnClose);
        this.m_Ctrl.btnCombin.onClick.AddListener(OnClickBtnCombin);

        EventManager.OnDuiHuan.AddEventListener(OnSelectItemInfo);

        RegisterFEvent(EventManager.OnSelectNpcCompose.Register(OnSelectItem));
        EventManager.OnDuiHuanItem.AddEventListener(OnDuiHuanItem);
        EventManager.RegSprotoEvent<SprotoType.Item_NewExchangeItem.response>(OnNewExchangeItem);
    }

    /// <summary>
    /// Builds the request from the current UI state. It adds one petIndexListInfo for each cell in
    /// desReuseLayout whose TijaioIndex is above 0, and one UseAddRateInfo, carrying that slot's
    /// requireInfo itemId and itemNum, for each rate slot whose ok is set. Example: cells with
    /// TijaioIndex 0, 4 and 7 send two entries, 4 and 7.
    /// </summary>
    private void OnClickBtnCombin()
    {
        List<SprotoType.petIndexListInfo> list = new List<SprotoType.petIndexListInfo>();

        foreach (SubScreenBase screen in m_Ctrl.desReuseLayout.subScreenList)
        {
            UIDuiHuanPetItemScreen petScreen = screen as UIDuiHuanPetItemScreen;
            if (petScreen != null && petScreen.TijaioIndex > 0)
            {
                var petInfo = new SprotoType.petIndexListInfo();
                petInfo.petIndex = petScreen.TijaioIndex;
                list.Add(petInfo);
            }
        }

        List<SprotoType.Item_NewExchangeItem.request.UseAddRateInfo> addList = new List<SprotoType.Item_NewExchangeItem.request.UseAddRateInfo>();

        // The petRateInfo check keeps stale slots from an earlier selection out of the request,
        // because cGScreens is not cleared when the current selection has no petRateInfo.
        if (curExchange.petRateInfo != null && curExchange.petRateInfo.Count > 0)
        {
            foreach (UIDuiHuanCGScreen screen in cGScreens)
            {
                if (screen.ok)
                {
                    var addRateInfo = new SprotoType.Item_NewExchangeItem.request.UseAddRateInfo();
                    addRateInfo.itemId = screen.require.itemId;
                    addRateInfo.itemNum = screen.require.itemNum;
                    addList.Add(addRateInfo);
                }
            }
        }

        ClientSendProtocolMsg.SendNewExchangeItem(curExchange.ID, null, list, addList);
    }

    /// <summary>
    /// Rebuilds the detail area for one exchange: it clears the score text, shows the base rate,
    /// recreates the rate slots and fail-item slots from their templates, and resizes the pet cell
    /// list. DelChildren first empties transItem and transFH, then the templates cGCtrl and fHCtrl
    /// are cloned under them, and each clone gets a fresh screen that is initialised before Updata
    /// is called.
    /// </summary>
    private void OnSelectItem(Data.ExchangeItemDefine exchange, long index)
    {
        curExchange = exchange;
        curSelectIndex = index;
        m_Ctrl.txtBuFen.text = "";
        // The rate is shown divided by 10; for a rate of 650 the message receives 65.
        m_Ctrl.txtCg.text = LanguageUtil.GetLanguageMsgByID(10000407, (curExchange.rate / 10)); //设置成功几率

        if (curExchange.petRateInfo != null && curExchange.petRateInfo.Count > 0)
        {
            //设置额外加的兑换信息
            m_Ctrl.transItem.DelChildren();
            cGScreens.Clear();
            foreach (Data.requireInfo require in curExchange.petRateInfo)
            {
                UIDuiHuanCGCtrl ctrl = UnityEngine.Object.Instantiate(m_Ctrl.cGCtrl, m_Ctrl.transItem);
                UIDuiHuanCGScreen screen = new UIDuiHuanCGScreen(ctrl, null);
                screen.Init();
                screen.Updata(require);
                cGScreens.Add(screen);
                ctrl.SetActiveEx(true);
            }

            // Only the rate-slot group is toggled here, whereas for fail items both the group and
            // its label txtFH are toggled.
            m_Ctrl.trans.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.trans.SetActiveEx(false);
        }

        if (curExchange.failItem != null && curExchange.failItem.Count > 0)
        {
            //设置安抚物品信息
            m_Ctrl.transFH.DelChildren();
            fHScreens.Clear();
            foreach (Data.requireInfo failItem in curExchange.failItem)
            {
                UIDuiHuanFHCtrl ctrl = UnityEngine.Object.Instantiate(m_Ctrl.fHCtrl, m_Ctrl.transFH);
                UIDuiHuanFHScreen screen = new UIDuiHuanFHScreen(ctrl, null);
                screen.Init();
                screen.Updata(failItem);
                fHScreens.Add(screen);
                ctrl.SetActiveEx(true);
            }

            m_Ctrl.transFH.SetActiveEx(true);
            m_Ctrl.txtFH.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.txtFH.SetActiveEx(false);
            m_Ctrl.transFH.SetActiveEx(false);
        }


        // Must come after curExchange is set, since OnUpdateItemItem indexes
        // curExchange.requireInfos for each cell the layout fills.
        m_Ctrl.desReuseLayout.cellCount = exchange.requireInfos.Count;
        m_Ctrl.desReuseLayout.Rebuild(true, false, false, false);
    }

    /// <summary>
    /// Configures both layouts. The left list gets UIDuiHuanItemScreen cells, one per composeArg
    /// entry. The pet list gets UIDuiHuanPetItemScreen cells and starts with none until a selection
    /// sets its count. Selecting cell 0 through the coroutine starts the first OnSelectItem chain.
    /// npcDef.script needs at least one entry for the button label.
    /// </summary>
    public void InitScreen()
    {
        m_Ctrl.itemReuseLayout.cellScreenBase = typeof(UIDuiHuanItemScreen);
        m_Ctrl.itemReuseLayout.onUpdateCell += OnUpdateItem;

        npcDef = Common.m_Configs.GetNpcByID(m_Param.npcId, null);
        m_Ctrl.txtBtn.text = SingletonTemplate<DataManager>.Instance.GetNpcScriptNameById(npcDef.script[0]);

        m_Ctrl.itemReuseLayout.cellCount = npcDef.composeArg.Count;

        m_Ctrl.desReuseLayout.cellScreenBase = typeof(UIDuiHuanPetItemScreen);
        m_Ctrl.desReuseLayout.onUpdateCell += OnUpdateItemItem;
        m_Ctrl.desReuseLayout.cellCount = 0;

        m_Ctrl.itemReuseLayout.onSelectCell += OnSelectItem;
        m_Ctrl.StartCoroutine(m_Ctrl.itemReuseLayout.SelectCell(0, true));
    }
    
    /// <summary>
    /// Forwards layout selection to the cell's own OnClick, so list clicks and the programmatic
    /// SelectCell take the same path to OnSelectItem(exchange, index).
    /// </summary>
    private void OnSelectItem(SubScreenBase screenBase)
    {
        UIDuiHuanItemScreen ui = screenBase as UIDuiHuanItemScreen; //目标配置表项
        ui.OnClick();
    }

    /// <summary>
    /// The cell index maps directly to composeArg: index 2 loads the ExchangeItemDefine whose ID is
    /// composeArg[2].
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIDuiHuanItemScreen screen = subScreenBase as UIDuiHuanItemScreen; //目标配置表项
        Data.ExchangeItemDefine exchange = Common.m_Configs.GetExchangeItemByID(npcDef.composeArg[index], null);
        if (exchange == null)
        {
            UnityEngine.Debug.LogError("exchangeItemDefine = null index:" + index + " id:" + npcDef.composeArg[index]);
        }

        screen.UpdateScreen(exchange);
    }
    
    private void OnUpdateItemItem(SubScreenBase subScreenBase, int index)
    {
        UIDuiHuanPetItemScreen screen = subScreenBase as UIDuiHuanPetItemScreen;
        screen.UpdateScreen(curExchange.requireInfos[index]);
    }

    /// <summary>
    /// Sums score for the pet cells whose TijaioIndex is above 0. Each petScoreInfo entry whose
    /// petId matches the cell's petId adds the cell's Fen times currencyValue under that entry's
    /// currencyType. Example: two matching cells with Fen 3 and 2, against one entry with
    /// currencyValue 10, give 30 + 20 = 50 for that currency. Cells with Fen 0 add nothing, and
    /// when no currency total results, txtBuFen stays empty.
    /// </summary>
    private void OnSelectItemInfo()
    {
        Fen.Clear();
        m_Ctrl.txtBuFen.text = "";

        if(curExchange.petScoreInfo != null && curExchange.petScoreInfo.Count > 0)
        {
            foreach (SubScreenBase screen in m_Ctrl.desReuseLayout.subScreenList)
            {
                UIDuiHuanPetItemScreen petScreen = screen as UIDuiHuanPetItemScreen;
                if (petScreen != null && petScreen.TijaioIndex > 0)
                {
                    foreach (Data.requireInfo require in curExchange.petScoreInfo)
                    {
                        if(require.petId == petScreen.petId && petScreen.Fen > 0)
                        {
                            if (Fen.ContainsKey(require.currencyType))
                            {
                                Fen[require.currencyType] += petScreen.Fen * require.currencyValue;
                            }
                            else
                            {
                                Fen[require.currencyType] = petScreen.Fen * require.currencyValue;
                            }
                        }
                    }
                }
            }

            if (Fen.Count > 0)
            {
                string txt = "";
                // Each currency total is appended in dictionary enumeration order, and the joined
                // text fills a single language message.
                foreach (var item in Fen)
                {
                    txt += StringUtil.CurrecyToString((ECurrecyType)item.Key, item.Value, 24);
                }
                m_Ctrl.txtBuFen.text = LanguageUtil.GetLanguageMsgByID(40000000140, txt);
            }
        }
    }

    /// <summary>
    /// Recomputes the shown rate as the base rate plus the addRate of each petRateInfo entry whose
    /// itemId matches a slot with ok set; an entry listed twice adds twice. Example: a rate of 500
    /// with one ok slot matching addRate 100 shows (500 + 100) / 10 = 60. With no petRateInfo, the
    /// text is left as OnSelectItem set it.
    /// </summary>
    private void OnDuiHuanItem()
    {
        int i = 0;
        if (curExchange.petRateInfo != null && curExchange.petRateInfo.Count > 0)
        {
            foreach (UIDuiHuanCGScreen screen in cGScreens)
            {
                if (screen.ok)
                {
                    foreach (Data.requireInfo require in curExchange.petRateInfo)
                    {
                        if (require.itemId == screen.require.itemId)
                        {
                            i += require.addRate;
                        }
                    }
                }
            }
            m_Ctrl.txtCg.text = LanguageUtil.GetLanguageMsgByID(10000407,((curExchange.rate + i) / 10)); //设置成功几率
        }
    }

    //兑换详细响应
    private void OnNewExchangeItem(SprotoType.Item_NewExchangeItem.response response)
    {
        // Result 1 reloads the current selection with the stored exchange and index, so the detail
        // area reflects the new state; results 0 and 2 to 5 each show a fixed tip, and any other
        // value is ignored.
        switch (response.result)
        {
            case 0:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71130), true);
                break;
            case 1:
                this.OnSelectItem(this.curExchange, this.curSelectIndex);//刷新
                break;
            case 2:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70673), true);
                break;
            case 3:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70674), true);
                break;
            case 4:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70675), true);
                break;
            case 5:
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70676), true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Recycles one of the asset bundles OnHuanPi loaded sprites from, and detaches the listeners
    /// InitEvent added, so a closed screen stops receiving OnDuiHuan, OnDuiHuanItem and exchange
    /// responses.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"));
        EventManager.OnDuiHuan.RemoveListener(OnSelectItemInfo);
        EventManager.OnDuiHuanItem.RemoveListener(OnDuiHuanItem);
        EventManager.UnRegSprotoEvent<SprotoType.Item_NewExchangeItem.response>(OnNewExchangeItem);
    }
}
