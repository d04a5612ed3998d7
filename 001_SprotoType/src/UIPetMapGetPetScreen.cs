/*
 * Drives a pet map panel that offers two ways to obtain the selected pet: catching it, which costs
 * an item or currency from its catch info (tab 1), or composing it through an exchange recipe (tab
 * 2). A pet selection event stores the monster and its pet data, then ShowArrestExchange decides
 * which tabs are offered and records the recipe id, after which the catch cost and the recipe
 * requirement rows are drawn. Item change events and one-key buy responses redraw the same counts
 * for the stored role. The exchange button runs CheckCondition, which walks the requirement rows
 * and returns 0, 1 or 2, and only a result of 1 opens the confirm box that sends the compose
 * request. SetRole has to run before a selection draws costs, because the role's id, VIP level and
 * team state are read throughout without null checks.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPetMapGetPetScreen : SubScreenBase
{
    /// <summary>
    /// Typed view of the base ctrl, cast once in OnInit; every widget this screen touches is
    /// reached through it.
    /// </summary>
    UIPetMapGetPetCtrl m_Ctrl;
    /// <summary>
    /// The logic singletons are fetched once, when the screen object is built, and are then used
    /// for pet, item and currency counts.
    /// </summary>
    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
    RoleLogic m_RoleLogic = Singleton<RoleLogic>.Instance;

    /// <summary>
    /// Selected monster and its pet data. Both stay null until OnClickPetItem receives a non-null
    /// monster, and ShowArrestExchange and the refresh handlers read them afterwards.
    /// </summary>
    Data.MonsterDefine MonsterDefine;
    Data.PetDataDefine PetData;
    /// <summary>
    /// Exchange recipe id for the selected pet. Only ShowArrestExchange writes it, from a MakeInfo
    /// row for the pet with scId &gt; 0; the recipe display, CheckCondition and the compose request
    /// all read it.
    /// </summary>
    int m_makeScId;
    /// <summary>
    /// Rows currently bound to reuseLayout. OnUpdateItem indexes this list, so cellCount is set
    /// from its Count every time the list is replaced.
    /// </summary>
    List<Data.requireInfo> requireInfos;
    /// <summary>
    /// Role whose inventory, VIP level and team state are checked. It is assigned in SetRole and
    /// dereferenced everywhere without a null check.
    /// </summary>
    Role role;

    public UIPetMapGetPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetMapGetPetCtrl;
        // Starts with only the noPet placeholder visible; the arrest and synthesis panels stay
        // hidden until SetTab picks one of them.
        m_Ctrl.noPet.SetActive(true);
        m_Ctrl.arrest.SetActive(false);
        m_Ctrl.synthesis.SetActive(false);


        // Each listener added here has a matching removal in OnDestroy, so adding a subscription
        // on one side needs the same change on the other.
        EventManager.OnClickPetItem.AddEventListener(OnClickPetItem);
        EventManager.OnClickLevel.AddEventListener(OnClickLevel);

        EventManager.RegSprotoEvent<SprotoType.Item_oneKeyBuyItem.response>(OnOneKeyBuyItem);
        EventManager.OnItemInfo.AddEventListener(OnItemChangeInfo);

        // Created before InitScreen runs, so the field is non-null even before any pet has been
        // selected.
        requireInfos = new List<Data.requireInfo>();

        InitScreen();
        InitEvent();
    }
    /// <summary>
    /// Redraws only the catch cost row after a one-key buy response, since the purchase changes the
    /// owned count. It reads PetData and MonsterDefine, so it relies on a pet having been selected
    /// first.
    /// </summary>
    void OnOneKeyBuyItem(SprotoType.Item_oneKeyBuyItem.response response)
    {
        for (int i = 0; i < PetData.CatchInfo.Count; i++)
        {
            // Only the first CatchInfo row for this monster that costs an item or a currency is
            // drawn; the break stops the scan at that row.
            if (PetData.CatchInfo[i].petId == MonsterDefine.ID)
            {
                if (PetData.CatchInfo[i].itemId > 0 || (int)PetData.CatchInfo[i].currencyType > 0)
                {
                    var itemData = Common.m_Configs.GetItemByID(PetData.CatchInfo[i].itemId);

                    m_Ctrl.arrestIcon.sprite = UITool.GetItemSprite(itemData.imageId);
                    long have_num =m_ItemLogic.GetItemCount(PetData.CatchInfo[i].itemId, role.roleAttr.rid);
                    long need_num = PetData.CatchInfo[i].itemNum;
                    if (m_Ctrl.arrestText != null)
                    {
                        m_Ctrl.arrestText.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemData.ID);
                        // The owned count is green when it covers the need and red otherwise. For
                        // example, have 3 and need 5 gives the red text 3</color>/5, while have 5
                        // and need 5 gives green.
                        m_Ctrl.arrestText1.text = string.Format("{0}{1}</color>/{2}", have_num >= need_num ? "<color=#36ff00>" : "<color=#ff0000>", have_num, need_num);
                    }
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fires on any item change but reacts only for the role shown here. It redraws the catch cost
    /// and the recipe panel the same way OnClickPetItem does, without changing tab visibility or
    /// btnBuy.
    /// </summary>
    void OnItemChangeInfo(long rid)
    {
        if (role.roleAttr.rid != rid)
            return;
        if (PetData != null)
        {

            for (int i = 0; i < PetData.CatchInfo.Count; i++)
            {
                if (PetData.CatchInfo[i].petId == MonsterDefine.ID)
                {
                    if (PetData.CatchInfo[i].itemId > 0 || (int)PetData.CatchInfo[i].currencyType > 0)
                    {
                        var itemData = Common.m_Configs.GetItemByID(PetData.CatchInfo[i].itemId);

                        m_Ctrl.arrestIcon.sprite = UITool.GetItemSprite(itemData.imageId);
                        long have_num = m_ItemLogic.GetItemCount(PetData.CatchInfo[i].itemId, role.roleAttr.rid);
                        long need_num = PetData.CatchInfo[i].itemNum;
                        if (m_Ctrl.arrestText != null)
                        {
                            m_Ctrl.arrestText.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemData.ID);
                            m_Ctrl.arrestText1.text = string.Format("{0}{1}</color>/{2}", have_num >= need_num ? "<color=#36ff00>" : "<color=#ff0000>", have_num, need_num);
                        }
                        break;
                    }
                }
            }
            // inVIP records that the role's VIP exchange limit for this recipe is already used up;
            // isVIP records that the VIP requirement list was bound.
            bool inVIP = false;
            bool isVIP = false;

            var itemInfo = Common.m_Configs.GetExchangeItemByID(m_makeScId);
            if (itemInfo != null)
            {
                // Integer division by 10 drops the remainder, so a rate of 755 shows as 75%.
                m_Ctrl.success.text = (itemInfo.rate / 10).ToString() + "%";
                // A new item screen over the shared commonItemCtrl shows the recipe's target item
                // on every refresh.
                UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
                var item = Common.m_Configs.GetItemByID(itemInfo.targetId);
                itemScreen.UpdateItemByItemDefine(item, 0, -1, true);
                itemScreen.Init();

                // VIP rows apply only when a row matches the role's VIP level and the role's
                // recorded exchange count for this recipe is below that row's limitCount. For
                // example, limitCount 3 with a count of 2 binds requireInfosVip, while a count of
                // 3 falls through to requireInfos.
                if (itemInfo.requireInfosVip.Count > 0)
                {
                    for (int i = 0; i < itemInfo.requireInfosVip.Count; i++)
                    {
                        if (role.roleAttr.vip.level == itemInfo.requireInfosVip[i].vip)
                        {
                            var vipLimits = role.roleAttr.exchangeVipLimit;
                            for (int j = 0; j < vipLimits.Count; j++)
                            {
                                if (vipLimits[j].HasId && vipLimits[j].id == m_makeScId)
                                {
                                    if (vipLimits[j].count >= itemInfo.requireInfosVip[i].limitCount)
                                    {
                                        inVIP = true;
                                        break;
                                    }
                                }
                            }
                            if (inVIP == false)
                            {
                                // The whole VIP list is bound, not just the matching row, so the
                                // layout shows every VIP row.
                                requireInfos = itemInfo.requireInfosVip;
                                m_Ctrl.reuseLayout.cellCount = requireInfos.Count;
                                m_Ctrl.reuseLayout.Rebuild();

                                if (isVIP == false)
                                    isVIP = true;
                            }
                        }
                    }

                }
                // Falls back to the normal requirement list whenever no VIP list was bound.
                if (isVIP == false)
                {
                    requireInfos = itemInfo.requireInfos;
                    m_Ctrl.reuseLayout.cellCount = requireInfos.Count;
                    m_Ctrl.reuseLayout.Rebuild();
                }
            }
        }
    }
    void InitEvent()
    {
        m_Ctrl.tab1.onClick.AddListener(() =>
        {
            SetTab(1);
        });
        m_Ctrl.tab2.onClick.AddListener(() =>
        {
            SetTab(2);
        });
        m_Ctrl.btnArrest.onClick.AddListener(OnClickArrest);
        m_Ctrl.btnExchange.onClick.AddListener(OnClickExchange);

        m_Ctrl.btnBuy.onClick.AddListener(()=> {
            // Every currency cost in the one-key buy info for this fixed id must be covered. The
            // first shortfall shows a tip with that currency's icon and amount and sends nothing.
            foreach (var kvp in SingletonTemplate<DataManager>.Instance.GetOneKeyBuyInfo(70653))
            {
                if (!Singleton<RoleLogic>.Instance.CheckCurrencyEnough((RewardType)kvp.Key, (long)kvp.Value, role.roleAttr.rid))
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31920),
                        Common.GetCurrencyTypeImage((RewardType)kvp.Key),
                        kvp.Value
                        ));
                    return;
                }
            }
            // Requests one unit for the same fixed id used in the cost check; OnOneKeyBuyItem
            // redraws the counts when the response arrives.
            ClientSendProtocolMsg.SendOneKeyBuyItem(70653, 1, role.roleAttr.rid);
        });

    }

    /// <summary>
    /// Stores the role and replays the current selection so costs are drawn for that role. Before
    /// any pet is chosen, MonsterDefine is null and this call only resets the tabs.
    /// </summary>
    public void SetRole(Role _role)
    {
        role = _role;
        OnClickPetItem(MonsterDefine, PetData, null);
    }

    /// <summary>
    /// Tab 1 shows the catch panel and tab 2 the synthesis panel. Any other value, and 0 is the one
    /// used, shows only the noPet placeholder. tabImg and tab2Img mark the active tab.
    /// </summary>
    void SetTab(int tab)
    {
        m_Ctrl.noPet.SetActive(tab != 1 && tab != 2);
        m_Ctrl.arrest.SetActive(tab == 1);
        m_Ctrl.synthesis.SetActive(tab == 2);

        m_Ctrl.tabImg.SetActive(tab == 1);
        m_Ctrl.tab2Img.SetActive(tab == 2);
    }

    void InitScreen()
    {
        // Binds the requirement list to UIPetSynthesisItemScreen cells through OnUpdateItem and
        // starts it empty, so no cell reads requireInfos before a pet is chosen.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetSynthesisItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }
    /// <summary>
    /// Resets to the placeholder tab, stores the monster and pet data, sets which tabs are offered,
    /// and then draws the catch cost and the recipe rows. A null monster only resets the tab.
    /// petData is dereferenced without a check, so callers pass it with any non-null monster.
    /// </summary>
    void OnClickPetItem(Data.MonsterDefine monsterDefine, Data.PetDataDefine petData, GameObject _select)
    {
        SetTab(0);
        if (monsterDefine != null)
        {
            this.MonsterDefine = monsterDefine;
            this.PetData = petData;
            // Must run before the recipe lookup below, because it is what sets m_makeScId for this
            // pet.
            ShowArrestExchange();
            for (int i = 0; i < petData.CatchInfo.Count; i++)
            {
                if (petData.CatchInfo[i].petId == monsterDefine.ID)
                {
                    if (petData.CatchInfo[i].itemId > 0 || (int)petData.CatchInfo[i].currencyType > 0)
                    {
                        var itemData = Common.m_Configs.GetItemByID(petData.CatchInfo[i].itemId);
                        m_Ctrl.arrestIcon.sprite = UITool.GetItemSprite(itemData.imageId);
                        // The buy button is shown only when the catch item's image id equals one
                        // specific value; it is hidden for any other catch item.
                        m_Ctrl.btnBuy.SetActiveEx(itemData.imageId == 60886);
                        long have_num = m_ItemLogic.GetItemCount(petData.CatchInfo[i].itemId, role.roleAttr.rid);
                        long need_num = petData.CatchInfo[i].itemNum;
                        if (m_Ctrl.arrestText != null)
                        {
                            m_Ctrl.arrestText.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemData.ID);
                            m_Ctrl.arrestText1.text = string.Format("{0}{1}</color>/{2}", have_num >= need_num ? "<color=#36ff00>" : "<color=#ff0000>", have_num, need_num);
                        }
                        break;
                    }
                }
            }

            bool inVIP = false;
            bool isVIP = false;

            var itemInfo = Common.m_Configs.GetExchangeItemByID(m_makeScId);
            if (itemInfo!=null)
            {                
                m_Ctrl.success.text = (itemInfo.rate / 10).ToString() + "%";
                UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
                var item = Common.m_Configs.GetItemByID(itemInfo.targetId);
                itemScreen.UpdateItemByItemDefine(item, 0, -1, true);
                itemScreen.Init();
                if (itemInfo.requireInfosVip.Count > 0)
                {
                    for (int i = 0; i < itemInfo.requireInfosVip.Count; i++)
                    {
                        if (role.roleAttr.vip.level == itemInfo.requireInfosVip[i].vip)
                        {
                            var vipLimits = role.roleAttr.exchangeVipLimit;
                            for (int j = 0; j < vipLimits.Count; j++)
                            {
                                if (vipLimits[j].HasId && vipLimits[j].id == m_makeScId)
                                {
                                    if (vipLimits[j].count >= itemInfo.requireInfosVip[i].limitCount)
                                    {
                                        inVIP = true;
                                        break;
                                    }
                                }
                            }
                            if (inVIP == false)
                            {
                                requireInfos = itemInfo.requireInfosVip;
                                m_Ctrl.reuseLayout.cellCount = requireInfos.Count;
                                m_Ctrl.reuseLayout.Rebuild();

                                if (isVIP == false)
                                    isVIP = true;
                            }
                        }
                    }

                }
                if (isVIP == false)
                {
                    requireInfos = itemInfo.requireInfos;
                    m_Ctrl.reuseLayout.cellCount = requireInfos.Count;
                    m_Ctrl.reuseLayout.Rebuild();

                }
            }
            else
            {
                // Without a recipe config, the requirement list is emptied so no stale rows
                // remain.
                m_Ctrl.reuseLayout.cellCount = 0;
                m_Ctrl.reuseLayout.Rebuild();
            }
        }
    }

    /// <summary>
    /// Recomputes tab availability, then for stars 2 through 5 hides both tabs and shows the
    /// not-available markers. For example, star 3 hides both tabs, while star 1 or star 6 keeps
    /// what ShowArrestExchange set.
    /// </summary>
    void OnClickLevel(int star)
    {
        ShowArrestExchange();
        if (star > 1 && star < 6)
        {
            m_Ctrl.tab1.SetActiveEx(false);
            m_Ctrl.notArrest.SetActive(true);
            m_Ctrl.tab2.SetActiveEx(false);
            m_Ctrl.notsynthesis.SetActive(true);
        }
    }

    /// <summary>
    /// The catch tab is offered when the pet's first CatchInfo row has a non-zero itemId. The
    /// synthesis tab starts hidden and is enabled by the first MakeInfo row with scId &gt; 0, which
    /// also sets m_makeScId. Nothing changes while PetData is null.
    /// </summary>
    void ShowArrestExchange()
    {
        SetTab(0);
        if (PetData != null)
        {
            for (int i = 0; i < PetData.CatchInfo.Count; i++)
            {
                if (MonsterDefine.ID == PetData.CatchInfo[i].petId)
                {
                    m_Ctrl.tab1.SetActiveEx(PetData.CatchInfo[i].itemId != 0);
                    m_Ctrl.notArrest.SetActive(PetData.CatchInfo[i].itemId == 0);
                    break;
                }
            }

            m_Ctrl.tab2.SetActiveEx(false);
            m_Ctrl.notsynthesis.SetActive(true);
            for (int i = 0; i < PetData.MakeInfo.Count; i++)
            {
                if (MonsterDefine.ID == PetData.MakeInfo[i].petId)
                {
                    if (PetData.MakeInfo[i].scId > 0)
                    {
                        m_makeScId = PetData.MakeInfo[i].scId;
                        m_Ctrl.tab2.SetActiveEx(true);
                        m_Ctrl.notsynthesis.SetActive(false);
                        break;
                    }
                }
            }

        }
    }
    /// <summary>
    /// Catching is refused while the role has a team status other than NONE or a team index above
    /// 0, and each refusal shows its own tip. The request is sent only for the logged-in role.
    /// </summary>
    void OnClickArrest()
    {
        if (role.roleAttr.teamStatus != (int)TeamStatus.NONE)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33491));
            return;
        }
        if (role.roleAttr.teamIndex >0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33467));
            return;
        }
        if (role.roleAttr.rid == Role.curLoginRid)
        {
            ClientSendProtocolMsg.SendCatchPetByBook(MonsterDefine.ID, role.roleAttr.rid);
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71159));
        }
    }
    void OnClickExchange()
    {

        var conditionCode = CheckCondition();

        // CheckCondition returns 1 when every row passes, 2 when a pet row finds more qualifying
        // pets than required, and 0 when a row fails or the recipe is missing. Only 1 gets past
        // these checks.
        if (conditionCode != 1 && conditionCode != 2)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000406));
            return;
        }
        if (conditionCode == 2)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(30023));
            return;
        }

        // A missing recipe stops here without a tip, although CheckCondition already returns 0 in
        // that case.
        var item = Common.m_Configs.GetExchangeItemByID(m_makeScId);
        if (item == null)
        {
            return;
        }
        var str = string.Format(LanguageUtil.GetLanguageMsgByID(31800), m_ItemLogic.GetItemName(item.targetId));        

        // Compose is sent only after the player answers Yes; the callback reads m_makeScId when
        // the answer arrives.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(str, (UnityEngine.Events.UnityAction<EResult>)((rest) =>
        {
            if (rest == EResult.Yes)
            {
                ClientSendProtocolMsg.SendItemCompose(m_makeScId, role.roleAttr.rid);
            }
        }), null, EBoxStyle.YesNo));
    }

    /// <summary>
    /// Every place that sets cellCount uses requireInfos.Count or 0, so index stays inside the
    /// list.
    /// </summary>
    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIPetSynthesisItemScreen).UpdataItem(requireInfos[index]);
    }

    /// <summary>
    /// Rows are checked in order, and a system chat tip is posted for each row that passes. Tips
    /// for earlier rows can therefore appear even when a later row then returns 0.
    /// </summary>
    int CheckCondition()
    {
        var itemInfo = Common.m_Configs.GetExchangeItemByID(m_makeScId);
        if (itemInfo == null)
        {
            return 0;
        }
        var datas = itemInfo.requireInfos;
        bool isVip = false;
        bool isVipNum = false;
        // isVip is set for a VIP row at the role's level whose limit is not yet used. Once the
        // recorded count reaches limitCount, isVipNum stops the scan and the normal rows are
        // checked instead.
        if (itemInfo.requireInfosVip.Count > 0)
        {
            for (int i = 0; i < itemInfo.requireInfosVip.Count; i++)
            {
                if (role.roleAttr.vip.level == itemInfo.requireInfosVip[i].vip)
                {
                    var vipLimits = role.roleAttr.exchangeVipLimit;
                    for (int j = 0; j < vipLimits.Count; j++)
                    {
                        if (vipLimits[j].HasId && vipLimits[j].id == m_makeScId)
                        {
                            if (vipLimits[j].count >= itemInfo.requireInfosVip[i].limitCount)
                            {
                                isVipNum = true;
                                break;
                            }
                        }
                    }
                    if (isVipNum)
                        break;

                    isVip = true;
                }
            }
        }
        // In this branch, only VIP rows whose vip equals the role's level are checked; rows for
        // other levels are skipped.
        if (isVip)
        {
            datas = itemInfo.requireInfosVip;
            for (int i = 0; i < datas.Count; i++)
            {
                if (datas[i].vip == role.roleAttr.vip.level)
                {
                    // A row that names both a pet id and a pet image is treated as unmet.
                    if (datas[i].petImage > 0 && datas[i].petId > 0)
                    {
                        return 0;
                    }
                    if (datas[i].petId > 0 && datas[i].petImage <= 0)
                    {
                        if (!m_PetLogic.CheckPetCount(datas[i].petId, datas[i].petNum, datas[i].petLevel, datas[i].petTrans, datas[i].petPoint, datas[i].banTrans, role.roleAttr.rid))
                        {
                            return 0;
                        }
                        // When CheckSamePetNum reports more than petNum, for example 3 against
                        // petNum 2, the result is 2, which OnClickExchange reports with its own
                        // tip.
                        if (m_PetLogic.CheckSamePetNum(datas[i].petId, datas[i].petLevel, datas[i].petTrans, datas[i].petPoint, datas[i].banTrans, role.roleAttr.rid) > datas[i].petNum)
                        {
                            return 2;
                        }
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30017), StringUtil.GetPetNameById(datas[i].petId), datas[i].petNum));

                    }
                    else if (datas[i].petId <= 0 && datas[i].petImage > 0)
                    {
                        // Image rows count pets by image. Fewer than petNum returns 0, more
                        // returns 2, and exactly petNum passes with a tip; for petNum 2, counts of
                        // 1, 3 and 2 give those three outcomes.
                        if (m_PetLogic.GetPetCountByImageId(0, datas[i].petImage, datas[i].petLevel, datas[i].petTrans, datas[i].petPoint, datas[i].banTrans, role.roleAttr.rid) >= datas[i].petNum)
                        {
                            if (m_PetLogic.GetPetCountByImageId(0, datas[i].petImage, datas[i].petLevel, datas[i].petTrans, datas[i].petPoint, datas[i].banTrans, role.roleAttr.rid) > datas[i].petNum)
                            {
                                return 2;
                            }
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30017), m_PetLogic.GetMyPetNameByImage(datas[i].petImage), datas[i].petNum));
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else if (datas[i].itemId > 0)
                    {
                        // Item rows pass when CheckItemNum accepts itemNum of that item for this
                        // role.
                        if (!m_ItemLogic.CheckItemNum(datas[i].itemId, datas[i].itemNum, role.roleAttr.rid))
                        {
                            return 0;
                        }
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30016), m_ItemLogic.GetItemName(datas[i].itemId), datas[i].itemNum));

                    }
                    else if ((int)datas[i].currencyType > 0)
                    {
                        // Currency rows pass when the role has enough. The tip text is chosen per
                        // currency type, and types outside the listed five pass without a tip.
                        if (!m_RoleLogic.CheckCurrencyEnough((RewardType)datas[i].currencyType, datas[i].currencyValue, role.roleAttr.rid))
                        {
                            return 0;
                        }
                        if (datas[i].currencyType == Data.currencyEnum.stone)
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30018), datas[i].currencyValue));

                        }
                        else if (datas[i].currencyType == Data.currencyEnum.gold)
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30019), datas[i].currencyValue));

                        }
                        else if (datas[i].currencyType == Data.currencyEnum.denar)
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30020), datas[i].currencyValue));

                        }
                        else if (datas[i].currencyType == Data.currencyEnum.lockdenar)
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30021), datas[i].currencyValue));

                        }
                        else if (datas[i].currencyType == Data.currencyEnum.lockstone)
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30022), datas[i].currencyValue));

                        }
                    }
                }
            }

        }
        else
        {
            // Every normal row is checked, whatever its vip field holds.
            for (int i = 0; i < datas.Count; i++)
            {
                if (itemInfo.requireInfos[i].petImage > 0 && itemInfo.requireInfos[i].petId > 0)
                {
                    return 0;
                }
                if (itemInfo.requireInfos[i].petId > 0 && itemInfo.requireInfos[i].petImage <= 0)
                {
                    if (!m_PetLogic.CheckPetCount(datas[i].petId, datas[i].petNum, datas[i].petLevel, datas[i].petTrans, datas[i].petPoint, datas[i].banTrans, role.roleAttr.rid))
                    {
                        return 0;
                    }
                    if (m_PetLogic.CheckSamePetNum(datas[i].petId, datas[i].petLevel, datas[i].petTrans, datas[i].petPoint, datas[i].banTrans, role.roleAttr.rid) > datas[i].petNum)
                    {
                        return 2;
                    }
                    ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30017), StringUtil.GetPetNameById(datas[i].petId), datas[i].petNum));

                }
                else if (itemInfo.requireInfos[i].petId <= 0 && itemInfo.requireInfos[i].petImage > 0)
                {
                    if (m_PetLogic.GetPetCountByImageId(0, itemInfo.requireInfos[i].petImage, datas[i].petLevel, datas[i].petTrans, datas[i].petPoint, datas[i].banTrans, role.roleAttr.rid) >= datas[i].petNum)
                    {
                        if (m_PetLogic.GetPetCountByImageId(0, itemInfo.requireInfos[i].petImage, datas[i].petLevel, datas[i].petTrans, datas[i].petPoint, datas[i].banTrans, role.roleAttr.rid) > datas[i].petNum)
                        {
                            return 2;
                        }
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30017), m_PetLogic.GetMyPetNameByImage(itemInfo.requireInfos[i].petImage), datas[i].petNum));
                    }
                    else
                    {
                        return 0;
                    }

                }
                else if (datas[i].itemId > 0)
                {
                    if (!m_ItemLogic.CheckItemNum(datas[i].itemId, datas[i].itemNum, role.roleAttr.rid))
                    {
                        return 0;
                    }
                    ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30016), m_ItemLogic.GetItemName(datas[i].itemId), datas[i].itemNum));

                }
                else if ((int)datas[i].currencyType > 0)
                {
                    if (!m_RoleLogic.CheckCurrencyEnough((RewardType)datas[i].currencyType, datas[i].currencyValue, role.roleAttr.rid))
                    {
                        return 0;
                    }
                    if (datas[i].currencyType == Data.currencyEnum.stone)
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30018), datas[i].currencyValue));

                    }
                    else if (datas[i].currencyType == Data.currencyEnum.gold)
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30019), datas[i].currencyValue));

                    }
                    else if (datas[i].currencyType == Data.currencyEnum.denar)
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30020), datas[i].currencyValue));

                    }
                    else if (datas[i].currencyType == Data.currencyEnum.lockdenar)
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30021), datas[i].currencyValue));

                    }
                    else if (datas[i].currencyType == Data.currencyEnum.lockstone)
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30022), datas[i].currencyValue));

                    }
                }
            }
        }        
        return 1;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();


        // Removes exactly the four handlers that OnInit added.
        EventManager.OnClickPetItem.RemoveListener(OnClickPetItem);
        EventManager.OnClickLevel.RemoveListener(OnClickLevel);
        EventManager.UnRegSprotoEvent<SprotoType.Item_oneKeyBuyItem.response>(OnOneKeyBuyItem);
        EventManager.OnItemInfo.RemoveListener(OnItemChangeInfo);

    }
}
