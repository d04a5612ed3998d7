/*
 * Shows the detail panel for a gem-type item and lets the player inlay it into, or remove it from,
 * a piece of equipment or a pet. UpdateScreen stores the item and rebuilds each section in turn:
 * base info and element values, attributes with gem bonuses merged in, skills, suit members and
 * suit effects, PVP/PVE upgrade attributes, and pet equip limits. SetEqupGem or SetPetGem should
 * be called before UpdateScreen, because UpdateBottom reads the target they set to choose between
 * the install and remove buttons. The role comes from the screen parameter, or the Role singleton
 * when the parameter has none, and it is used for bag lookups, suit counts and every request sent.
 * The lock toggle sends a request, and its shown state is set only by the matching server
 * response.
 */
using System.Collections.Generic;
using SprotoType;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

public class UIItemGemRightScreen : SubScreenBase
{
    UIItemGemRightCtrl m_Ctrl;

    UIItemGemRightScreenParameter m_Param;

    private Data.ItemDefine itemDefine;
    private ItemInfo itemInfo;
    private long itemId;
    private EUIItemMode mode;
    /// <summary>
    /// Stays -1 until UpdateScreen runs, and OnItemLock compares responses against it, so a
    /// response only updates the toggle once an item index has been assigned.
    /// </summary>
    private long itemIndex = -1;//唯一id
    /// <summary>
    /// The equipment that the gem would go into. When it is non-null, it takes precedence over
    /// petGemInfo in UpdateBottom, OnClickTakeOn and OnClickTakeOff.
    /// </summary>
    private ItemInfo itemGemInfo = null;//镶嵌信息
    private PetInfo petGemInfo = null;//宠物装备信息
    /// <summary>
    /// Attribute rows made by CreateAttrItemScreen. Both branches of UpdateAttr destroy and clear
    /// them before building new rows, so rows do not pile up across refreshes.
    /// </summary>
    List<UIItemEquipAttrItemScreen> attrScreenList = new List<UIItemEquipAttrItemScreen>();
    Role role;

    private List<CommonPetCtrl> petCtrls = new List<CommonPetCtrl>();//宠物装备限制
    /// <summary>
    /// Suit name labels cloned by UpdateSuit. They are destroyed at the start of each call, and
    /// suitAttrObjs works the same way for UpdateSuitAttr.
    /// </summary>
    private List<GameObject> suitObjs = new List<GameObject>();
    private List<GameObject> suitAttrObjs = new List<GameObject>();
    /// <summary>
    /// Countdown for an item with less than a minute left. It is stopped in UpdateAttr before a new
    /// one can start, and again in OnDestroy.
    /// </summary>
    private Scheduler Scheduler;

    public UIItemGemRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit(); 
        m_Ctrl = ctrl as UIItemGemRightCtrl;

        m_Param = param as UIItemGemRightScreenParameter;
        if (m_Param!=null)
        {
            role = m_Param.role;
        }

        // Covers both a missing parameter and a parameter whose role is null.
        if(role == null)
        {
            role = Singleton<Role>.Instance;
        }

        // Paired with the UnRegSprotoEvent in OnDestroy, so the handler stops receiving responses
        // once the screen is destroyed.
        EventManager.RegSprotoEvent<Item_ItemLock.response>(OnItemLock);
        m_Ctrl.btnInstall.onClick.AddListener(OnClickTakeOn);
        m_Ctrl.btnDisboard.onClick.AddListener(OnClickTakeOff);

        // Clicks are routed through the click eventer rather than the toggle's value change. The
        // request is sent, and the toggle is only set when OnItemLock receives the server's
        // answer.
        UGUIClickEventer.Get(m_Ctrl.togLock.gameObject).onClick = OnChangeLock;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Item_ItemLock.response>(OnItemLock);
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
        }
    }

    private void OnChangeLock(PointerEventData arg0)
    {
        ClientSendProtocolMsg.SendItemLock(itemIndex);
    }

    private void OnItemLock(Item_ItemLock.response obj)
    {
        // Lock responses for other items are ignored, so only the item currently shown can change
        // the toggle.
        if (obj.itemIndex == itemIndex)
        {
            m_Ctrl.togLock.isOn = obj.isLock;
        }
    }

    /// <summary>
    /// Rebuilds every section from scratch. A null _itemInfo means no bag data exists for the item,
    /// so sections fall back to the config definition or hide themselves.
    /// </summary>
    public void UpdateScreen(long _itemId,long index, ItemInfo _itemInfo, EUIItemMode _mode = EUIItemMode.Useable)
    {
        itemId = _itemId;
        mode = _mode;
        itemIndex = index;
        itemDefine = Common.m_Configs.GetItemByID(itemId);
        itemInfo = _itemInfo;
        UpdateBase();
        UpdateAttr();
        UpdateSkill();
        UpdateBottom();
        UpdateSuit();
        UpdateSuitAttr();
        UpdatePVP();
        UpdatePVE();
        UpdataPet();//宠物装备限制
       
    }
    /// <summary>
    /// 装备镶嵌宝石
    /// </summary>
    /// <param name="_itemId"></param>
    /// <param name="index"></param>
    public void SetEqupGem(long _itemId, long index)
    {
        // Finds the target equipment in the current role's bag. role must already be set, which
        // OnInit ensures.
        itemGemInfo = SingletonTemplate<NetDataManager>.Instance.GetItemInfo(_itemId, index, NetDataManager.EItemForm.Bag, role.roleAttr.rid);
    }
    /// <summary>
    /// 宠物装备镶嵌宝石
    /// </summary>
    /// <param name="_itemId"></param>
    /// <param name="index"></param>
    /// <param name="_role"></param>
    public void SetPetGem(long _itemId, long index,Role _role
        )
    {
        // Replaces the role for everything that follows, including suit counts in later
        // UpdateScreen calls and the role id sent with requests.
        role = _role;
        petGemInfo = SingletonTemplate<NetDataManager>.Instance.GetBagPet(_itemId, index, role.roleAttr.rid);
    }

    void UpdateBase()
    {
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID);
        m_Ctrl.txtType.text = Singleton<ItemLogic>.Instance.GetItemTypeName((ItemType)itemDefine.type);
        m_Ctrl.txtDes.text = SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(itemDefine.ID);
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
        // With bag data, the lock state, bind flag and element values come from the owned item;
        // without it, the bind flag and elements come from the config and the lock toggle is
        // hidden.
        if (itemInfo != null)
        {
            m_Ctrl.togLock.SetActiveEx(true);
            m_Ctrl.togLock.isOn = itemInfo.itemLock;
            m_Ctrl.imgBind.SetActiveEx((itemInfo.bind > 0));
            ShowItemElement((int) itemInfo.earth, (int) itemInfo.water, (int) itemInfo.fire, (int) itemInfo.wind);
        }
        else
        {
            m_Ctrl.togLock.SetActiveEx(false);
            m_Ctrl.imgBind.SetActiveEx(itemDefine.bind > 0);
            ShowItemElement(itemDefine.earth, itemDefine.water, itemDefine.fire, itemDefine.wind);
        }
        ///展示模式
        if (mode==EUIItemMode.Show)
        {
            m_Ctrl.togLock.SetActiveEx(false);
        }
    }

    /// <summary>
    /// 显示属性
    /// </summary>
    /// <param name="earth"></param>
    /// <param name="water"></param>
    /// <param name="fire"></param>
    /// <param name="wind"></param>
    void ShowItemElement(int earth, int water, int fire, int wind)
    {
        // Each element row is visible only for a positive value. Text is written only for visible
        // rows, so a hidden row keeps its old text.
        m_Ctrl.objEarth.SetActive(earth > 0);
        m_Ctrl.objWater.SetActive(water > 0);
        m_Ctrl.objFire.SetActive(fire > 0);
        m_Ctrl.objWind.SetActive(wind > 0);
        if (earth > 0)
        {
            m_Ctrl.txtEarth.text = earth.ToString();
        }
        if (fire > 0)
        {
            m_Ctrl.txtFire.text = fire.ToString();
        }
        if (water > 0)
        {
            m_Ctrl.txtWater.text = water.ToString();
        }
        if (wind > 0)
        {
            m_Ctrl.txtWind.text = wind.ToString();
        }
    }

    void CreateAttrItemScreen(string name, string value)
    {
        // Clones the template row under goAttr. Each clone is tracked in attrScreenList so
        // UpdateAttr can destroy it later.
        UIItemEquipAttrItemCtrl attrCtrl = Object.Instantiate(m_Ctrl.attrItemCtrl, m_Ctrl.goAttr.transform);
        attrCtrl.SetActiveEx(true);
        UIItemEquipAttrItemScreen attrScreen = new UIItemEquipAttrItemScreen(attrCtrl);
        attrScreen.UpdateItem(name, value);
        attrScreenList.Add(attrScreen);
    }

    /// <summary>
    /// Sums the attributes of every inlaid gem by type. For example, gem A with attack 10 and gem B
    /// with attack 5 and defense 3 give attack 15 and defense 3. The first gem's list is copied in
    /// as is, and later gems are merged into it.
    /// </summary>
    List<ItemAttribute> UpdateGemAttr(ItemInfo itemInfo)
    {
        List<ItemAttribute> gemList = new List<ItemAttribute>();
        foreach (var info in itemInfo.inslaySave)
        {
            var gemAttr = SingletonTemplate<NetDataManager>.Instance.GetItemAttributes(info, false);
            if (gemList.Count > 0)
            {
                MergeList(gemList, gemAttr);
            }
            else
            {
                gemList.AddRange(gemAttr);
            }
        }

        return gemList;
    }
    /// <summary>
    /// 处理刻石相同属性相加
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    void MergeList(List<ItemAttribute> a, List<ItemAttribute> b)
    {
        List<ItemAttribute> unmatched = new List<ItemAttribute>();
        foreach (var itemB in b)
        {
            // Find returns the first entry of that type, so if the list already holds two entries
            // of one type, only the first accumulates.
            var itemA = a.Find(x => x.type == itemB.type);
            if (itemA != null)
            {
                itemA.fix = itemA.fix + itemB.fix;
            }
            else if (!unmatched.Contains(itemB))
            {
                unmatched.Add(itemB);
            }
        }
        a.AddRange(unmatched);
    }

    /// <summary>
    /// 处理宝石属性加成 
    /// </summary>
    /// <param name="itemList"></param>
    /// <param name="gemlist"></param>
    void AddGemAttr(List<ItemAttribute> itemList, List<ItemAttribute> gemlist)
    {
        List<ItemAttribute> unmatched = new List<ItemAttribute>();
        foreach (var gemAttr in gemlist)
        {
            // A type match assigns rather than adds, which is enough because gemlist is already
            // summed per type. For example, a base attack of 20 with gem attack 15 ends as fix 20
            // and add 15, shown as "20(+15)".
            var item = itemList.Find(x => x.type == gemAttr.type);
            if (item != null)
            {
                item.add = gemAttr.fix;
            }
            else if (!unmatched.Contains(gemAttr))
            {
                // An attribute that only the gems provide moves its value into add and zeroes fix,
                // so it displays as "0(+n)".
                gemAttr.add = gemAttr.fix;
                gemAttr.fix = 0;
                unmatched.Add(gemAttr);
            }
        }
        itemList.AddRange(unmatched);
    }
    public void UpdateAttr()
    {
        Debug.Log("UpdateAttr");
        if (Scheduler!=null)
        {
            Scheduler.StopScheduler();
            Scheduler = null;
        }

        if (this.itemInfo!=null)
        {
            // Clears the previous rows first so that repeated UpdateScreen calls replace rows
            // instead of appending to them.
            foreach (var screen in attrScreenList)
            {
                screen.Destroy();
            }
            attrScreenList.Clear();
            var itemList = SingletonTemplate<NetDataManager>.Instance.GetItemAttributes(this.itemInfo, false);
            var gemlist = UpdateGemAttr(this.itemInfo);
            AddGemAttr(itemList, gemlist);

            var fix = "";
            foreach (var item in itemList)
            {
                if (item.add > 0)
                {
                    // Attack count is shown as its min~max range, with the gem bonus after it,
                    // rather than as a single value.
                    if (item.type == GemAddType.ATTACKCOUNT)
                    {
                        fix = string.Format("({0}~{1}) (+{2})", item.min, item.max, item.add);
                    }
                    else
                    {
                        fix = string.Format("{0}(+{1})", item.fix, item.add);
                    }
                    CreateAttrItemScreen(item.name, fix);
                }
                else
                {
                    if (item.type == GemAddType.ATTACKCOUNT)//攻击
                    {
                        fix = string.Format("({0}~{1})", item.min, item.max);
                    }
                    else
                    {
                        fix = item.fix.ToString();
                    }
                    CreateAttrItemScreen(item.name, fix);

                }
            }

            // limitTime is compared against the unified server time in seconds. More than 60
            // seconds left shows the expiry date with no countdown, 1 to 60 seconds starts a
            // Scheduler whose callback rewrites the remaining seconds, and 0 or less shows the
            // expired message.
            if (this.itemInfo.limitTime > 0)
            {
                m_Ctrl.txtTime.SetActiveEx(true);
                if((this.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds) > 60)
                {
                    DateTime datetime = TimeUtil.UnixTimeToDateTime(this.itemInfo.limitTime);
                    m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70568, datetime.ToString("F"));
                }
                else if ((this.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds) > 0)
                {
                    long restTime = this.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds;
                    // Assigned to the field so the next UpdateAttr or OnDestroy can stop it.
                    Scheduler = Scheduler.Get(m_Ctrl, (int)restTime, 1, () =>
                    {
                        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70569, this.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds);
                    }).StartScheduler();
                }
                else
                {
                    m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(10000274);
                }
            }
            else
            {
                m_Ctrl.txtTime.SetActiveEx(false);
            }
        }
        else//背包还未获取到
        {
            // Without bag data there is no expiry or gem data, so each attribute shows only its
            // configured min~max range.
            m_Ctrl.txtTime.SetActiveEx(false);
            foreach (var screen in attrScreenList)
            {
                screen.Destroy();
            }
            attrScreenList.Clear();
            var list = SingletonTemplate<NetDataManager>.Instance.GetItemAttributes(this.itemDefine);
            foreach (var item in list)//基础属性
            {
                CreateAttrItemScreen(item.name, string.Format("{0}~{1}", item.min, item.max));
            }
        }

    }

    void CreateSkill(long skillID, long skillLevel, int index)
    {
        // Reuses an existing child at this position when there is one, and otherwise clones the
        // skill template. Children created earlier therefore stay under goSkill and are reused on
        // the next refresh.
        if (index < m_Ctrl.goSkill.transform.childCount)
        {
            UICommonSkillCtrl skillCtrl = m_Ctrl.goSkill.transform.GetChild(index).GetComponent<UICommonSkillCtrl>();
            UICommonSkillScreen skillScreen = new UICommonSkillScreen(skillCtrl);
            skillScreen.Init();
            skillScreen.UpdateItemBySkillId(skillID,skillLevel,null);
            skillCtrl.SetActiveEx(true);
            return;
        }
        UICommonSkillCtrl newskillCtrl = Object.Instantiate(m_Ctrl.skillCtrl, m_Ctrl.goSkill.transform);
        newskillCtrl.SetActiveEx(true);
        UICommonSkillScreen skillScreen1 = new UICommonSkillScreen(newskillCtrl);
        skillScreen1.Init();
        skillScreen1.UpdateItemBySkillId(skillID, skillLevel, null);
    }

    void UpdateSkill()
    {
        m_Ctrl.goSkill.SetActive(itemDefine.skill.Count > 0);
        m_Ctrl.goSkillTitle.SetActive(itemDefine.skill.Count > 0);
        // Hides every existing skill slot first, so slots beyond the current item's skill count
        // stay hidden.
        for (int i = 0; i < m_Ctrl.goSkill.transform.childCount; i++)
        {
            m_Ctrl.goSkill.transform.GetChild(i).SetActiveEx(false);
        }
        for (int i = 0; i < itemDefine.skill.Count; i++)
        {
            CreateSkill(itemDefine.skill[i].skillId, itemDefine.skill[i].skillLevel, i);
        }
    }

    /// <summary>
    /// 处理操作按钮状态
    /// </summary>
    void UpdateBottom()
    {
        // True when this exact gem, matched by both item id and index, is already in the target
        // equipment's inlays or the pet's zfSave. Install is shown only when it is not, and remove
        // only when it is.
        bool IsEqup = false;

        if (itemGemInfo != null)
        {
            foreach (var gemInof in itemGemInfo.inslaySave)
            {
                if (gemInof.itemId == this.itemId && gemInof.itemIndex == this.itemIndex)
                {
                    IsEqup = true;
                    break;
                }
            }
        }
        else if (petGemInfo != null)
        {
            foreach (var zfInfo in petGemInfo.zfSave)
            {
                if (zfInfo.itemId == this.itemId && zfInfo.itemIndex==itemIndex)
                {
                    IsEqup = true;
                    break;
                }
            }
        }
        m_Ctrl.btnInstall.SetActiveEx(!IsEqup);//是否已经镶嵌
        m_Ctrl.btnDisboard.SetActiveEx(IsEqup);


    }

    void UpdateSuit()
    {
        foreach (var obj in suitObjs)
        {
            Object.Destroy(obj);
        }
        suitObjs.Clear();
        // A suitCode of 0 hides the suit sections. The labels are cleared before the early return,
        // so no stale suit names remain.
        m_Ctrl.goSuit.SetActive(this.itemDefine.suitCode > 0);
        m_Ctrl.goSuitAddTitle.SetActive(this.itemDefine.suitCode > 0);
        m_Ctrl.goSuitTitle.SetActive(this.itemDefine.suitCode > 0);
        var suitDefine = Common.m_Configs.GetSuitByID(this.itemDefine.suitCode);
        if (suitDefine==null)
        {
            return;
        }
        //获取当前数量，
        var dic = Singleton<ItemLogic>.Instance.GetSuitCount(itemDefine.suitCode, role.roleAttr.rid);

        foreach (var data in suitDefine.allSuit)
        {
            var equiInfo = Common.m_Configs.GetItemByID(data);
            var text = Object.Instantiate(m_Ctrl.txtSuit, m_Ctrl.goSuit.transform);
            suitObjs.Add(text.gameObject);
            text.SetActiveEx(true);
            text.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(equiInfo.ID);
            if (dic.ContainsKey(data))
            {
                text.GetComponent<TMPConfig>().textColor = ETextColor.C6;
            }
            else
            {
                text.GetComponent<TMPConfig>().textColor = ETextColor.C1;
            }
            text.GetComponent<TMPConfig>().NewApp();
        }

    }
    void UpdateSuitAttr()
    {
        foreach (var obj in suitAttrObjs)
        {
            Object.Destroy(obj);
        }
        suitAttrObjs.Clear();
        m_Ctrl.goSuitAttr.SetActive(this.itemDefine.suitCode > 0);
        var suitDefine = Common.m_Configs.GetSuitByID(itemDefine.suitCode);
        if (suitDefine == null)
        {
            return;
        }
        //获取当前数量，
        var dic = Singleton<ItemLogic>.Instance.GetSuitCount(itemDefine.suitCode, role.roleAttr.rid);

        foreach (var data in suitDefine.effect)
        {
            UIItemEquipSuitAttrItemCtrl ctrl =
                Object.Instantiate(m_Ctrl.suitAttrItemCtrl, m_Ctrl.goSuitAttr.transform);
            suitAttrObjs.Add(ctrl.gameObject);
            ctrl.SetActiveEx(true);
            UIItemEquipSuitAttrItemScreen screen = new UIItemEquipSuitAttrItemScreen(ctrl);
            // Each effect row receives the number of distinct suit pieces found in the dictionary.
            screen.UpdateItem(data, dic.Count);
        }

    }
    /// <summary>
    /// 更新pvp属性
    /// </summary>
    public void UpdatePVP()
    {
        if (itemInfo != null)
        {
            m_Ctrl.goPVPTitle.SetActive(itemInfo.itemUpPvPAttr.Count > 0);
            m_Ctrl.goPVP.SetActiveEx(itemInfo.itemUpPvPAttr.Count > 0);
            // Fills goPVP with the upgrade attributes. PVE below reuses the same screen type on
            // goPVE.
            var screen = m_Ctrl.parentScreen.CreateSubScreen<UIItemEquipPVPScreen>(m_Ctrl.goPVP);
            screen.UpdateScreen(itemInfo.itemUpPvPAttr);
        }
        else
        {
            m_Ctrl.goPVPTitle.SetActive(false);
            m_Ctrl.goPVP.SetActiveEx(false);
        }
    }
    /// <summary>
    /// 更新pve属性
    /// </summary>
    public void UpdatePVE()
    {
        if (itemInfo != null)
        {
            m_Ctrl.goPVETitle.SetActive(itemInfo.itemUpPvEAttr.Count > 0);
            m_Ctrl.goPVE.SetActiveEx(itemInfo.itemUpPvEAttr.Count > 0);
            var screen = m_Ctrl.parentScreen.CreateSubScreen<UIItemEquipPVPScreen>(m_Ctrl.goPVE);
            screen.UpdateScreen(this.itemInfo.itemUpPvEAttr);
        }
        else
        {
            m_Ctrl.goPVETitle.SetActive(false);
            m_Ctrl.goPVE.SetActiveEx(false);
        }
    }

    /// <summary>
    /// 镶嵌宝石
    /// </summary>
    void OnClickTakeOn()
    {
        if (itemGemInfo != null)
        {
            // Looks up this gem in the role's items by id and index, and sends the equipment's
            // index together with the gem's index. If no item matches, nothing is sent.
            if (SingletonTemplate<DataManager>.Instance.IsCanSetupGem(itemGemInfo.itemId, itemId))
            {
                foreach (var item in role.itemInfos)
                {
                    if (item.Value.itemId == itemId&&item.Value.itemIndex==itemIndex)
                    {
                        ClientSendProtocolMsg.SendItemInslayGem(itemGemInfo.itemIndex, item.Value.itemIndex, role.roleAttr.rid);
                        break;
                    }
                }
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70671));
            }

        }
        else if(petGemInfo!=null)///宠物装备
        {
            // For pets no request is sent here. The gem index is broadcast to listeners, and the
            // install picker screen is closed.
            EventManager.OnClickInstall.BroadcastMessage(this.itemIndex);
            SingletonMono<GameUIManager>.Instance.CloseUI<UIPetAddInstallScreen>();
        }

    }
    /// <summary>
    /// 卸载宝石
    /// </summary>
    void OnClickTakeOff()
    {
        if (itemGemInfo != null)
        {
            var cost = Common.m_Configs.GetConfig().itemGemOffCost;
            // When removal has a configured positive currency type and amount, the player must
            // confirm first. Otherwise the removal request is sent at once.
            if (cost != null && (ECurrecyType)cost.currencyType > 0 && cost.currencyValue > 0)
            {
                string message = LanguageUtil.GetLanguageMsgByID(40000000175,
                    StringUtil.GetCurrecySymbol(cost.currencyType), cost.currencyValue);

               SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(message,
                    delegate (EResult result)
                    {
                        if (result == EResult.Yes)
                        {
                            // If GetCurrency returns false, a tip is shown and no removal request
                            // is sent.
                            if (!SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)cost.currencyType, cost.currencyValue))
                            {
                                //货币不足
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                                return;
                            }

                            // The slot is matched by gem item id only, so the first inlay of that
                            // gem type is removed. The slot is sent 1-based, so index 0 is sent as
                            // 1.
                            for (int i = 0; i < role.itemInfos[itemGemInfo.itemIndex].inslaySave.Count; i++)
                            {
                                if (role.itemInfos[itemGemInfo.itemIndex].inslaySave[i].itemId == itemId)
                                {
                                    ClientSendProtocolMsg.SendItemRemoveGem(itemGemInfo.itemIndex, i + 1, role.roleAttr.rid);
                                    break;
                                }
                            }
                        }
                    }));
            }
            else
            {
                for (int i = 0; i < role.itemInfos[itemGemInfo.itemIndex].inslaySave.Count; i++)
                {
                    if (role.itemInfos[itemGemInfo.itemIndex].inslaySave[i].itemId == itemId)
                    {
                        ClientSendProtocolMsg.SendItemRemoveGem(itemGemInfo.itemIndex, i + 1, role.roleAttr.rid);
                        break;
                    }
                }
            }
        }
        else if (petGemInfo != null)
        {
            // Pet gem removal goes through the generic pet-handle request, using the remove-gem
            // action and this gem's index.
            ClientSendProtocolMsg.SendHandlePet(petGemInfo.petIndex,(long)Item_ePetHandle.Item_PetG_ReloveGem,itemIndex, role.roleAttr.rid);
        }

    }

    void UpdataPet()
    {
        // Clones from the previous item are destroyed before new limits are built, including when
        // the title and container are not assigned.
        foreach (var item in petCtrls)
        {
            Object.Destroy(item.gameObject);
        }
        petCtrls.Clear();
        //宠物装备的限制信息
        if (m_Ctrl.petTitle != null && m_Ctrl.petObj != null)
        {
            m_Ctrl.petTitle.SetActive(this.itemDefine.petEquipLimit.Count > 0);
            m_Ctrl.petObj.SetActive(this.itemDefine.petEquipLimit.Count > 0);
            foreach (var data in this.itemDefine.petEquipLimit)
            {
               
                var petObj = Object.Instantiate(m_Ctrl.petCtrl, m_Ctrl.petObj.transform);
                // Each allowed pet gets a clone whose click opens the info screen for the clicked
                // pet id.
                var screen = new CommonPetScreen(petObj,new CommonPetScreenParameter(delegate(int _petid)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter(_petid));
                }));
                screen.Init();
                screen.UpdatePet(data.petId);
                screen.SetPetId(data.petId);
                petObj.SetActiveEx(true);
                this.petCtrls.Add(petObj);
            }
        }
    }
}
