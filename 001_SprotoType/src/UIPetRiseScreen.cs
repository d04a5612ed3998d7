/*
 * Shows a pet's star-upgrade panel: the current and next star badges, an exp bar toward the next
 * star, and the item and currency costs read from the upStarExp config, each marked red or green
 * by whether the role has enough. OnInit wires the buttons and event handlers, then calls
 * ShowInfo, which stores the pet and recomputes the ItemBool and currencyTypeBool flags that the
 * confirm button checks before sending the upgrade request. An upgrade response re-renders the pet
 * at its new index, and a currency change for the same role re-renders the current pet so the cost
 * colours stay current.
 */
using System.Collections.Generic;
using UnityEngine;
using Data;
using SprotoType;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class UIPetRiseScreen : ScreenBase
{
    private new UIPetRiseCtrl m_Ctrl;
    private UIPetRiseScreenParameter m_Param;
    ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
    /// <summary>
    /// Whether the role holds enough of the next star's item; reset to true and recomputed by each
    /// ShowInfo.
    /// </summary>
    bool ItemBool;
    bool currencyTypeBool;
    /// <summary>
    /// Currency type and cost of the next star, kept only so the confirm button can build its
    /// shortage message.
    /// </summary>
    int currencyType;
    int currencyValue;
    /// <summary>
    /// Last pet passed to ShowInfo, so OnCurrencyChange can redraw it without the caller supplying
    /// it again.
    /// </summary>
    private new SprotoType.PetInfo pet = null;
    /// <summary>
    /// Key of the pet in role.petInfos; sent with the upgrade request and replaced by the
    /// response's newPetIndex.
    /// </summary>
    private int index = 0;

    public UIPetRiseScreen(ScreenParameter parameter) : base("UIPetRise", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPetRiseCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Each huanPi image slot gets a fixed sprite from a named bundle, so the slot order here must
    /// match the order of huanPi.images on the control.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),"img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_diwen");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_diwen");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu-kuang4");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_shuzhi-yellow2");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhuangshi_chang");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhuangshi_chang");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_shengjie_zhuangshi");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_Leavel_S");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_99");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIPetRiseScreenParameter;
        // Relies on m_Ctrl having been assigned in OnLoadSuccessed before OnInit runs.
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<Pet_petUpStar.response>(OnPetUpStar);
        RegisterFEvent(EventManager.OnCurrencyChange.Register(OnCurrencyChange));
        InitEvent();
        ShowInfo(m_Param.pet);
        // ShowInfo does not read index, so setting it after the first render is harmless.
        index = m_Param.petIndex;
    }

    void InitEvent() 
    {
        m_Ctrl.tips.onClick.AddListener(() => {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(
                new UIRefineryManualTipsScreenParameter(33725), true); ;
        });
        // Checks run in order: a missing item shows message 4003 and stops; a currency shortage
        // shows a confirm box and stops; only when both flags are true is the request sent. The
        // flags reflect the last ShowInfo, and the button is hidden once the pet reaches 5 stars.
        m_Ctrl.btnOk.onClick.AddListener(()=> {
            if (!ItemBool) {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(4003), true);
                return;
            }
            if (!currencyTypeBool) {
                // The message is formatted with the currency's icon (currencyType cast to
                // RewardType) and the cost from the field, not the role's balance.
                string Cont = string.Format(LanguageUtil.GetLanguageMsgByID(31920), Common.GetCurrencyTypeImage((RewardType)currencyType), currencyValue);
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(Cont, (rest)=> 
                {
                    // Only the B1 choice opens the store; any other result just closes the box
                    // without sending anything.
                    if (rest == EResult.B1)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIStoreScreen>();
                    }
                },EButtonType.B4, EButtonType.B1, LanguageUtil.GetLanguageMsgByID(70399), LanguageUtil.GetLanguageMsgByID(20000000009)),true);
                return;
            }
            ClientSendProtocolMsg.SendPetUpStar(index, m_Param.role.roleAttr.rid);
        });
    }

    /// <summary>
    /// 宠物信息
    /// </summary>
    void ShowInfo(PetInfo _pet)
    {
        pet = _pet;
        // A fresh base-info subscreen is built on every render, so repeated calls redraw the same
        // control.
        UIPetBaseInfoScreen baseInfo = new UIPetBaseInfoScreen(m_Ctrl.petBaseInfoCtrl, new UIPetBaseInfoScreenParameter(pet));
        baseInfo.Init();

        // Below 5 stars the next star's costs are shown; at 5 or more the max panel replaces the
        // cost area and the confirm button is hidden.
        int Star = (int)pet.petStar;//宠物星级
        if (Star < 5)
        {
            // Example: Star 3 shows badges atlasKey[2] and atlasKey[3], unless the monster's
            // quality picks a fixed badge for both.
            m_Ctrl.star.sprite = GetLevelSprite(Star, pet.petId);
            m_Ctrl.star1.sprite = GetLevelSprite(Star+1, pet.petId);
            List<familyBattleReward> familyBattle = Common.m_Configs.GetConfig().upStarExp;
            long expp = pet.petStarExp;
            long exppp = 0;
            // Both flags start true so a config row that needs no item or no currency counts as
            // satisfied.
            ItemBool = true;
            currencyTypeBool = true;
            // All slots are hidden first, so any slot the next star's row does not use stays
            // hidden.
            for (int i = 0; i < m_Ctrl.ItemCtrl.Count;i++) {
                m_Ctrl.ItemCtrl[i].SetActiveEx(false);
            }
            for (int i = 0; i < familyBattle.Count; i++)
            {
                // Only rows for the next star apply; if several match, later rows overwrite exppp,
                // the slots and the flags.
                if (familyBattle[i].star == Star + 1)
                {
                    exppp = familyBattle[i].needExp;
                    if (familyBattle[i].itemId > 0)
                    {
                        // Slot 0 always shows the item cost and slot 1 the currency cost.
                        m_Ctrl.ItemCtrl[0].SetActiveEx(true);
                        UIPetRiseItemScreen screen = new UIPetRiseItemScreen(m_Ctrl.ItemCtrl[0],null);
                        screen.Init();
                        long Count = m_ItemLogic.GetItemCount(familyBattle[i].itemId, m_Param.role.roleAttr.rid);
                        // Example: holding 3 of a required 5 sets ItemBool false and shows "3/5"
                        // in the red label.
                        if (Count >= familyBattle[i].itemNum)ItemBool = true;else ItemBool = false;
                        screen.Update(familyBattle[i].itemId, -1, ItemBool, Count +"/"+ familyBattle[i].itemNum);
                    }
                    if (familyBattle[i].currencyType > 0)
                    {
                        m_Ctrl.ItemCtrl[1].SetActiveEx(true);
                        UIPetRiseItemScreen screen = new UIPetRiseItemScreen(m_Ctrl.ItemCtrl[1],null);
                        screen.Init();
                        // This local shadows the currencyValue field and holds the role's balance;
                        // the field receives the cost below.
                        long currencyValue =0;
                        // Only stone, gold, denar and lockdenar are read from roleAttr; any other
                        // type leaves the balance at 0, so it counts as enough only when the cost
                        // is 0 or less.
                        if (familyBattle[i].currencyType == (int)activityrequirecurrencyEnumA.stone) currencyValue = m_Param.role.roleAttr.stone;
                        else if (familyBattle[i].currencyType==(int)activityrequirecurrencyEnumA.gold) currencyValue = m_Param.role.roleAttr.gold;
                        else if (familyBattle[i].currencyType == (int)activityrequirecurrencyEnumA.denar) currencyValue = m_Param.role.roleAttr.denar;
                        else if (familyBattle[i].currencyType == (int)activityrequirecurrencyEnumA.lockdenar) currencyValue = m_Param.role.roleAttr.lockDenar;
                        
                        if (currencyValue >= familyBattle[i].currencyValue) currencyTypeBool = true; else currencyTypeBool = false;
                        currencyType = familyBattle[i].currencyType;
                        this.currencyValue = (int)familyBattle[i].currencyValue;
                        screen.Update(-1, familyBattle[i].currencyType, currencyTypeBool, familyBattle[i].currencyValue.ToString());
                    }
                }
            }
            // The bar is 222 units wide at full and 21 high; example: 50 of 200 exp gives a width
            // of 55.5. When the required exp is 0 the width is left unchanged, avoiding a division
            // by zero.
            if (exppp > 0) m_Ctrl.exp.rectTransform().sizeDelta = new Vector2(expp* 1.0f / exppp *222, 21);
            m_Ctrl.expText.text = expp.ToString() +"/"+ exppp.ToString();
            m_Ctrl.gameUp.SetActive(true);
            m_Ctrl.gameMax.SetActive(false);
            m_Ctrl.btnOk.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.gameUp.SetActive(false);
            m_Ctrl.gameMax.SetActive(true);
            m_Ctrl.btnOk.SetActiveEx(false);
        }
    }

    /// <summary>
    /// Re-renders only for this screen's role, rereading its balances and item counts into the
    /// flags and labels.
    /// </summary>
    void OnCurrencyChange(long rid)
    {
        if (m_Param.role.roleAttr.rid == rid)
        {
            ShowInfo(pet);
        }
    }
    
    /// <summary>
    /// A null response is ignored, and if the new index is not in the role's pets the display and
    /// index stay as they were.
    /// </summary>
    void OnPetUpStar(Pet_petUpStar.response response)
    {
        if (response != null)
        {
            if (!m_Param.role.petInfos.ContainsKey(response.newPetIndex)) return;
            // Updating index here makes the next upgrade request use the pet's new key.
            index = (int)response.newPetIndex;
            ShowInfo(m_Param.role.petInfos[response.newPetIndex]);
        }
    }

    /// <summary>
    /// Quality 1 or 2 on the monster definition picks atlasKey[5] or atlasKey[6] whatever the star;
    /// otherwise star N maps to atlasKey[N - 1], so star 1 gives atlasKey[0]. A missing definition
    /// falls back to the star mapping.
    /// </summary>
    private Sprite GetLevelSprite(long petStar, long petId)
    {
        string levelName = string.Empty;
        string[] atlasKey = { "img_Leavel_D", "img_Leavel_C", "img_Leavel_B", "img_Leavel_A", "img_Leavel_S", "img_Leavel_SS", "img_Leavel_SSR" };
        MonsterDefine bean = Common.m_Configs.GetMonsterByID(petId);
        if (bean != null)
        {
            if (bean.quality == 1)
                levelName = atlasKey[5];
            else if (bean.quality == 2)
                levelName = atlasKey[6];
        }
        if (levelName == string.Empty)
        {
            levelName = atlasKey[petStar - 1];
        }

        return SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), levelName);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Only the sprotocol handler is removed here; the currency handler was registered through
        // RegisterFEvent.
        EventManager.UnRegSprotoEvent<Pet_petUpStar.response>(OnPetUpStar);
    }
}
