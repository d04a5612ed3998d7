/*
 * Crafting screen for one NPC. The upper list shows the recipes whose ids are in the NPC's
 * composeArg, and choosing one fills the lower list with material slots; the bonus slot appears
 * only when the recipe has an addRate item. Control flows through events: a recipe cell broadcasts
 * OnCaiLiaoHec, a slot broadcasts OnFangRuCaiLiao when an item is placed, the bonus slot
 * broadcasts OnCGL, and the server's reply arrives as ItemHandle_NewItemForNewHandle.response.
 * exchangeItemDefine holds the selected recipe and is read by most handlers, so they assume a
 * recipe has been selected. The combine button gathers the placed indexes and the bonus count into
 * one request.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Data;
using SprotoType;

public class UICaiLiaoHeChengCtrl : UICtrlBase {
    public Button btnClose;

    /// <summary>
    /// Recipe list; its cells are UICaiLiaoHeChengItemScreen, one per composeArg entry.
    /// </summary>
    public ReuseLayout itemReuseLayout;
    /// <summary>
    /// Material slots for the selected recipe; its cells are UICaiLiaoHeChengPetItemScreen.
    /// </summary>
    public ReuseLayout desReuseLayout;
    public Button btnCombin;

    public Transform up;
    public Transform down;

    public TMPro.TextMeshProUGUI txtCg;
    public UICaiLiaoHeChengCGCtrl caiLiaoHeChengCgCtrl;
    /// <summary>
    /// Container of the bonus slot, shown only when the selected recipe has an addRate item.
    /// </summary>
    public Transform TransCG;

    /// <summary>
    /// Each of these opens UICaiLiaoTuJianScreen listing the items allowed in list A, B or C. A
    /// button is hidden when its list is empty.
    /// </summary>
    public Button btnA;
    public Button btnB;
    public Button btnC;
    public TMPro.TextMeshProUGUI txtBtn;
    /// <summary>
    /// Image targets that OnHuanPi fills by position.
    /// </summary>
    public UIImgHuanPi huanPi;
}

public class UICaiLiaoHeChengScreenParameter : ScreenParameter
{
    /// <summary>
    /// Looked up in the NPC config to get the recipe ids and the combine button's label.
    /// </summary>
    public long npcId;

    public UICaiLiaoHeChengScreenParameter(long id)
    {
        this.npcId = id;
    }
}

public class UICaiLiaoHeChengScreen : ScreenBase {
    private UICaiLiaoHeChengCtrl m_Ctrl = null;
    private UICaiLiaoHeChengScreenParameter m_Param = null;
    private NpcDefine npcDef;
    private UICaiLiaoHeChengCGScreen caiLiaoHeChengCg;
    private ItemMakeForNewDefine exchangeItemDefine;
    public UICaiLiaoHeChengScreen (ScreenParameter parameter) : base ("UICaiLiaoHeCheng", parameter) {
    }

    protected override void OnLoadSuccessed () {
        base.OnLoadSuccessed ();
        m_Ctrl = ctrl as UICaiLiaoHeChengCtrl;
        OnHuanPi ();
    }

    private void OnHuanPi()
    {
        // Sprites go to fixed positions 0 to 20, so the prefab's huanPi.images order must match.
        // The uispr_uinpccommoncombin bundle loaded here is recycled in OnClose.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpccommoncombin"), "img_bg20");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpccommoncombin"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpccommoncombin"), "renwutu3");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpccommoncombin"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpccommoncombin"), "img_hecheng_kuang");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "img_jiahao5");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "img_sy_item_yes");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "img_duihuandiban2");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "img_duihuandiban");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "img_jiahao5");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "hc_icon_A");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "hc_icon_B");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "hc_icon_C");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit () {
        base.OnInit ();
        m_Param = param as UICaiLiaoHeChengScreenParameter;

        ClientSendProtocolMsg.SendRoleNomalHandle(6, 0, null, true);

        // InitEvent runs before InitScreen, so OnCaiLiaoHec is already listening when InitScreen
        // selects the first recipe.
        InitEvent ();
        InitScreen ();
    }

    private void InitEvent () {
        RegisterScreenClose (m_Ctrl.btnClose);
        m_Ctrl.btnCombin.onClick.AddListener (OnClickBtnCombin);
        // These four event listeners are removed again in OnClose.
        EventManager.OnCaiLiaoHec.AddEventListener (OnCaiLiaoHec);
        EventManager.OnCGL.AddEventListener (OnCGL);
        EventManager.RegSprotoEvent<ItemHandle_NewItemForNewHandle.response>(OnNewItemForNewHandle);
        EventManager.OnFangRuCaiLiao.AddEventListener(OnFangRuCaiLiao);
        m_Ctrl.btnA.onClick.AddListener(() =>
        {
             // exchangeItemDefine is read at click time, so the catalogue shows the list of
             // whichever recipe is selected then.
             SingletonMono<GameUIManager>.Instance.OpenUI<UICaiLiaoTuJianScreen>(new UICaiLiaoTuJianScreenParameter(exchangeItemDefine.aList, LanguageUtil.GetLanguageMsgByID(40000000161)));
        });
        m_Ctrl.btnB.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UICaiLiaoTuJianScreen>(new UICaiLiaoTuJianScreenParameter(exchangeItemDefine.bList, LanguageUtil.GetLanguageMsgByID(40000000162)));
        });
        m_Ctrl.btnC.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UICaiLiaoTuJianScreen>(new UICaiLiaoTuJianScreenParameter(exchangeItemDefine.cList, LanguageUtil.GetLanguageMsgByID(40000000163)));
        });
    }

    private void OnClickBtnCombin()
    {
        // Slots of type 0, 1 and 2 fill aItemIndex, bItemIndex and cItemIndex, and 0 means nothing was
        // placed. Type 3 slots are not part of the request.
        long aItemIndex = 0;
        long bItemIndex = 0;
        long cItemIndex = 0;
        long des = 0;
        foreach (var item in m_Ctrl.desReuseLayout.subScreenList)
        {
            var pet = item as UICaiLiaoHeChengPetItemScreen;
            switch (pet.type)
            {
                case 0:
                    aItemIndex = pet.TijaioIndex;
                    break;
                case 1:
                    bItemIndex = pet.TijaioIndex;
                    break;
                case 2:
                    cItemIndex = pet.TijaioIndex;
                    break;
            }
        }

        // Without an addRate item the bonus slot stays hidden and des is sent as 0.
        if (exchangeItemDefine.addRate!=null && exchangeItemDefine.addRate.itemId>0)// 如果存在产出加成
            des = caiLiaoHeChengCg.num;

        ClientSendProtocolMsg.SendNewItemForNewHandle (exchangeItemDefine.ID, aItemIndex, bItemIndex, cItemIndex, des);
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public void InitScreen () {
        // The bonus slot's sub screen is created only once and reused by later calls.
        if (caiLiaoHeChengCg==null)
        caiLiaoHeChengCg = CreateSubScreen<UICaiLiaoHeChengCGScreen>(m_Ctrl.caiLiaoHeChengCgCtrl);
        // Hidden until OnCaiLiaoHec finds a recipe with an addRate item.
        m_Ctrl.TransCG.SetActiveEx(false);
        m_Ctrl.itemReuseLayout.cellScreenBase = typeof (UICaiLiaoHeChengItemScreen);
        m_Ctrl.itemReuseLayout.onUpdateCell += OnUpdateItem;
        npcDef = Common.m_Configs.GetNpcByID (m_Param.npcId);

        // 设置合成按钮文字
        if (npcDef.script != null && npcDef.script.Count > 0) {
            m_Ctrl.txtBtn.text = SingletonTemplate<DataManager>.Instance.GetNpcScriptNameById (npcDef.script[0]);
        }

        // One recipe cell per id in composeArg.
        m_Ctrl.itemReuseLayout.cellCount = npcDef.composeArg.Count;
        m_Ctrl.desReuseLayout.cellScreenBase = typeof (UICaiLiaoHeChengPetItemScreen);
        m_Ctrl.desReuseLayout.onUpdateCell += OnUpdateItemItem;
        // No slots exist until a recipe is selected; OnCaiLiaoHec sets the real count.
        m_Ctrl.desReuseLayout.cellCount = 0;
        m_Ctrl.itemReuseLayout.onSelectCell += OnSelectItem;
        // OnSelectItem, registered just above, forwards a selection to the cell's OnClick. That
        // broadcasts OnCaiLiaoHec for the recipe and so builds the slot list.
        m_Ctrl.StartCoroutine (m_Ctrl.itemReuseLayout.SelectCell (0));
    }

    private void OnSelectItem (SubScreenBase screenBase) {
        (screenBase as UICaiLiaoHeChengItemScreen).OnClick ();
    }

    /// <summary>
    /// 更新兑换item
    /// </summary>
    private void OnUpdateItem (SubScreenBase subScreenBase, int index) {
        var itemScreen = subScreenBase as UICaiLiaoHeChengItemScreen;
        // composeArg holds recipe ids, and each one is looked up in the ItemMakeForNew config.
        var itemDef = Common.m_Configs.GetItemMakeForNewByID (( int ) npcDef.composeArg[index]);
        if (itemDef == null) {
            Debug.LogError ("exchangeItemDefine = null index:" + index + " id:" + npcDef.composeArg[index]);
        }
        itemScreen.UpdateScreen (itemDef);
    }

    private void OnUpdateItemItem (SubScreenBase subScreenBase, int index) {
        var itemScreen = subScreenBase as UICaiLiaoHeChengPetItemScreen;
        // i counts the non-empty lists seen so far, so slot positions skip empty lists. Example:
        // with aList empty, bList and cList filled and two extraNeed entries, index 0 is slot B
        // and 1 is slot C. Indexes 2 and 3 become extraNeed[0] and extraNeed[1], because index2 =
        // index - 2. This order must match the counting in OnCaiLiaoHec.
        int i = 0;
        if (exchangeItemDefine.aList != null && exchangeItemDefine.aList.Count > 0) {
            i++;
            if (index + 1 == i) {
                itemScreen.UpdateScreen (0, exchangeItemDefine.aList);
                return;
            }
        }
        if (exchangeItemDefine.bList != null && exchangeItemDefine.bList.Count > 0) {
            i++;
            if (index + 1 == i) {
                itemScreen.UpdateScreen (1, exchangeItemDefine.bList);
                return;
            }
        }
        if (exchangeItemDefine.cList != null && exchangeItemDefine.cList.Count > 0) {
            i++;
            if (index + 1 == i) {
                itemScreen.UpdateScreen (2, exchangeItemDefine.cList);
                return;
            }
        }
        if (exchangeItemDefine.extraNeed != null && exchangeItemDefine.extraNeed.Count > 0) {
            var index2 = index - i;
            itemScreen.UpdateScreen (3, null, exchangeItemDefine.extraNeed[index2]);
        }
    }

    private void OnCaiLiaoHec (ItemMakeForNewDefine _exchangeItemDefine) {
        exchangeItemDefine = _exchangeItemDefine;
        // Shows the base rate; OnCGL later replaces it with the raised rate.
        m_Ctrl.txtCg.text = LanguageUtil.GetLanguageMsgByID(10000407, exchangeItemDefine.okRate.ToString()) ;

        if (exchangeItemDefine.addRate != null && exchangeItemDefine.addRate.itemId>0)// 如果存在产出加成
        {
            // Updata resets the bonus count to 0 for the new recipe.
            caiLiaoHeChengCg.Updata(exchangeItemDefine.addRate, exchangeItemDefine.okRate);
            m_Ctrl.TransCG.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.TransCG.SetActiveEx(false);
        }

        // Counts one slot per non-empty list A, B and C plus one per extraNeed entry, in the same
        // order OnUpdateItemItem assigns them.
        int count = 0;
        m_Ctrl.btnA.SetActiveEx(false);
        m_Ctrl.btnB.SetActiveEx(false);
        m_Ctrl.btnC.SetActiveEx(false);
        if (exchangeItemDefine.aList != null && exchangeItemDefine.aList.Count > 0)
        {
            count++;
            m_Ctrl.btnA.SetActiveEx(true);
        }

        if (exchangeItemDefine.bList != null && exchangeItemDefine.bList.Count > 0)
        {
            count++;
            m_Ctrl.btnB.SetActiveEx(true);
        }

        if (exchangeItemDefine.cList != null && exchangeItemDefine.cList.Count > 0)
        {
            count++;
            m_Ctrl.btnC.SetActiveEx(true);
        }

        if (exchangeItemDefine.extraNeed != null && exchangeItemDefine.extraNeed.Count > 0)
        {
            count += exchangeItemDefine.extraNeed.Count;
        }

        m_Ctrl.desReuseLayout.cellCount = count;
        // Every slot is redrawn from the newly selected recipe.
        m_Ctrl.desReuseLayout.Rebuild (true);
    }

    private void OnNewItemForNewHandle(ItemHandle_NewItemForNewHandle.response response)
    {
        // Replaying the handler for the same recipe resets the slots and the bonus count to their
        // starting display before the result effect opens.
        OnCaiLiaoHec(exchangeItemDefine);
        SingletonMono<GameUIManager>.Instance.OpenUI<UIItemCombinEffectScreen>(new UIItemCombinEffectScreenParameter(response.isSuccess, (int)response.targetId));
    }

    /// <summary>
    /// 放入材料
    /// </summary>
    /// <param name="caiLiaoHeChengPetItem"></param>
    private void OnFangRuCaiLiao(UICaiLiaoHeChengPetItemScreen caiLiaoHeChengPetItem)
    {
        // First pass: any other slot holding the same item index gives it up, so one item cannot
        // sit in two slots.
        foreach (var item in m_Ctrl.desReuseLayout.subScreenList)
        {
            var pet = item as UICaiLiaoHeChengPetItemScreen;
            if (pet!=caiLiaoHeChengPetItem)
            {
                pet.ClearIfHolding(caiLiaoHeChengPetItem.TijaioIndex);
            }
        }

        // Second pass: gather what slots A, B and C now hold. A cleared slot holds -1 and an empty
        // one holds 0, and neither passes the > 0 checks below.
        long aItemIndex = 0;
        long bItemIndex = 0;
        long cItemIndex=0;
        foreach (var item in m_Ctrl.desReuseLayout.subScreenList)
        {
            var pet = item as UICaiLiaoHeChengPetItemScreen;
            switch (pet.type)
            {
                case 0:
                    aItemIndex = pet.TijaioIndex;
                    break;
                case 1:
                    bItemIndex = pet.TijaioIndex;
                    break;
                case 2:
                    cItemIndex = pet.TijaioIndex;
                    break;
            }
        }

        List<long> ignoreList = new List<long>();
        if (aItemIndex>0)
        {
            ignoreList.Add(aItemIndex);
        }
        if (bItemIndex > 0)
        {
            ignoreList.Add(bItemIndex);
        }
        if (cItemIndex > 0)
        {
            ignoreList.Add(cItemIndex);
        }

        // Third pass: the other slots refresh their display with the placed indexes. The slot that
        // just received an item is skipped.
        foreach (var item in m_Ctrl.desReuseLayout.subScreenList)
        {
            var pet = item as UICaiLiaoHeChengPetItemScreen;
            if (pet != caiLiaoHeChengPetItem)
            {
                pet.SetItem(ignoreList);
            }
        }
    }

    private void OnCGL(int _num)
    {
        // Example: okRate 60, addRate.rate 5 and 3 units added give 60 + 5 * 3 = 75. This is
        // reached only from the bonus slot, which is shown only when addRate exists.
        m_Ctrl.txtCg.text = LanguageUtil.GetLanguageMsgByID(10000407, (exchangeItemDefine.okRate+exchangeItemDefine.addRate.rate*_num).ToString());
    }

    protected override void OnClose () {
        base.OnClose ();
        // Releases the bundle loaded in OnHuanPi and removes the event listeners added in
        // InitEvent, so a closed screen stops receiving them.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpccommoncombin"));
        EventManager.OnCaiLiaoHec.RemoveListener (OnCaiLiaoHec);
        EventManager.OnFangRuCaiLiao.RemoveListener(OnFangRuCaiLiao);
        EventManager.UnRegSprotoEvent<ItemHandle_NewItemForNewHandle.response>(OnNewItemForNewHandle);
        EventManager.OnCGL.RemoveListener(OnCGL);
    }
}
