/*
 * Drives the pet reheating screen: it shows the pet's base info, lets the player request 1, 5 or
 * 10 rolls after confirming a cost, lists the candidate stat sets the server returns, and sends
 * back the chosen one. OnLoadSuccessed caches the controller and swaps sprites, and OnInit relies
 * on that controller to build the base-info sub-screen, set up an empty list and register
 * handlers. A roll button opens a confirm box, and OK sends SendNewPetReHeating with 1 as the
 * third argument. The Pet_newPetReHeating response fills reHeatingSave and rebuilds the layout. A
 * row click arrives through OnClickMeltedItem and sends the stored times with 2 and the row number
 * before closing. OnClose removes the two event registrations made in InitEvent.
 */
using System;
using System.Collections.Generic;
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Prefab-bound references; huanPi.images must hold at least 21 entries because OnHuanPi writes
/// indices 0 to 20.
/// </summary>
public class UIPetNewHuiLuCtrl : UICtrlBase
{
    public Button btnClose;
    public UIPetBaseInfoCtrl petBaseInfoCtrl;
    public GameObject no;
    public Button btn1;
    public Button btn2;
    public Button btn3;
    public ReuseLayout reuseLayout;
    public Button tips;
    public UIImgHuanPi huanPi;
}
/// <summary>
/// petIndex locates the same pet inside role.petInfos, where reheatTimes and petStar are read, and
/// is also sent to the server.
/// </summary>
public class UIPetNewHuiLuScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo pet;
    public int petIndex;
    public Role role;

    public UIPetNewHuiLuScreenParameter(SprotoType.PetInfo _pet, int _petIndex, Role _role)
    {
        pet = _pet;
        petIndex = _petIndex;
        role = _role;
    }
}

public class UIPetNewHuiLuScreen : ScreenBase
{
    private UIPetNewHuiLuCtrl m_Ctrl;
    private UIPetNewHuiLuScreenParameter m_Param;
    /// <summary>
    /// Candidate stat sets from the latest response; position in this list equals the layout cell
    /// index.
    /// </summary>
    private List<SprotoType.PetInitReHeatInfo> reHeatingSave;

    /// <summary>
    /// The times value echoed by the latest response, resent when a candidate is picked.
    /// </summary>
    private int selectIndex;

    public UIPetNewHuiLuScreen(ScreenParameter parameter) : base("UIPetNewHuiLu", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPetNewHuiLuCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Assigns sprites by fixed index, so the order of huanPi.images in the prefab must match these
    /// slots.
    /// </summary>
    void OnHuanPi()
    {
        var uiAtlasName = UIAtlasManager.Instance.GetABName("uispr_public_big");
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName, "img_bg15");

        var uiAtlasName1 = UIAtlasManager.Instance.GetABName("uispr_public");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName1, "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName1, "img_bg15-2");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName1, "img_touxiang_dibu");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName1, "img_touxiang");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName1, "img_shuxing_feng");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName1, "img_shuxing_feng");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName1, "img_fanye-jiantou");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName1, "img_fanye-jiantou");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName1, "btn_99");
        var uiAtlasName2 = UIAtlasManager.Instance.GetABName("uispr_public_big");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName2, "img_zhuangshi_renwu");



        var uiAtlasName8 = UIAtlasManager.Instance.GetABName("uispr_uipet");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "img_bg-TONGYONG");

        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "btn_96");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "btn_96");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "btn_96");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "img_duihua_xuanxiang");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(uiAtlasName8, "img_caidai-zhili");


    }
    /// <summary>
    /// m_Ctrl is set in OnLoadSuccessed, so that call must come before this one; the empty
    /// placeholder stays visible until a response with entries arrives.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIPetNewHuiLuScreenParameter;
        // Base-info sub-screen is built over the embedded controller with the same pet.
        UIPetBaseInfoScreen m_PetBaseInfoScreen = new UIPetBaseInfoScreen(m_Ctrl.petBaseInfoCtrl, new UIPetBaseInfoScreenParameter(m_Param.pet));
        m_PetBaseInfoScreen.Init();
        reHeatingSave = new List<PetInitReHeatInfo>();
        m_Ctrl.no.SetActive(true);
        m_Ctrl.reuseLayout.SetActiveEx(false);
        InitScreen();
        InitEvent();
        
    }

    /// <summary>
    /// Each registration here has a matching removal in OnClose; the button listeners stay on the
    /// controller.
    /// </summary>
    private void InitEvent()
    {
        EventManager.RegSprotoEvent<Pet_newPetReHeating.response>(PetReHeatingResponse);

        //选择
        EventManager.OnClickMeltedItem.AddEventListener(OnClickMeltedItem);


        RegisterScreenClose(m_Ctrl.btnClose);
        // 1次
        m_Ctrl.btn1.onClick.AddListener(() =>
        {
            OnClickPetReHeating(1);
        });
        // 5次
        m_Ctrl.btn2.onClick.AddListener(() =>
        {
            OnClickPetReHeating(5);
        });
        // 10次
        m_Ctrl.btn3.onClick.AddListener(() =>
        {
            OnClickPetReHeating(10);
        });
        m_Ctrl.tips.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(71017));
        });
    }

    private void InitScreen()
    {
        // The layout creates a UIPetNewHuiLuItemScreen per cell and calls OnUpdateItem to fill it;
        // += means calling this twice would fill each cell twice, and it is only called from
        // OnInit.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetNewHuiLuItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    //选择重铸次数1,5,10
    private void OnClickPetReHeating(int select)
    {
        // A dead role or a locked pet stops here with a message, before any cost is computed or a
        // dialog opened.
        if (m_Param.role.roleAttr.status == (int)RoleStatus.DIE)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000186));
            return;
        }
        if(m_Param.pet.petLock==1)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068));
            return;
        }
        PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
        string text = string.Format(LanguageUtil.GetLanguageMsgByID(10000187), StringUtil.GetPetNameById(m_Param.pet.petId)) + "\n" + string.Format(LanguageUtil.GetLanguageMsgByID(31019),select) + "\n";
        string extraText = "";
        HuiluDefine huiluDefine = Common.m_Configs.GetHuiluByID(m_Param.pet.imageId);
        string message = null;
        // Discount scale comes from config for 5 or 10 rolls; any other count keeps 1.
        float scale = 1f;
        if (select == 5)
        {
            scale = Common.m_Configs.GetConfig().reHeatFiveDiscount;
        }
        else if (select == 10)
        {
            scale = Common.m_Configs.GetConfig().reHeatTenDiscount;
        }
        // Takes the rate of the largest petNum threshold not above the pet's reheatTimes, divided
        // by 10. Example: thresholds 10→9 and 50→8 with reheatTimes 60 both qualify, the
        // descending sort puts 50 first, so the factor is 0.8; with none qualifying it stays 1. A
        // repeated petNum keeps the last rate.
        float huiluSigal = 1;
        List<familyBattleReward> tempReheat3= Common.m_Configs.GetConfig().petReheatDiscount;
        List<int> tempXuanze = new List<int>();
        Dictionary<int, int> tempSigal = new Dictionary<int, int>();
        foreach (var item in tempReheat3)
        {
            tempSigal[item.petNum] = item.rate;
            if(m_Param.role.petInfos[m_Param.petIndex].reheatTimes>= item.petNum)
            {
                tempXuanze.Add(item.petNum);
            }
        }
        if(tempXuanze.Count>0)
        {
            tempXuanze.Sort((int a, int b) => b.CompareTo(a));
            huiluSigal = tempSigal[tempXuanze[0]] / 10f;
        }
        // Star 1 selects entry 0 of reHeatingItem in the fallback branch below.
        int petStar = (int)m_Param.role.petInfos[m_Param.petIndex].petStar;
        // Only the first cost entry with a positive item id and count is priced, because of the
        // break. Cost is the ceiling of itemNum × scale × select × factor, e.g. 3 × 0.9 × 5 × 1 =
        // 13.5 gives 14.
        if (huiluDefine != null)
        {
            string[] costTexts = new string[huiluDefine.cost.Count];
            int costCount = 0;
            foreach (huiluCost item in huiluDefine.cost)
            {
                if (item.itemId > 0 && item.itemNum > 0)
                {
                    ItemDefine itemDefine = Common.m_Configs.GetItemByID(item.itemId);
                    decimal d = Math.Ceiling((decimal)(item.itemNum * scale * select*huiluSigal));
                    costTexts[costCount] = string.Format(LanguageUtil.GetLanguageMsgByID(30106), SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID), (int)d);
                    costCount++;
                    break;
                }
            }
            message = text + string.Join(LanguageUtil.GetLanguageMsgByID(31018), costTexts);
            message += extraText;
        }
        else
        {
            List<itemInfo> myReheating = Common.m_Configs.GetConfig().reHeatingItem;
            ItemDefine itemDefine = Common.m_Configs.GetItemByID(myReheating[petStar - 1].itemId);
            decimal d = Math.Ceiling((decimal)(myReheating[petStar - 1].itemNum * scale * select*huiluSigal));
            message = text + string.Format(LanguageUtil.GetLanguageMsgByID(30106), SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID), (int)d);
            message += extraText;
        }
        // On OK the lock is checked again through PetLogic by index, so a pet locked while the
        // dialog was open is not sent.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(message, (EResult rest) =>
        {
            if (rest == EResult.OK)
            {
                if (select == 1 || select == 5 || select == 10)
                {
                    if (m_PetLogic.GetPetLockByPetindex(m_Param.petIndex) == 1)
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068));
                        return;
                    }
                    ClientSendProtocolMsg.SendNewPetReHeating(m_Param.petIndex, select, 1, 1, 0, m_Param.role.roleAttr.rid);
                }
            }
        }, null, EBoxStyle.YesNo), true);
    }

    //选择此洗练内容
    private void OnClickMeltedItem(int index)
    {
        // The index is 1-based from the row click; the screen closes right after sending, without
        // waiting for a reply.
        ClientSendProtocolMsg.SendNewPetReHeating(m_Param.petIndex, selectIndex, 2, index, 0, m_Param.role.roleAttr.rid);
        CloseSelf();
    }

    /// <summary>
    /// cellCount is set to reHeatingSave.Count before each rebuild, which keeps index inside the
    /// list.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIPetNewHuiLuItemScreen).Updata(reHeatingSave[index], index, m_Param.pet);
    }

    /// <summary>
    /// A null response is ignored; a null list leaves the cleared list, otherwise the response's
    /// list replaces the field.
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
            // Count is updated before Rebuild so the layout creates the right number of cells; an
            // empty result brings back the placeholder.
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
    /// Compares only the sum of the pet's four args with the sum of the per-stat caps, each cap
    /// being the config arg plus 2. Stars 2 to 5 take caps from UpStarDefine, other stars from the
    /// monster's growArg. Example: growArg 10, 12, 8, 9 gives caps summing to 47, so true only when
    /// the pet's args also sum to 47.
    /// </summary>
    private bool CheckFullArgPet()
    {
        if (m_Param.pet != null)
        {
            Data.MonsterDefine monster = Common.m_Configs.GetMonsterByID(m_Param.pet.petId);

            if (monster != null)
            {
                int vitArgMax = monster.growArg.vitArg+2;
                int atkArgMax = monster.growArg.atkArg+2;
                int defArgMax = monster.growArg.defArg+2;
                int dexArgMax = monster.growArg.dexArg+2;
                if (m_Param.pet.petStar > 1)
                {
                    Data.UpStarDefine upStarDefine = Common.m_Configs.GetUpStarByID(m_Param.pet.imageId);
                    if (m_Param.pet.petStar == 2)
                    {
                        vitArgMax = upStarDefine.upStarArg2.vitArg + 2;
                        atkArgMax = upStarDefine.upStarArg2.atkArg + 2;
                        defArgMax = upStarDefine.upStarArg2.defArg + 2;
                        dexArgMax = upStarDefine.upStarArg2.dexArg + 2;
                    }
                    else if (m_Param.pet.petStar == 3)
                    {
                        vitArgMax = upStarDefine.upStarArg3.vitArg + 2;
                        atkArgMax = upStarDefine.upStarArg3.atkArg + 2;
                        defArgMax = upStarDefine.upStarArg3.defArg + 2;
                        dexArgMax = upStarDefine.upStarArg3.dexArg + 2;
                    }
                    else if (m_Param.pet.petStar == 4)
                    {
                        vitArgMax = upStarDefine.upStarArg4.vitArg + 2;
                        atkArgMax = upStarDefine.upStarArg4.atkArg + 2;
                        defArgMax = upStarDefine.upStarArg4.defArg + 2;
                        dexArgMax = upStarDefine.upStarArg4.dexArg + 2;
                    }
                    else if (m_Param.pet.petStar == 5)
                    {
                        vitArgMax = upStarDefine.upStarArg5.vitArg + 2;
                        atkArgMax = upStarDefine.upStarArg5.atkArg + 2;
                        defArgMax = upStarDefine.upStarArg5.defArg + 2;
                        dexArgMax = upStarDefine.upStarArg5.dexArg + 2;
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
    /// Removes both handlers so a closed screen no longer reacts to responses or row clicks.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Pet_newPetReHeating.response>(PetReHeatingResponse);
        //选择
        EventManager.OnClickMeltedItem.RemoveListener(OnClickMeltedItem);
    }
}
