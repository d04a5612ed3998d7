/*
 * Drives the left panel of the HuiLu view for one pet: it shows the pet's name, model, element
 * values and stats, lists the cost rows for the chosen count, and sends the reheat request. The
 * cost rows are cloned from three hidden template ctrls under m_Ctrl.trans and wrapped in sub
 * screens. ShowNeed builds them from huilu.cost, and ShowNeed2 builds them from the
 * huilu.doubleCost entries that match huiluNum; btnTog decides which one runs. huiluNum arrives
 * through the OnHuiLuCiShu event, and GetHuoBi scales item amounts by it. After a server response
 * the panel redraws, may play an effect for two seconds, and re-runs the count handler; the event
 * and protocol listeners from InitEvent are removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using Data;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIHuiLuLeftScreen : SubScreenBase
{
    private UIHuiLuLeftCtrl m_Ctrl;

    private UIHuiLuLeftScreenParameter m_Param;

    /// <summary>
    /// Sub screens of the current cost rows; ShowNeed and ShowNeed2 destroy and clear all three
    /// lists before rebuilding.
    /// </summary>
    private List<UIHuiLuLeftItemScreen> leftItemScreens = new List<UIHuiLuLeftItemScreen>();
    private List<UIHuiLuLeftPetScreen> leftPetScreens = new List<UIHuiLuLeftPetScreen>();
    private List<UIHuiLuLeftHuoBiScreen> luLeftHuoBiScreens = new List<UIHuiLuLeftHuoBiScreen>();
    /// <summary>
    /// GameObjects cloned for the rows, destroyed on each rebuild together with their sub screens.
    /// </summary>
    private List<GameObject> objs=new List<GameObject>();
    /// <summary>
    /// Config for this pet, looked up by Pet.imageId in OnInit, with ID 0 as the fallback.
    /// </summary>
    private HuiluDefine huilu;
    /// <summary>
    /// When true, costs come from huilu.doubleCost and the request is sent in double mode;
    /// OnHuiLuCiShu forces it false whenever the pet has no petUseAruaId.
    /// </summary>
    private bool btnTog;
    /// <summary>
    /// Count chosen through OnHuiLuCiShu. It is 0 until the first event, so the item rows built
    /// during OnInit get GetHuoBi(0, itemNum), which is 0.
    /// </summary>
    private int huiluNum;

    /// <summary>
    /// The effect played after a response; together with scheduler it is reset before each new
    /// effect.
    /// </summary>
    private GameObject gameEff;

    private Scheduler scheduler;

    public UIHuiLuLeftScreen(UISubCtrlBase _ctrl,ScreenParameter parameter) : base(_ctrl,parameter)
    {
    }

    protected override void OnInit() {
        base.OnInit();
        this.m_Ctrl = base.ctrl as UIHuiLuLeftCtrl;
        this.m_Param = base.param as UIHuiLuLeftScreenParameter;

        // These three ctrls are templates that ShowNeed and ShowNeed2 clone, so the templates
        // themselves stay hidden.
        this.m_Ctrl.leftPetCtrl.SetActiveEx(false);
        this.m_Ctrl.leftItemCtrl.SetActiveEx(false);
        this.m_Ctrl.leftHuoBiCtrl.SetActiveEx(false);
        this.huilu = Common.m_Configs.GetHuiluByID(m_Param.Pet.imageId);

        if (huilu == null)
        {
            this.huilu = Common.m_Configs.GetHuiluByID(0);
        }
        // Order matters: InitScreen and SetTog read huilu, and SetTog builds the first set of cost
        // rows.
        this.InitEvent();
        this.InitScreen();
        this.SetTog();
    }



    private void InitEvent()
    {
        EventManager.OnHuiLuCiShu.AddEventListener(OnHuiLuCiShu);
        EventManager.RegSprotoEvent<SprotoType.Pet_newPetReHeating.response>(PetReHeatingResponse);

        // The toggle flips double mode and rebuilds the rows through SetTog.
        m_Ctrl.btnTog.onClick.AddListener(() =>
        {
            btnTog = !btnTog;
            SetTog();
        });

        // Sends for the count last received by OnHuiLuCiShu.
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            OnClickPetReHeating(huiluNum);
        });
    }



    /// <summary>
    /// Checks the role status and the pet lock, collects the submitted pets, checks costs for
    /// select in the current mode, then asks for confirmation before sending. Each failed check
    /// shows a tip and returns without sending.
    /// </summary>
    private void OnClickPetReHeating(int select)
    {
        if (m_Param.role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000186), true);
            return;
        }

        if (m_Param.Pet.petLock == 1)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068), true);
            return;
        }

        // Stays null when there are no pet rows; otherwise every pet row must have found a pet, or
        // the whole request stops.
        List<long> petIndex = null;

        if (leftPetScreens!=null && leftPetScreens.Count>0)
        {
            petIndex=new List<long>();
            foreach (UIHuiLuLeftPetScreen leftPetScreen in leftPetScreens)
            {
                if (leftPetScreen.TijaioIndex>0)
                {
                    petIndex.Add(leftPetScreen.TijaioIndex);
                }
                else
                {
                    UITool.ShowRollTipMsgBox("请提交宠物", true);
                    return;
                }
            }
        }

        
        if (huilu!=null)
        {

            if (btnTog)
            {
                // Only doubleCost entries whose times equals select are checked. Their itemNum
                // covers all select times, so it is divided back to one time before GetHuoBi
                // multiplies by select again: itemNum 52 with select 5 gives 52/5 = 10 in integer
                // division, then GetHuoBi(5, 10).
                foreach (huiluCost huiluCost in huilu.doubleCost)
                {
                    if (huiluCost.times==select)
                    {
                        if (huiluCost.itemId>0 && huiluCost.itemNum>0)
                        {
                            if (Singleton<ItemLogic>.Instance.GetItemCount(huiluCost.itemId, m_Param.role.roleAttr.rid) < GetHuoBi(select,huiluCost.itemNum/select))
                            {
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70674), true);
                                return;
                            }
                        }
                        if (huiluCost.currencyType!=huiluCostcurrencyEnum.none)
                        {
                            if (huiluCost.currencyValue>0)
                            {
                                if (!SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)huiluCost.currencyType, huiluCost.currencyValue, m_Param.role.roleAttr.rid))
                                {
                                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                                    return;
                                }
                            }
                        }
                    }
                }

            }
            else
            {
                // In normal mode, the item of each cost entry is checked against GetHuoBi(select,
                // itemNum).
                foreach (huiluCost huiluCost in huilu.cost)
                {
                    if (huiluCost.itemId>0 && huiluCost.itemNum>0)
                    {
                        if (Singleton<ItemLogic>.Instance.GetItemCount(huiluCost.itemId, m_Param.role.roleAttr.rid) < GetHuoBi(select,huiluCost.itemNum))
                        {
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70674), true);
                            return;
                        }
                    }
                }
            }
            
        }



        // The callback reads btnTog when the player answers, not when the box opens, and only
        // LeftButton sends the request.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
            LanguageUtil.GetLanguageMsgByID(40000000087L), delegate (EResult result)
            {
                if (result == EResult.LeftButton)
                {
                    ClientSendProtocolMsg.SendNewPetReHeating(m_Param.Pet.petIndex,select, 1, 1, 0, m_Param.role.roleAttr.rid,btnTog,petIndex);
                }
            }));
    }


    /// <summary>
    /// Redraws the pet header from m_Param.Pet: name, model in the raw image, element values,
    /// counts and stats. The "HuiLuPet" model key is hidden before each show and again in
    /// OnDestroy.
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.txtName.text = Singleton<PetLogic>.Instance.GetPetName(m_Param.Pet.petIndex, m_Param.role.roleAttr.rid);

        SetProperty();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("HuiLuPet");
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("HuiLuPet", m_Ctrl.raw,
            m_Param.Pet.imageId, 0, 1, 3, m_Param.Pet.petUseAruaId, 0, m_Param.Pet.lightEffectId, true, 2f,
            EUnityLayer.NewUiRole);
        m_Ctrl.raw.SetActiveEx(true);
        m_Ctrl.txtHulu.text= m_Param.Pet.reheatTimes.ToString();
        m_Ctrl.txtZhuanS.text = m_Param.Pet.trans.ToString();
        m_Ctrl.txtDji.text = m_Param.Pet.level.ToString();

        SetHpAtcDefAgi();
    }



    /// <summary>
    /// Fills two element slots in the fixed order earth, water, fire, wind. The first positive
    /// value goes to slot 1 and each later one to slot 2, so with three or more the last one
    /// written to slot 2 is the one shown. Example: water 30 and wind 70 put water in slot 1 and
    /// wind in slot 2.
    /// </summary>
    private void SetProperty()
    {
        m_Ctrl.imgPro1.SetActiveEx(false);
        m_Ctrl.imgPro2.SetActiveEx(false);
        int slotsFilled = 0;
        if (m_Param.Pet!=null)
        {
            if (m_Param.Pet.earth>0)
            {
                if (slotsFilled == 0)
                {
                    SetProperty(m_Ctrl.imgPro1,m_Ctrl.txtPro1,propertyType.earth,m_Param.Pet.earth);
                    m_Ctrl.imgPro1.SetActiveEx(true);
                    slotsFilled++;
                }
                else
                {
                    SetProperty(m_Ctrl.imgPro2, m_Ctrl.txtPro2, propertyType.earth, m_Param.Pet.earth);
                    m_Ctrl.imgPro2.SetActiveEx(true);
                    slotsFilled++;
                }
            }
            if (m_Param.Pet.water>0)
            {
                if (slotsFilled == 0)
                {
                    SetProperty(m_Ctrl.imgPro1, m_Ctrl.txtPro1, propertyType.water, m_Param.Pet.water);
                    m_Ctrl.imgPro1.SetActiveEx(true);
                    slotsFilled++;
                }
                else
                {
                    SetProperty(m_Ctrl.imgPro2, m_Ctrl.txtPro2, propertyType.water, m_Param.Pet.water);
                    m_Ctrl.imgPro2.SetActiveEx(true);
                    slotsFilled++;
                }
            }
            if (m_Param.Pet.fire>0)
            {
                if (slotsFilled == 0)
                {
                    SetProperty(m_Ctrl.imgPro1, m_Ctrl.txtPro1, propertyType.fire, m_Param.Pet.fire);
                    m_Ctrl.imgPro1.SetActiveEx(true);
                    slotsFilled++;
                }
                else
                {
                    SetProperty(m_Ctrl.imgPro2, m_Ctrl.txtPro2, propertyType.fire, m_Param.Pet.fire);
                    m_Ctrl.imgPro2.SetActiveEx(true);
                    slotsFilled++;
                }
            }
            if (m_Param.Pet.wind>0)
            {
                if (slotsFilled == 0)
                {
                    SetProperty(m_Ctrl.imgPro1, m_Ctrl.txtPro1, propertyType.wind, m_Param.Pet.wind);
                    m_Ctrl.imgPro1.SetActiveEx(true);
                    slotsFilled++;
                }
                else
                {
                    SetProperty(m_Ctrl.imgPro2, m_Ctrl.txtPro2, propertyType.wind, m_Param.Pet.wind);
                    m_Ctrl.imgPro2.SetActiveEx(true);
                    slotsFilled++;
                }
            }
        
        }
    }



    /// <summary>
    /// Shows amount/10 with integer division, so 35 gives "3", and picks the element sprite from
    /// the uispr_public bundle.
    /// </summary>
    private void SetProperty(Image img, TextMeshProUGUI txt,propertyType type,long amount)
    {
        txt.text = (amount/10).ToString();
        switch (type)
        {
            case propertyType.earth:
                img.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                    SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
                break;
            case propertyType.water:
                img.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                    SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_shui");
                break;
            case propertyType.fire:
                img.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                    SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_huo");
                break;
            case propertyType.wind:
                img.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                    SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
                break;
            case propertyType.None:
                img.SetActiveEx(false);
                txt.text = LanguageUtil.GetLanguageMsgByID(31791);
                break;
        }
    }

    /// <summary>
    /// With HasPetNewZfSave set, each stat is shown minus the sum of its matching fix values over
    /// petNewZfSave: hpMax 1000 with hpMaxFix 50 and 30 shows 920. Otherwise the stats are shown as
    /// they are.
    /// </summary>
    private void SetHpAtcDefAgi()
    {
        if (this.m_Param.Pet.HasPetNewZfSave)
        {
            long hpMaxFixSum = 0L;
            long attackFixSum = 0L;
            long defenseFixSum = 0L;
            long agileFixSum = 0L;
            if (this.m_Param.Pet.petNewZfSave != null)
            {
                using (Dictionary<long, SprotoType.ItemInfo>.Enumerator enumerator = this.m_Param.Pet.petNewZfSave.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<long, SprotoType.ItemInfo> keyValuePair = enumerator.Current;
                        if (keyValuePair.Value.hpMaxFix != 0L) hpMaxFixSum += keyValuePair.Value.hpMaxFix;
                        if (keyValuePair.Value.physicalAttackFix != 0L) attackFixSum += keyValuePair.Value.physicalAttackFix;
                        if (keyValuePair.Value.physicalDefenseFix != 0L) defenseFixSum += keyValuePair.Value.physicalDefenseFix;
                        if (keyValuePair.Value.agileFix != 0L) agileFixSum += keyValuePair.Value.agileFix;
                    }
                }
            }
            this.m_Ctrl.txtHp.text = (this.m_Param.Pet.hpMax - hpMaxFixSum).ToString();
            this.m_Ctrl.txtAtc.text = (this.m_Param.Pet.physicalAttack - attackFixSum).ToString();
            this.m_Ctrl.txtDef.text = (this.m_Param.Pet.physicalDefense - defenseFixSum).ToString();
            this.m_Ctrl.txtAgi.text = (this.m_Param.Pet.agile - agileFixSum).ToString();
            return;
        }
        this.m_Ctrl.txtHp.text = this.m_Param.Pet.hpMax.ToString();
        this.m_Ctrl.txtAtc.text = this.m_Param.Pet.physicalAttack.ToString();
        this.m_Ctrl.txtDef.text = this.m_Param.Pet.physicalDefense.ToString();
        this.m_Ctrl.txtAgi.text = this.m_Param.Pet.agile.ToString();
    }

    /// <summary>
    /// Syncs the two toggle images with btnTog and rebuilds the rows for the current mode.
    /// </summary>
    private void SetTog()
    {
        m_Ctrl.imgGuan.SetActiveEx(!btnTog);
        m_Ctrl.imgKai.SetActiveEx(btnTog);
        if (btnTog)
        {
            ShowNeed2();
        }
        else
        {
            ShowNeed();
        }
    }
    



    /// <summary>
    /// Rebuilds the normal-mode rows. Each huilu.cost entry can add up to three rows, in the order
    /// item, pet, currency, each cloned from its template under m_Ctrl.trans.
    /// </summary>
    private void ShowNeed()
    {
        // The old sub screens and their cloned objects are torn down first, so repeated calls do
        // not stack rows.
        foreach (UIHuiLuLeftItemScreen leftItemScreen in leftItemScreens)
        {
            leftItemScreen.Destroy();
        }
        leftItemScreens.Clear();

        foreach (UIHuiLuLeftPetScreen leftPetScreen in leftPetScreens)
        {
            leftPetScreen.Destroy();
        }
        leftPetScreens.Clear();

        foreach (UIHuiLuLeftHuoBiScreen luLeftHuoBiScreen in luLeftHuoBiScreens)
        {
            luLeftHuoBiScreen.Destroy();
        }
        luLeftHuoBiScreens.Clear();

        foreach (GameObject o in objs)
        {
            // Unity's bool check skips objects that are already destroyed.
            if (o)
            {
                UnityEngine.Object.Destroy(o);
            }
        }
        objs.Clear();
        if (huilu != null)
        {
            if (huilu.cost!=null&&huilu.cost.Count>0)
            {
                
                for (int i = 0; i < huilu.cost.Count; i++)
                {
                    if (huilu.cost[i].itemId>0)
                    {
                        UIHuiLuLeftItemCtrl itemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.leftItemCtrl, m_Ctrl.trans);
                        UIHuiLuLeftItemScreen itemScreen = this.ctrl.parentScreen.CreateSubScreen<UIHuiLuLeftItemScreen>(itemCtrl);
                        itemScreen.Init();
                        // The item amount is scaled for the current count with GetHuoBi(huiluNum,
                        // itemNum).
                        itemScreen.Updata(huilu.cost[i].itemId,GetHuoBi(huiluNum, huilu.cost[i].itemNum), m_Param.role.roleAttr.rid);
                        itemCtrl.SetActiveEx(true);
                        leftItemScreens.Add(itemScreen);
                        objs.Add(itemCtrl.gameObject);
                    }
                    if (huilu.cost[i].petId>0)
                    {
                        UIHuiLuLeftPetCtrl itemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.leftPetCtrl, m_Ctrl.trans);
                        UIHuiLuLeftPetScreen itemScreen = this.ctrl.parentScreen.CreateSubScreen<UIHuiLuLeftPetScreen>(itemCtrl);
                        itemScreen.Init();
                        // petIndex -1 makes the row show the pet by id, and the entry's score is
                        // passed as the level to meet. These rows never pick a pet, so their
                        // TijaioIndex stays 0.
                        itemScreen.Updata(huilu.cost[i].petId, -1, huilu.cost[i].score,m_Param.role);
                        itemCtrl.SetActiveEx(true);
                        leftPetScreens.Add(itemScreen);
                        objs.Add(itemCtrl.gameObject);
                    }

                    if (huilu.cost[i].currencyType!=huiluCostcurrencyEnum.none)
                    {
                        UIHuiLuLeftHuoBiCtrl itemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.leftHuoBiCtrl, m_Ctrl.trans);
                        UIHuiLuLeftHuoBiScreen itemScreen = this.ctrl.parentScreen.CreateSubScreen<UIHuiLuLeftHuoBiScreen>(itemCtrl);
                        itemScreen.Init();
                        itemScreen.Updata(huilu.cost[i].currencyType, huilu.cost[i].currencyValue,m_Param.role);
                        itemCtrl.SetActiveEx(true);
                        luLeftHuoBiScreens.Add(itemScreen);
                        objs.Add(itemCtrl.gameObject);
                    }
                }

                
                
            }
        }
    }
    /// <summary>
    /// Rebuilds the double-mode rows from the doubleCost entries whose times equals huiluNum, with
    /// the same teardown as ShowNeed.
    /// </summary>
    private void ShowNeed2()
    {
        foreach (UIHuiLuLeftItemScreen leftItemScreen in leftItemScreens)
        {
            leftItemScreen.Destroy();
        }
        leftItemScreens.Clear();

        foreach (UIHuiLuLeftPetScreen leftPetScreen in leftPetScreens)
        {
            leftPetScreen.Destroy();
        }
        leftPetScreens.Clear();

        foreach (UIHuiLuLeftHuoBiScreen luLeftHuoBiScreen in luLeftHuoBiScreens)
        {
            luLeftHuoBiScreen.Destroy();
        }
        luLeftHuoBiScreens.Clear();

        foreach (GameObject o in objs)
        {
            if (o)
            {
                UnityEngine.Object.Destroy(o);
            }
        }
        objs.Clear();
        if (huilu != null)
        {
            if (huilu.doubleCost != null && huilu.doubleCost.Count > 0)
            {
                List<huiluCost> huiluCosts = new List<huiluCost>();
                for (int i = 0; i < huilu.doubleCost.Count; i++)
                {
                    if (huilu.doubleCost[i].times==huiluNum)
                    {
                        huiluCosts.Add(huilu.doubleCost[i]);
                    }
                }

                for (int i = 0; i < huiluCosts.Count; i++)
                {
                    if (huiluCosts[i].itemId > 0)
                    {
                        UIHuiLuLeftItemCtrl itemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.leftItemCtrl, m_Ctrl.trans);
                        UIHuiLuLeftItemScreen itemScreen = this.ctrl.parentScreen.CreateSubScreen<UIHuiLuLeftItemScreen>(itemCtrl);
                        itemScreen.Init();
                        // doubleCost itemNum covers all huiluNum times, so it is divided by
                        // huiluNum before GetHuoBi scales it again, matching the check in
                        // OnClickPetReHeating.
                        itemScreen.Updata(huiluCosts[i].itemId, GetHuoBi(huiluNum, huiluCosts[i].itemNum/huiluNum), m_Param.role.roleAttr.rid);
                        itemCtrl.SetActiveEx(true);
                        leftItemScreens.Add(itemScreen);
                        objs.Add(itemCtrl.gameObject);
                    }
                    // A score of 0 or above adds a pet row for the displayed pet itself, so
                    // UIHuiLuLeftPetScreen searches for another owned copy with the same petId.
                    if (huiluCosts[i].score>=0)
                    {
                        UIHuiLuLeftPetCtrl itemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.leftPetCtrl, m_Ctrl.trans);
                        UIHuiLuLeftPetScreen itemScreen = this.ctrl.parentScreen.CreateSubScreen<UIHuiLuLeftPetScreen>(itemCtrl);
                        itemScreen.Init();
                        itemScreen.Updata(m_Param.Pet.petId, m_Param.Pet.petIndex, huiluCosts[i].score, m_Param.role);
                        itemCtrl.SetActiveEx(true);
                        leftPetScreens.Add(itemScreen);
                        objs.Add(itemCtrl.gameObject);
                    }

                    if (huiluCosts[i].currencyType != huiluCostcurrencyEnum.none)
                    {
                        UIHuiLuLeftHuoBiCtrl itemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.leftHuoBiCtrl, m_Ctrl.trans);
                        UIHuiLuLeftHuoBiScreen itemScreen = this.ctrl.parentScreen.CreateSubScreen<UIHuiLuLeftHuoBiScreen>(itemCtrl);
                        itemScreen.Init();
                        itemScreen.Updata(huiluCosts[i].currencyType, huiluCosts[i].currencyValue, m_Param.role);
                        itemCtrl.SetActiveEx(true);
                        luLeftHuoBiScreens.Add(itemScreen);
                        objs.Add(itemCtrl.gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handler for the count event. It stores the count, sets the label for 1, 5 or 10 (other
    /// values leave the label unchanged), shows imgBao only when petUseAruaId is above 0, and
    /// rebuilds the rows.
    /// </summary>
    private void OnHuiLuCiShu(int _num)
    {
        this.huiluNum = _num;

        switch (_num)
        {
            case 1:
                this.m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(40000000077L);
                break;
            case 5:
                this.m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(40000000078L);
                break;
            case 10:
                this.m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(40000000079L);
            break;
        }

        if (m_Ctrl.imgBao)
        {
            m_Ctrl.imgBao.SetActiveEx(m_Param.Pet.petUseAruaId > 0);
        }

      

        // Double mode is not allowed without petUseAruaId, so btnTog is reset and the toggle
        // images are updated.
        if (m_Param.Pet.petUseAruaId<=0)
        {
            btnTog = false;
            SetTog();
        }

        if (btnTog)
        {
            ShowNeed2();
        }
        else
        {
            ShowNeed();
        }
    }

    /// <summary>
    /// 洗炼火币数量
    /// </summary>
    private int GetHuoBi(int select,long itemNum)
    {
        // Returns ceil(itemNum × cishu × select × huobi). cishu is the five or ten count discount
        // from config, and 1 for any other select. huobi is the rate of the largest petNum in
        // petReheatDiscount that does not exceed the pet's reheatTimes, divided by 10, or 1 if
        // none applies. Example: itemNum 20, select 5, reHeatFiveDiscount 0.75, entries {3: 5, 10:
        // 2} and reheatTimes 5 give huobi 0.5, so the result is ceil(37.5) = 38.
        float cishu = 1f;
        if (select == 5)
        {
            cishu = Common.m_Configs.GetConfig().reHeatFiveDiscount;
        }
        else if (select == 10)
        {
            cishu = Common.m_Configs.GetConfig().reHeatTenDiscount;
        }
        float huobi = 1f;

        List<familyBattleReward> petReheat = Common.m_Configs.GetConfig().petReheatDiscount;

        List<int> nums=new List<int>();

        Dictionary<int,int> dy = new Dictionary<int, int>();
        foreach (familyBattleReward familyBattleReward in petReheat)
        {
            // A later entry with the same petNum overwrites the earlier rate in dy.
            dy[familyBattleReward.petNum]= familyBattleReward.rate;
            // The pet's reheatTimes is read from role.petInfos by the displayed pet's index.
            if (m_Param.role.petInfos[this.m_Param.Pet.petIndex].reheatTimes>= familyBattleReward.petNum)
            {
                nums.Add(familyBattleReward.petNum);
            }
        }


        if (nums.Count>0)
        {
            // Sorted descending, so nums[0] is the largest threshold reached.
            nums.Sort((a, b) => b.CompareTo(a));
            huobi = dy[nums[0]]/10f;
        }

        if (huilu!=null)
        {
            // The float product is cast to decimal and rounded up; when huilu is null, 999999 is
            // returned instead.
            return (int)Math.Ceiling((decimal)(itemNum * cishu * select * huobi));
        }
        else
        {
            return 999999;
        }
    }

    /// <summary>
    /// When a response arrives, this method redraws the header and the rows. For an action other
    /// than 1, or for action 1 with times 1, it replaces any running effect with a new one over the
    /// model, plays a sound and removes the effect after two seconds. OnHuiLuCiShu runs last even
    /// for a null response, so the rows are rebuilt again with the stored count.
    /// </summary>
    private void PetReHeatingResponse(SprotoType.Pet_newPetReHeating.response response)
    {
        if (response!=null)
        {
            InitScreen();
            if (btnTog)
            {
                ShowNeed2();
            }
            else
            {
                ShowNeed();
            }
            if (response.action != 1)
            {
                // The old timer and effect are stopped first, so the old callback cannot destroy
                // the new effect.
                if (this.scheduler != null)
                {
                    this.scheduler.StopScheduler();
                    this.scheduler = null;
                }
                if (this.gameEff != null)
                {
                    UnityEngine.Object.Destroy(this.gameEff);
                    this.gameEff = null;
                }
                this.gameEff = UnityEngine.Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "newhuilu_yh"), this.m_Ctrl.raw.transform);
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newhuilu"), "huilu_up"), false);
                if (this.gameEff != null)
                {
                    // Raised 100 units above the raw image's origin.
                    this.gameEff.transform.localPosition = new Vector3(0f, 100f, 0f);
                }

                // The callback clears both fields, so the next response starts with no effect or
                // timer in place.
                this.scheduler =Scheduler.DaleyScheduler(2f, delegate()
                {
                    if (this.gameEff != null)
                    {
                        UnityEngine.Object.Destroy(this.gameEff);
                        this.gameEff = null;
                    }
                    this.scheduler = null;
                });
            }
            else if (response.action == 1 && response.times ==1)
            {
                if (this.scheduler != null)
                {
                    this.scheduler.StopScheduler();
                    this.scheduler = null;
                }
                if (this.gameEff != null)
                {
                    UnityEngine.Object.Destroy(this.gameEff);
                    this.gameEff = null;
                }
                this.gameEff = UnityEngine.Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "newhuilu_yh"), this.m_Ctrl.raw.transform);
                SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newhuilu"), "huilu_up"), false);
                if (this.gameEff != null)
                {
                    this.gameEff.transform.localPosition = new Vector3(0f, 100f, 0f);
                }

                this.scheduler = Scheduler.DaleyScheduler(2f, delegate ()
                {
                    if (this.gameEff != null)
                    {
                        UnityEngine.Object.Destroy(this.gameEff);
                        this.gameEff = null;
                    }
                    this.scheduler = null;
                });
            }
        }

        OnHuiLuCiShu(huiluNum);
    }
    
    /// <summary>
    /// Removes the model and the InitEvent listeners, and stops a pending effect timer.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("HuiLuPet");
        EventManager.OnHuiLuCiShu.RemoveListener(OnHuiLuCiShu);
        EventManager.UnRegSprotoEvent<SprotoType.Pet_newPetReHeating.response>(PetReHeatingResponse);

        if (this.scheduler != null)
        {
            this.scheduler.StopScheduler();
            this.scheduler = null;
        }
        
    }
}
