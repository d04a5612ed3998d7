/*
 * Compose window for an NPC. A left list shows the recipes from the NPC's composeArg, a right list
 * shows the requirements of the selected recipe, and a button sends the compose request. InitEvent
 * and InitScreen use m_Ctrl, which is assigned only in OnLoadSuccessed, so that must run before
 * OnInit. Selecting a recipe row broadcasts OnSelectNpcCompose. This screen receives it, stores
 * the recipe and its index, and rebuilds the requirement list. A compose response rebuilds that
 * list again. OnClose removes the protocol handler and recycles this window's sprite bundle.
 */
using Data;
using SprotoType;
using UnityEngine;

public class UINPCCommonCombinScreen : ScreenBase
{
    private UINPCCommonCombinCtr m_Ctrl;

    private UINPCCommonCombinScreenParam m_Param;

    public UINPCCommonCombinScreen(ScreenParameter parameter) : base("UINpcCommonCombin", parameter)
    {
        
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINPCCommonCombinCtr;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        // Images are filled by position, so the order of these ten slots (0 to 9) must match the
        // order of images in the control's array.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "img_bg20");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "renwutu3");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"), "img_hecheng_kuang");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        // Both arrows are created only when up is set. The down anchor is used inside the same
        // check.
        if (m_Ctrl.up != null)
        {
            GameObject anim1 = SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1");
            GameObject anim1go = UnityEngine.Object.Instantiate(anim1, m_Ctrl.up);
            if (anim1go)
            {
                anim1go.transform.localPosition = UnityEngine.Vector3.zero;
                // Both arrows come from the same prefab; a y scale of -1 flips the upper copy
                // vertically.
                anim1go.transform.localScale = new UnityEngine.Vector3(1, -1, 1);
            }

            GameObject anim2 = SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1");
            GameObject anim2go = UnityEngine.Object.Instantiate(anim2, m_Ctrl.down);
            if (anim2go)
            {
                anim2go.transform.localPosition = UnityEngine.Vector3.zero;
                anim2go.transform.localScale = UnityEngine.Vector3.one;
            }
        }
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UINPCCommonCombinScreenParam;
        ClientSendProtocolMsg.SendRoleNomalHandle(6, 0, null, true);
        InitEvent();
        InitScreen();
    }

    public void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnCombin.onClick.AddListener(OnClickBtnCombin);
        // The selection event goes through RegisterFEvent. The protocol handler below is
        // registered separately and is removed by hand in OnClose.
        RegisterFEvent(EventManager.OnSelectNpcCompose.Register((itemDefine, index) => { OnSelectItem(itemDefine, index); }));
        EventManager.RegSprotoEvent<Item_Compose.response>(OnItemComposeResponse);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Item_Compose.response>(OnItemComposeResponse);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommoncombin"));
    }

    private void OnItemComposeResponse(Item_Compose.response response)
    {
        // Rebuilding makes each requirement cell run UpdateScreen again, so counts reflect the
        // state after composing.
        m_Ctrl.desReuseLayout.Rebuild(true, false, false, false);
    }

    private void OnClickBtnCombin()
    {
        // Only a result of exactly 1 sends the request; any other value shows a tip message
        // instead.
        if ( SingletonTemplate<NetDataManager>.Instance.CheckCondition(m_Param.npcId, (int)curSelectIndex) == 1)
        {
            // Sends the composeArg entry at the selected index. OnUpdateItem resolves these
            // entries as exchange ids.
            ClientSendProtocolMsg.SendItemCompose(npcDef.composeArg[(int) curSelectIndex]);
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70692));
        }
    }

    private Data.NpcDefine npcDef;

    private Data.ExchangeItemDefine curExchange;
    public void InitScreen()
    {
        m_Ctrl.itemReuseLayout.cellScreenBase = typeof(UINPCCommonCombinItemScreen);
        m_Ctrl.itemReuseLayout.onUpdateCell += OnUpdateItem;
        npcDef = Common.m_Configs.GetNpcByID(m_Param.npcId);
        // One row per composeArg entry. For example, three entries give three recipe rows.
        m_Ctrl.itemReuseLayout.cellCount = npcDef.composeArg.Count;

        m_Ctrl.desReuseLayout.cellScreenBase = typeof(UINPCCommonCombinItemItemScreen);
        m_Ctrl.desReuseLayout.onUpdateCell += OnUpdateItemItem;
        // The requirement list stays empty until a recipe is selected.
        m_Ctrl.desReuseLayout.cellCount = 0;

        m_Ctrl.itemReuseLayout.onSelectCell += OnSelectItem;
        // Selecting row 0 goes through onSelectCell, then the row's OnClick, then the broadcast.
        // That sets curExchange before any requirement cell is filled.
        m_Ctrl.StartCoroutine(m_Ctrl.itemReuseLayout.SelectCell(0));
    }

    /// <summary>
    /// Routes selections made by the layout through the row's own OnClick, so they broadcast and
    /// highlight exactly like a tap.
    /// </summary>
    void OnSelectItem(SubScreenBase screenBase)
    {
        (screenBase as UINPCCommonCombinItemScreen).OnClick();
    }
    /// <summary>
    /// Holds the index broadcast by the selected row. It is used both as the composeArg index and
    /// for CheckCondition.
    /// </summary>
    private long curSelectIndex;
    void OnSelectItem(ExchangeItemDefine exchange, long index)
    {
        curExchange = exchange;
        curSelectIndex = index;
        // One requirement cell per requireInfo. For example, a recipe with two ingredients and one
        // currency cost gives three cells.
        m_Ctrl.desReuseLayout.cellCount = exchange.requireInfos.Count;
        m_Ctrl.desReuseLayout.Rebuild(true, false, false, false);
    }

    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UINPCCommonCombinItemScreen screen = subScreenBase as UINPCCommonCombinItemScreen;
        ExchangeItemDefine itemDef = Common.m_Configs.GetExchangeItemByID(npcDef.composeArg[index]);
        // A missing exchange is only logged, and UpdateScreen is still called with the null
        // result.
        if (itemDef == null)
        {
            UnityEngine.Debug.LogError("exchangeItemDefine = null index:" +index + " id:" + npcDef.composeArg[index]);
        }
        screen.UpdateScreen(itemDef);
    }

    void OnUpdateItemItem(SubScreenBase subScreenBase, int index)
    {
        UINPCCommonCombinItemItemScreen screen = subScreenBase as UINPCCommonCombinItemItemScreen;
        // The index stays inside requireInfos because cellCount was set to its Count in
        // OnSelectItem.
        screen.UpdateScreen(curExchange.requireInfos[index]);
    }
}
