/*
 * Runs the pet melt screen, where reheat requests are sent for one pet and one of the returned
 * saved results can be picked. After load it reskins its images and builds a detail sub-screen for
 * the pet; the 1, 5 and 10 buttons check status and lock, show a confirm dialog with the computed
 * item cost, then send a request. The server response replaces reHeatingSave and selectIndex and
 * redraws the list, and clicking a result sends a second request with that times value and the
 * chosen index before closing. OnInit reads m_Ctrl, which is assigned only in OnLoadSuccessed, so
 * it relies on the load callback having run first.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;

public class UIPetMeltedScreen : ScreenBase
{
    private UIPetMeltedCtrl m_Ctrl;
    private UIPetMeltedScreenParameter m_Param;
    /// <summary>
    /// Results from the latest reheat response, one list cell each; empty until a response arrives.
    /// </summary>
    private List<PetInitReHeatInfo> reHeatingSave;
    /// <summary>
    /// The times value of the latest response, sent back when a result is picked.
    /// </summary>
    private int selectIndex;

    public UIPetMeltedScreen(ScreenParameter parameter)
        : base("UIPetMelted",
            parameter) {}

    protected override void OnLoadSuccessed() {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPetMeltedCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns 21 sprites to the skin component's image slots from named atlas bundles;
    /// huanPi.images must hold at least 21 entries in this order.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_96");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_96");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_96");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_duihua_xuanxiang");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_caidai-zhili");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_fanye-jiantou");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_fanye-jiantou");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_zhuangshi_renwu");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_99");
    }

    protected override void OnInit() {
        base.OnInit();
        m_Param = param as UIPetMeltedScreenParameter;

        //副屏宠物详情界面显示
        UIPetBaseInfoScreen infobox = new UIPetBaseInfoScreen(m_Ctrl.petBaseInfoCtrl, new UIPetBaseInfoScreenParameter(m_Param.pet));
        // The detail sub-screen is built on the controller's embedded base-info widget for this
        // pet.
        infobox.Init();
        // Starts empty so the list callbacks have a list before any reply.
        reHeatingSave = new List<PetInitReHeatInfo>();
        
        //第一次进入不显示洗练结果
        m_Ctrl.no.SetActive(true);
        m_Ctrl.reuseLayout.SetActiveEx(false);
        InitScreen();
        InitEvent();
    }

    private void InitEvent()
    {
        // Both registrations are undone in OnClose.
        EventManager.RegSprotoEvent<Pet_newPetReHeating.response>(PetReHeatingResponse);
        EventManager.OnClickMeltedItem.AddEventListener(OnClickMeltedItem);
        
        RegisterScreenClose(m_Ctrl.btnClose);
        // The number passed as select is the reheat count, 1, 5 or 10, which also chooses the bulk
        // discount used for the cost.
        m_Ctrl.btn1.onClick.AddListener(() => OnClickPetReHeating(1));
        m_Ctrl.btn2.onClick.AddListener(() => OnClickPetReHeating(5));
        m_Ctrl.btn3.onClick.AddListener(() => OnClickPetReHeating(10));
        m_Ctrl.tips.onClick.AddListener(() => SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(71017), true));
    }

    private void InitScreen() 
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetMeltedItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }
    /// <summary>
    /// Stops with a tip when the role status equals OUT_BATTLE or the pet is locked; otherwise it
    /// builds the confirm text from the pet name, the count and the cost.
    /// </summary>
    private void OnClickPetReHeating(int select)
    {
        if (m_Param.role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000186));
            return;
        }
        if (m_Param.pet.petLock == 1)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068));
            return;
        }
        var petLogic = Singleton<PetLogic>.Instance;
        string comfirmContent = string.Format(LanguageUtil.GetLanguageMsgByID(10000187), StringUtil.GetPetNameById(m_Param.pet.petId)) +"\n" +string.Format(LanguageUtil.GetLanguageMsgByID(31019),select) + "\n";
        string addString = "";
        var huiluNeed = Common.m_Configs.GetHuiluByID(m_Param.pet.imageId);
        string resultString = null;
        // dis1 is the config discount for 5 or 10 reheats; any other count uses 1.
        float dis1 = 1;
        if (select == 5)
        {
            dis1 = Common.m_Configs.GetConfig().reHeatFiveDiscount;
        }
        else if (select == 10)
        {
            dis1 = Common.m_Configs.GetConfig().reHeatTenDiscount;
        }
        float dis2 = 1;
        var reheatTable = Common.m_Configs.GetConfig().petReheatDiscount;
        List<int> sortNum = new List<int>();
        Dictionary<int,int> reheatDiscount = new Dictionary<int, int>();
        // Finds dis2: among table entries whose petNum is at most this pet's reheatTimes, the
        // largest petNum wins and its rate is divided by 10. With entries 10→9 and 50→8 and
        // reheatTimes 60, 50 wins and dis2 is 0.8; with reheatTimes below every petNum, dis2 stays
        // 1. A repeated petNum keeps its last entry's rate.
        foreach (var ls in reheatTable)
        {
            reheatDiscount[ls.petNum] = ls.rate;
            if (m_Param.role.petInfos[m_Param.petIndex].reheatTimes >= ls.petNum)
            {
                sortNum.Add(ls.petNum);
            }
        }

        if (sortNum.Count > 0)
        {
            sortNum.Sort((a,b)=>b.CompareTo(a));
            dis2 = reheatDiscount[sortNum[0]]/10.0f;
        } 
        // Cost config is looked up by image id, falling back to id 0; if both are missing,
        // resultString stays null.
        if (huiluNeed == null)
        {
            huiluNeed = Common.m_Configs.GetHuiluByID(0);
        }
        if (huiluNeed!=null) {
            string[] costString = new string[huiluNeed.cost.Count];
            int index = 0;
            // Only the first cost entry with a positive item id and count is formatted before the
            // loop stops. Its amount is itemNum × dis1 × select × dis2 rounded up: 3 items, five
            // reheats, dis1 0.9 and dis2 0.8 give 10.8, shown as 11.
            foreach (var ls in huiluNeed.cost)
            {
                if (ls.itemId>0&&ls.itemNum>0) {
                    var item = Common.m_Configs.GetItemByID(ls.itemId);
                    var needNum = Math.Ceiling((decimal)(ls.itemNum * dis1 * (select) * dis2));
                    costString[index] = string.Format(LanguageUtil.GetLanguageMsgByID(30106), SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID), (int)needNum);
                    index++;
                    break;
                }
            }
            var split = LanguageUtil.GetLanguageMsgByID(31018);
            var costText = string.Join(split, costString);
            resultString = comfirmContent + costText;
            resultString += addString;
        }
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(resultString, (rest) =>
        {
            // Only Yes acts; the lock is checked again from PetLogic by slot index, so a lock set
            // while the dialog is open still blocks the request.
            if (rest == EResult.Yes)
            {
                if(select == 1 || select == 5 || select == 10)
                {
                    if(petLogic.GetPetLockByPetindex(m_Param.petIndex) == 1)
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068));
                        return;
                    }

                    // Sent with the chosen count and a third argument of 1; picking a saved result
                    // sends 2 there instead.
                    ClientSendProtocolMsg.SendNewPetReHeating(m_Param.petIndex, select, 1, 1, rid: m_Param.role.roleAttr.rid);
                }
            }
        }), true);
    }
    /// <summary>
    /// Sends the picked result index with the times value of the last response, then closes without
    /// waiting for a reply.
    /// </summary>
    private void OnClickMeltedItem(int index)
    {
        ClientSendProtocolMsg.SendNewPetReHeating(m_Param.petIndex, selectIndex, 2, index, rid: m_Param.role.roleAttr.rid);
        CloseSelf();
    }
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIPetMeltedItemScreen).Updata(reHeatingSave[index],index, m_Param.pet);
    }
    /// <summary>
    /// Null responses are ignored. Otherwise the old list is cleared, replaced by the response's
    /// list when it has one, and the layout is rebuilt; an empty result shows the placeholder
    /// instead of the list.
    /// </summary>
    private void PetReHeatingResponse(Pet_newPetReHeating.response response)
    {
        if (response != null)
        {
            selectIndex = (int)response.times;
            reHeatingSave.Clear();
            if (response.reHeatingSave != null)
            {
                reHeatingSave = response.reHeatingSave;
            }
            m_Ctrl.reuseLayout.cellCount = reHeatingSave.Count;
            m_Ctrl.reuseLayout.Rebuild(true);
            if (reHeatingSave.Count == 0)
            {
                m_Ctrl.no.SetActive(true);
                m_Ctrl.reuseLayout.SetActiveEx(false);
            }
            else
            {
                m_Ctrl.no.SetActive(false);
                m_Ctrl.reuseLayout.SetActiveEx(true);
            }
        }
    }
    /// <summary>
    /// True when the pet's four growth args add up to the sum of the maxima, each max being a
    /// config arg plus 2. Stars 2 to 5 take args from that star's up-star entry keyed by image id,
    /// and any other star uses the monster's base args; base args of 10 each give a target of 48. A
    /// missing pet or monster gives false.
    /// </summary>
    private bool CheckFullArgPet()
    {
        if (m_Param.pet != null)
        {
            var monster = Common.m_Configs.GetMonsterByID(m_Param.pet.petId);
            if (monster != null)
            {
                int vitArgMax = monster.growArg.vitArg + 2;
                int atkArgMax = monster.growArg.atkArg + 2;
                int defArgMax = monster.growArg.defArg + 2;
                int dexArgMax = monster.growArg.dexArg + 2;
                if (m_Param.pet.petStar > 1)
                {
                    var upStar = Common.m_Configs.GetUpStarByID(m_Param.pet.imageId);
                    if (m_Param.pet.petStar == 2)
                    {
                        vitArgMax = upStar.upStarArg2.vitArg + 2;
                        atkArgMax = upStar.upStarArg2.atkArg + 2;
                        defArgMax = upStar.upStarArg2.defArg + 2;
                        dexArgMax = upStar.upStarArg2.dexArg + 2;
                    }
                    else if (m_Param.pet.petStar == 3)
                    {
                        vitArgMax = upStar.upStarArg3.vitArg + 2;
                        atkArgMax = upStar.upStarArg3.atkArg + 2;
                        defArgMax = upStar.upStarArg3.defArg + 2;
                        dexArgMax = upStar.upStarArg3.dexArg + 2;
                    }
                    else if (m_Param.pet.petStar == 4)
                    {
                        vitArgMax = upStar.upStarArg4.vitArg + 2;
                        atkArgMax = upStar.upStarArg4.atkArg + 2;
                        defArgMax = upStar.upStarArg4.defArg + 2;
                        dexArgMax = upStar.upStarArg4.dexArg + 2;
                    }
                    else if (m_Param.pet.petStar == 5)
                    {
                        vitArgMax = upStar.upStarArg5.vitArg + 2;
                        atkArgMax = upStar.upStarArg5.atkArg + 2;
                        defArgMax = upStar.upStarArg5.defArg + 2;
                        dexArgMax = upStar.upStarArg5.dexArg + 2;
                    }

                }
                if (m_Param.pet.defArg + m_Param.pet.dexArg + m_Param.pet.vitArg + m_Param.pet.atkArg == vitArgMax + atkArgMax + defArgMax + dexArgMax)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Removes the response and item-click listeners registered in InitEvent.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Pet_newPetReHeating.response>(PetReHeatingResponse);
        EventManager.OnClickMeltedItem.RemoveListener(OnClickMeltedItem);
    }
}
