/*
 * Screen for composing an item from the exchange config chosen by m_makeScId. After load it sets
 * nineteen decoration sprites. OnInit then wires the close and synthesis buttons and fills a reuse
 * layout with requirement rows. The row list is requireInfosVip when the role's VIP level matches
 * a VIP entry whose per-role limit has not been reached, and requireInfos otherwise. On click,
 * CheckCondition re-derives that choice, verifies each requirement and posts chat tips. Only its
 * result 1 leads to a confirm box, whose OK sends the compose request. OnInit reads m_Ctrl, which
 * only OnLoadSuccessed assigns, so the load callback must come first.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;

/// <summary>
/// Carries the exchange config id and the role whose VIP level, exchange limits and rid drive every
/// check.
/// </summary>
public class UIPetSynthesisParameter : ScreenParameter
{
    public int m_makeScId;
    public Role role;

    public UIPetSynthesisParameter(int _makeScId, Role _role)
    {
        m_makeScId = _makeScId;
        this.role = _role;
    }
}

public class UIPetSynthesisScreen : ScreenBase
{
    private UIPetSynthesisCtrl m_Ctrl;
    private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    private ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
    private RoleLogic m_RoleLogic = Singleton<RoleLogic>.Instance;
    private UIPetSynthesisParameter m_Param;
    /// <summary>
    /// Rows the layout indexes into; set by InitScreen and left null when the config is missing,
    /// with cellCount 0 then.
    /// </summary>
    private List<requireInfo> requireInfos;

    public UIPetSynthesisScreen(ScreenParameter parameter) : base("UIPetSynthesis", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPetSynthesisCtrl;
        // The images list must hold at least 19 entries, because slots 0 to 18 are assigned by
        // index.
        OnHuanPi();
    }

    void OnHuanPi()
    {
        // Each slot gets a named sprite from the bundle name that GetABName resolves.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetsynthesis"), "img_meiriweituo_zhuangshi2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetsynthesis"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibourse"), "img_lock");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_23_big");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetsynthesis"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetsynthesis"), "renwutu");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetsynthesis"), "renwutu");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetsynthesis"), "img_meiriweituo_shitou_2");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetsynthesis"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetsynthesis"), "img_meiriweituo_shitoubian");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou");
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIPetSynthesisParameter;

        InitEvent();

        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnSynthesis.onClick.AddListener(OnClickExchange);
    }

    private void InitScreen()
    {
        // The layout creates UIPetSynthesisItemScreen rows and calls OnUpdateItem for each visible
        // index.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetSynthesisItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // Starts empty so a missing config still leaves a valid, empty list.
        m_Ctrl.reuseLayout.cellCount = 0;
        bool isVip = false;
        bool isAward = false;
        var item = Common.m_Configs.GetExchangeItemByID(m_Param.m_makeScId);

        if (item != null)
        {
            UICommonItemScreen box = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
            var npcTemple = Common.m_Configs.GetItemByID(item.targetId);

            // Shows the target item as the preview of what will be composed.
            box.UpdateItemByItemDefine(npcTemple, 0, -1, true);
            box.Init();
            if (item.requireInfosVip.Count > 0)
            {
                // Example: role VIP 3, an entry with vip 3 and limitCount 2, and a limit record
                // for this id with count 1 gives the VIP list; with count 2, isVip is set and the
                // normal list is used.
                for (int j = 0; j < item.requireInfosVip.Count; j++)
                {
                    
                    if (m_Param.role.roleAttr.vip.level == item.requireInfosVip[j].vip)
                    {
                        List<SprotoType.RoleAttr.exchangeVipLimitInfo> exchangeVip = m_Param.role.roleAttr.exchangeVipLimit;
                        for (int i = 0; i < exchangeVip.Count; i++)
                        {
                            // A record counts only when it has an id equal to this exchange's id
                            // and its count has reached the entry's limit.
                            if (exchangeVip[i].HasId && exchangeVip[i].id == m_Param.m_makeScId && exchangeVip[i].count >= item.requireInfosVip[j].limitCount)
                            {
                                isVip = true;
                                
                                break;
                            }
                        }
                        // isVip stays true once set, so later matching entries cannot switch to
                        // the VIP list.
                        if (!isVip)
                        {
                            // The whole requireInfosVip list is shown, including entries for other
                            // VIP levels.
                            requireInfos = item.requireInfosVip;
                            m_Ctrl.reuseLayout.cellCount = requireInfos.Count;
                            m_Ctrl.reuseLayout.Rebuild(true, false);
                            if (!isAward)
                            {
                                // Marks that the VIP list was chosen, so the normal list below is
                                // skipped.
                                isAward = true;

                            }
                            
                                
                        }
                    }


                    
                }
            }

            // Used when there are no VIP entries, no entry at the role's level, or the limit is
            // reached.
            if (!isAward)
            {
                requireInfos = item.requireInfos;
                m_Ctrl.reuseLayout.cellCount = requireInfos.Count;
                m_Ctrl.reuseLayout.Rebuild(true, false);
            }
        }
        else
        {
            m_Ctrl.reuseLayout.cellCount = 0;
            m_Ctrl.reuseLayout.Rebuild(true, false);
        }
    }

    /// <summary>
    /// index runs from 0 to cellCount - 1, so it stays inside requireInfos.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var itemScreen = subScreenBase as UIPetSynthesisItemScreen;
        itemScreen.UpdataItem(requireInfos[index]);
    }

    void OnClickExchange()
    {
        // CheckCondition returns 1 to proceed, 2 when more matching pets are owned than needed,
        // and 0 otherwise.
        int code = CheckCondition();
        if (code!=1&&code!=2)
        {
            // Any code other than 1 or 2 shows tip 10000406 and stops.
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000406), true);
            return;
        }
        if (code==2)
        {
            // Code 2 shows tip 30023 and nothing is sent.
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(30023), true);
            return;
        }
        var item = Common.m_Configs.GetExchangeItemByID(m_Param.m_makeScId);
      
        if (item == null)
        {
            return;
        }
        var itemTemplate = m_ItemLogic.GetItemName(item.targetId);
        // The confirm text is message 31800 with the target item's name inserted.
        string content = string.Format(LanguageUtil.GetLanguageMsgByID(31800), itemTemplate);
       

        // The compose request goes out only if the player answers OK, using the parameter's config
        // id and role rid.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(content, (rest) =>
        {
            if (rest == EResult.OK)
            {
                ClientSendProtocolMsg.SendItemCompose(m_Param.m_makeScId, m_Param.role.roleAttr.rid);
            }
        }, null));
        // The screen closes right after opening the confirm box, without waiting for the answer.
        CloseSelf();
    }

    /// <summary>
    /// Returns 0 when the config is missing or any checked requirement fails, 2 on a pet surplus,
    /// and 1 when all pass. Requirements are checked in list order. Each one that passes posts a
    /// system chat tip before the next is checked, so tips can appear even when a later requirement
    /// makes the result 0 or 2.
    /// </summary>
    private int CheckCondition()
    {
        var item = Common.m_Configs.GetExchangeItemByID(m_Param.m_makeScId);
        if (item == null)
        {
            return 0;
        }
        var es = item.requireInfos;
        bool isVip = false;
        bool isAward = false;

        // Picks the list the same way InitScreen does. A matching VIP entry under its limit sets
        // isAward, and one at its limit sets isVip and stops the scan. isAward, once set, stays
        // true.
        if (item.requireInfosVip.Count > 0)
        {
            for (int j = 0; j < item.requireInfosVip.Count; j++)
            {
                
                if (m_Param.role.roleAttr.vip.level == item.requireInfosVip[j].vip)
                {
                    List<SprotoType.RoleAttr.exchangeVipLimitInfo> exchangeVip = m_Param.role.roleAttr.exchangeVipLimit;
                    for (int i = 0; i < exchangeVip.Count; i++)
                    {
                        if (exchangeVip[i].HasId&& exchangeVip[i].id == m_Param.m_makeScId&& exchangeVip[i].count >= item.requireInfosVip[j].limitCount)
                        {
                            isVip = true;
                            break;
                        }
                    }
                    if (isVip)
                        break;
                    else
                        isAward = true;

                }
            }
            

        }

        // Only vip entries at the role's level are checked.
        if (isAward)
        {
            es = item.requireInfosVip;
            for (int i = 0; i < es.Count; i++)
            {
                if (es[i].vip == m_Param.role.roleAttr.vip.level)
                {
                    // An entry naming both a pet id and a pet image fails outright.
                    if (es[i].petImage>0&& es[i].petId>0)
                    {
                        return 0;
                    }

                    if (es[i].petId > 0 && es[i].petImage <= 0)
                    {
                        // Fails when too few qualifying pets are owned. Example: need 2 and own
                        // exactly 2 posts tip 30017; owning 3 returns 2.
                        if (!m_PetLogic.CheckPetCount(es[i].petId, es[i].petNum, es[i].petLevel, es[i].petTrans, es[i].petPoint,es[i].banTrans, m_Param.role.roleAttr.rid))
                            return 0;
                        if (m_PetLogic.CheckSamePetNum(es[i].petId, es[i].petLevel, es[i].petTrans, es[i].petPoint,es[i].banTrans, m_Param.role.roleAttr.rid)> es[i].petNum )
                        {
                            return 2;
                        }

                        else
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30017), StringUtil.GetPetNameById(es[i].petId), es[i].petNum));
                        }
                    }


                    else if (es[i].petId <= 0 && es[i].petImage > 0)
                    {

                        // Example: need 1 by image; owning 0 returns 0, owning 1 posts tip 30017,
                        // and owning 2 returns 2.
                        if (m_PetLogic.GetPetCountByImageId(0, es[i].petImage,es[i].petLevel, es[i].petTrans, es[i].petPoint, es[i].banTrans, m_Param.role.roleAttr.rid) >= es[i].petNum)
                        {
                            if (m_PetLogic.GetPetCountByImageId(0, es[i].petImage, es[i].petLevel, es[i].petTrans, es[i].petPoint, es[i].banTrans, m_Param.role.roleAttr.rid) > es[i].petNum)
                            {
                                return 2;
                            }
                            else
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30017), m_PetLogic.GetMyPetNameByImage(es[i].petImage), es[i].petNum));
                        }
                        else
                            return 0;
                    }


                    else if (es[i].itemId > 0)
                    {
                        // Items have no surplus rule: owning enough posts tip 30016 and the check
                        // continues.
                        if (!m_ItemLogic.CheckItemNum(es[i].itemId, es[i].itemNum, m_Param.role.roleAttr.rid))
                            return 0;
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30016), m_ItemLogic.GetItemName(es[i].itemId), es[i].itemNum));
                    }
                    else if ((RewardType)es[i].currencyType > 0)
                    {
                        // Currency short returns 0; otherwise a tip is posted for stone, gold,
                        // denar, lockdenar or SCORE, and other types pass silently.
                        if (!m_RoleLogic.CheckCurrencyEnough((RewardType)es[i].currencyType, es[i].currencyValue, m_Param.role.roleAttr.rid))
                            return 0;
                        if (es[i].currencyType == currencyEnum.stone)
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30018), es[i].currencyValue));
                        }
                        else if (es[i].currencyType == currencyEnum.gold)
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30019), es[i].currencyValue));
                        }
                        else if (es[i].currencyType == currencyEnum.denar)
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30020), es[i].currencyValue));
                        }
                        else if (es[i].currencyType == currencyEnum.lockdenar)
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30021), es[i].currencyValue));
                        }
                        else if (es[i].currencyType == (currencyEnum)(RewardType.SCORE))
                        {
                            ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30022), es[i].currencyValue));
                        }
                            
                    }
                }
            }
           


        }
        else
        {
            // Normal list: the same rules as the VIP branch, applied to every entry with no
            // VIP-level filter. Here item.requireInfos is the same list as es.
            for (int i = 0; i < es.Count; i++)
            {
                // Both pet id and pet image set fails the whole check.
                if (item.requireInfos[i].petImage > 0 && item.requireInfos[i].petId > 0)
                {
                    return 0;
                }
                else if (item.requireInfos[i].petId > 0 && item.requireInfos[i].petImage <= 0)
                {
                    // Same as the VIP branch: too few pets returns 0 and more than petNum returns
                    // 2.
                    if (!m_PetLogic.CheckPetCount(es[i].petId, es[i].petNum, es[i].petLevel, es[i].petTrans, es[i].petPoint, es[i].banTrans, m_Param.role.roleAttr.rid))
                        return 0;
                    if (m_PetLogic.CheckSamePetNum(es[i].petId, es[i].petLevel, es[i].petTrans, es[i].petPoint, es[i].banTrans, m_Param.role.roleAttr.rid) > es[i].petNum)
                    {
                        return 2;
                    }
                    else
                    ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30017), StringUtil.GetPetNameById(es[i].petId), es[i].petNum));
                }


                else if (item.requireInfos[i].petId <= 0 && item.requireInfos[i].petImage > 0)
                {

                    // Image count must reach petNum; exceeding it returns 2.
                    if (m_PetLogic.GetPetCountByImageId(0, item.requireInfos[i].petImage, es[i].petLevel, es[i].petTrans, es[i].petPoint, es[i].banTrans, m_Param.role.roleAttr.rid) >= es[i].petNum)
                    {
                        if (m_PetLogic.GetPetCountByImageId(0, item.requireInfos[i].petImage, es[i].petLevel, es[i].petTrans, es[i].petPoint, es[i].banTrans, m_Param.role.roleAttr.rid) > es[i].petNum)
                        {
                            return 2;
                        }
                        else
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30017), m_PetLogic.GetMyPetNameByImage(item.requireInfos[i].petImage), es[i].petNum));
                    }
                    else
                        return 0;
                }


                else if (es[i].itemId > 0)
                {
                    // Enough of the item posts tip 30016; too few returns 0.
                    if (!m_ItemLogic.CheckItemNum(es[i].itemId, es[i].itemNum, m_Param.role.roleAttr.rid))
                        return 0;

                    ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30016), m_ItemLogic.GetItemName(es[i].itemId), es[i].itemNum));
                }
                else if ((RewardType)es[i].currencyType > 0)
                {
                    // Enough of the currency posts the matching tip; too little returns 0.
                    if (!m_RoleLogic.CheckCurrencyEnough((RewardType)es[i].currencyType, es[i].currencyValue, m_Param.role.roleAttr.rid))
                        return 0;
                    if (es[i].currencyType == currencyEnum.stone)
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30018), es[i].currencyValue));
                    }
                    else if (es[i].currencyType == currencyEnum.gold)
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30019), es[i].currencyValue));
                    }
                    else if (es[i].currencyType == currencyEnum.denar)
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30020), es[i].currencyValue));
                    }
                    else if (es[i].currencyType == currencyEnum.lockdenar)
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30021), es[i].currencyValue));
                    }
                    else if (es[i].currencyType == (currencyEnum)(RewardType.SCORE))
                    {
                        ChatLogic.SendToSubChatTip(ChannelType.SYSTEM, string.Format(LanguageUtil.GetLanguageMsgByID(30022), es[i].currencyValue));
                    }
                }
            }
        }
        // Every checked requirement was met with no pet surplus.
        return 1;


    }

    protected override void OnClose()
    {
        base.OnClose();
        // Releases the synthesis sprite bundle once the base close has run.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetsynthesis"));
    }
}
