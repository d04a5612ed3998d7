/*
 * Fills the left-hand detail panel for one item, either an owned item (an ItemInfo) or a config
 * entry alone (an ItemDefine). UpdateScreen stores the id, index, info and mode, then rebuilds
 * each section in turn: header, attributes, skills, gem slots, bottom bar, suit members, suit
 * effects and PVP/PVE upgrades. Attribute rows are tracked in attrScreenList, and a countdown
 * Scheduler is kept in a field, so the next refresh or OnDestroy can remove them. Gem slots are
 * cleared through the parent screen. The lock toggle sends a request and changes only when the
 * matching lock response arrives.
 */
using Data;
using SprotoType;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIItemEquipLeftScreen : SubScreenBase
{
    private UIItemEquipLeftCtrl m_Ctrl;

    /// <summary>
    /// Attribute rows created by CreateAttrItemScreen; UpdateAttr destroys and clears them before
    /// building new ones, so a refresh does not stack rows.
    /// </summary>
    private List<UIItemEquipAttrItemScreen> attrScreenList=new List<UIItemEquipAttrItemScreen>();

    private ItemDefine itemDefine;
    private ItemInfo itemInfo;
    private long itemId;
    /// <summary>
    /// Stays -1 until UpdateScreen sets it; OnChangeLock sends it and OnItemLock compares responses
    /// against it.
    /// </summary>
    private long itemIndex=-1;

    private EUIItemMode mode;
    /// <summary>
    /// Countdown shown when a minute or less of an item's time limit remains; it is stopped at the
    /// start of each UpdateAttr and on destroy, so at most one runs from this screen.
    /// </summary>
    private Scheduler Scheduler;

    /// <summary>
    /// UpdateGem recomputes this slot count from the item config on every refresh.
    /// </summary>
    private long gemCount = 5;

    public UIItemEquipLeftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

	//-----------------------------------------------------------------------
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemEquipLeftCtrl;

        // The handler is registered here and removed in OnDestroy; it filters responses by
        // itemIndex.
        EventManager.RegSprotoEvent<SprotoType.Item_ItemLock.response>(OnItemLock);

        UGUIClickEventer.Get(m_Ctrl.togLock.gameObject).onClick = OnChangeLock;
 
    }

    //-----------------------------------------------------------------------
    protected override void OnDestroy()
    {
        base.OnDestroy();

        EventManager.UnRegSprotoEvent<SprotoType.Item_ItemLock.response>(OnItemLock);

        if (Scheduler!=null)
        {
            Scheduler.StopScheduler();
        }

    }
    //-----------------------------------------------------------------------
    void OnChangeLock(PointerEventData pointerEventData)
    {
        // Only sends the lock request; the toggle's isOn is set later from the server response in
        // OnItemLock, not from this click.
        ClientSendProtocolMsg.SendItemLock(itemIndex, 0);
    }
    //------------------------------------------------------------------------
    void OnItemLock(SprotoType.Item_ItemLock.response response)
    {
        // Lock responses for other item indexes are ignored, so only the item currently shown
        // updates the toggle.
        if (response.itemIndex==itemIndex)
            m_Ctrl.togLock.isOn = response.isLock;
    }
    //-----------------------------------------------------------------------
    public void UpdateScreen(long _itemId,long index,ItemInfo _itemInfo,EUIItemMode _mode)
    {
        // Every section below reads these fields, so they must be assigned before the Update
        // calls; a null _itemInfo switches each section to config-only display.
        itemId = _itemId;
        mode= _mode;
        itemIndex = index;
        itemDefine = Common.m_Configs.GetItemByID(itemId, null);

        itemInfo = _itemInfo;

        UpdateBase();
        UpdateAttr();
        UpdateSkill();
        UpdateGem();
        UpdateBottom();
        UpdateSuit();
        UpdateSuitAttr();
        UpdatePVP();
        UpdatePVE();
    }
    void UpdateBase()
    {

        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID);
        m_Ctrl.txtType.text = Singleton<ItemLogic>.Instance.GetItemTypeName((ItemType)itemDefine.type);
        m_Ctrl.txtDes.text = SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(itemDefine.ID);
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);

        // Hidden first and shown again only for an owned item with an upgrade level above zero, so
        // refreshing to a config-only or level-0 item clears an earlier "+N".
        if (m_Ctrl.txtQiangHua)
            m_Ctrl.txtQiangHua.SetActiveEx(false);

        // Owned items show their own lock, bind and element values; config-only items hide the
        // lock toggle and use the config bind and element values.
        if (itemInfo!=null)
        {
            m_Ctrl.togLock.SetActiveEx(true);
            m_Ctrl.togLock.isOn = itemInfo.itemLock;
            m_Ctrl.imgBind.SetActiveEx(itemInfo.bind>0);
            if (itemInfo.itemUpLevel>0)
            {
                m_Ctrl.txtQiangHua.text = "+" + itemInfo.itemUpLevel.ToString();
                m_Ctrl.txtQiangHua.SetActiveEx(true);
            }

            ShowItemElement((int)itemInfo.earth, (int)itemInfo.water, (int)itemInfo.fire, (int)itemInfo.wind);

        }
        else
        {
            m_Ctrl.togLock.SetActiveEx(false);
            m_Ctrl.imgBind.SetActiveEx(itemDefine.bind>0);

            ShowItemElement(itemDefine.earth, itemDefine.water, itemDefine.fire, itemDefine.wind);
        }

        // Map mode hides the lock toggle even for owned items, overriding the branches above.
        if (mode == EUIItemMode.Map)
        {
            m_Ctrl.togLock.SetActiveEx(false);
        }


    }
    /// <summary>
    /// Each element icon is active only for a positive value, and its text shows that value divided
    /// by 10 with integer division. For example, earth 25 shows 2 and earth 5 shows 0. Texts of
    /// zero-valued elements are left unchanged but hidden.
    /// </summary>
    void ShowItemElement(int earth,int water,int fire,int wind)
    {
        m_Ctrl.objEarth.SetActive(earth > 0);
        m_Ctrl.objWater.SetActive(water > 0);
        m_Ctrl.objFire.SetActive(fire > 0);
        m_Ctrl.objWind.SetActive(wind > 0);
        if (earth > 0)
        {
            m_Ctrl.txtEarth.text = (earth / 10).ToString();
        }
        if (fire > 0)
        {
            m_Ctrl.txtFire.text = (fire / 10).ToString();
        }
        if (water > 0)
        {
            m_Ctrl.txtWater.text = (water / 10).ToString();
        }
        if (wind > 0)
        {
            m_Ctrl.txtWind.text = (wind / 10).ToString();
        }
    }
    void CreateAttrItemScreen(string name,string value)
    {
        // Clones the row template under goAttr and keeps its screen in attrScreenList, so
        // UpdateAttr can destroy it on the next refresh.
        var attrCtrl = UnityEngine.Object.Instantiate<UIItemEquipAttrItemCtrl>(m_Ctrl.attrItemCtrl, m_Ctrl.goAttr.transform);
        attrCtrl.SetActiveEx(true);
        var attrScreen = new UIItemEquipAttrItemScreen(attrCtrl, null);
        attrScreen.UpdateItem(name, value);

        attrScreenList.Add(attrScreen);
    }
    /// <summary>
    /// Combines the attributes of every inlaid gem into one list. While the result is empty, a
    /// gem's list is copied in; after that, gems are merged by type through MergeList. For example,
    /// two gems with ATTACK fix 10 and 5 give one ATTACK entry with fix 15. No gems gives an empty
    /// list.
    /// </summary>
    List<ItemAttribute> UpdateGemAttr(ItemInfo itemInfo)
    {
        List<ItemAttribute> result=new List<ItemAttribute>();
        foreach (ItemInfo gemInfo in itemInfo.inslaySave)
        {
            List<ItemAttribute> gemList= NetDataManager.Instance.GetItemAttributes(gemInfo, false);
            if (result.Count>0)
            {
                MergeList(result,gemList);
            }
            else
            {
                result.AddRange(gemList);
            }
        }
        return result;
    }
    /// <summary>
    /// Adds each b entry's fix onto the first entry of a with the same type, mutating that object.
    /// B entries with no type match in a are collected and appended after the loop, so two
    /// unmatched b entries of one type stay separate. Contains keeps the same entry from being
    /// collected twice.
    /// </summary>
    void MergeList(List<ItemAttribute> a,List<ItemAttribute> b)
    {
        List<ItemAttribute> list=new List<ItemAttribute>();
        foreach (var item_b in b)
        {
            bool merged = false;
            foreach (var item_a in a)
            {
                if (item_a.type==item_b.type)
                {
                    item_a.fix = item_a.fix + item_b.fix;
                    merged = true;
                    break;
                }
            }
            if (merged == false && list.Contains(item_b)==false)
            {
                list.Add(item_b);
            }
        }
        a.AddRange(list);
    }
    /// <summary>
    /// Applies gem totals to the item's own attributes. IsGem writes a matching type's gem fix into
    /// that attribute's add. Gem types the item lacks are appended with add taking the fix and fix
    /// set to 0. For example, base HP 100 with a gem HP of 20 shows 100(+20), and a new gem type
    /// with fix 5 shows 0(+5).
    /// </summary>
    void AddGemAttr(List<ItemAttribute> itemList,List<ItemAttribute> gemlist)
    {
        List<ItemAttribute> gemDatas = new List<ItemAttribute>();
        foreach (var gem in gemlist)
        {
            if (IsGem(itemList, gem))
            {
                if (gemDatas.Contains(gem)==false)
                {
                    gem.add = gem.fix;
                    gem.fix = 0;
                    gemDatas.Add(gem);
                }
            }
        }
        itemList.AddRange(gemDatas);
    }
    /// <summary>
    /// When itemList already has this type, sets that attribute's add to the gem fix and returns
    /// false; for a new type it returns true with no change. The check therefore also performs the
    /// write.
    /// </summary>
    bool IsGem(List<ItemAttribute> itemList, ItemAttribute gemlist)
    {
        foreach (var item in itemList)
        {
            if (item.type==gemlist.type)
            {
                item.add = gemlist.fix;
                return false;
            }
        }
        return true;
    }
    public void UpdateAttr()
    {
        // Stops any running countdown before the time text is recomputed below.
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
            Scheduler = null;
        }

        if (itemInfo!=null)
        {
            
            foreach (var attr in attrScreenList)
                attr.Destroy();
            attrScreenList.Clear();

            // Attributes of the owned item come first, then gem totals are applied on top;
            // itemList holds the rows to display, in order.
            List<ItemAttribute> itemList = NetDataManager.Instance.GetItemAttributes(itemInfo, false);
            List<ItemAttribute> gemlist= UpdateGemAttr(itemInfo);
            AddGemAttr(itemList, gemlist);

            string value = "";
            foreach (var item in itemList)
            {
                // A non-zero add marks a gem bonus. A positive add shows in green with a plus; a
                // negative add shows its absolute value after a minus. ATTACKCOUNT rows show the
                // min~max range in place of fix.
                if (item.add!=0)
                {
                    if (item.type==GemAddType.ATTACKCOUNT)
                    {
                        if (item.add>0)
                        {
                            value = string.Format("({0}~{1}) (+<color=#2bff00>{2}</color>)",item.min,item.max,item.add);
                        }
                        else
                        {
                            value = string.Format("({0}~{1}) (-<color=#fff000>{2}</color>)",item.min, item.max, -item.add);
                        }
                       
                    }
                    else
                    {
                        if (item.add>0)
                        {
                            value = string.Format("{0}(+<color=#2bff00>{1}</color>)", item.fix,item.add);
                        }
                        else
                        {
                            value = string.Format("{0}(-<color=#ff0000>{1}</color>)", item.fix, -item.add);
                        }
                    }                 
                    CreateAttrItemScreen(item.name, value);
                }
                else
                {
                    // Without a gem bonus, ATTACK, DEFENSE, HP and AGILE rows append the config
                    // range when its min and max differ. For example, fix 120 with
                    // physicalAttackMin 100 and physicalAttackMax 150 shows 120(100~150); equal
                    // bounds show the fix alone.
                    if (item.type == GemAddType.ATTACKCOUNT)
                    {
                        value = string.Format("({0}~{1})", item.min, item.max);
                    }
                    else if (item.type == GemAddType.ATTACK)
                    {
                        if (itemDefine.physicalAttackMin!= itemDefine.physicalAttackMax)
                        {
                            value = string.Format("{0}<color=#38FF00>({1}~{2})</color>", item.fix, itemDefine.physicalAttackMin, itemDefine.physicalAttackMax);
                        }
                        else
                        {
                            value= item.fix.ToString();
                        }
                        
                    }
                    else if (item.type == GemAddType.DEFENSE)
                    {
                        if (itemDefine.physicalDefenseMin != itemDefine.physicalDefenseMax)
                        {
                            value = string.Format("{0}<color=#38FF00>({1}~{2})</color>", item.fix, itemDefine.physicalDefenseMin, itemDefine.physicalDefenseMax);
                        }
                        else
                        {
                            value = item.fix.ToString();
                        }
                        
                    }
                    else if (item.type == GemAddType.HP)
                    {
                        if (itemDefine.hpMin != itemDefine.hpMax)
                        {
                            value = string.Format("{0}<color=#38FF00>({1}~{2})</color>", item.fix, itemDefine.hpMin, itemDefine.hpMax);
                        }
                        else
                        {
                            value = item.fix.ToString();
                        }
                        
                    }
                    else if (item.type == GemAddType.AGILE)
                    {
                        if (itemDefine.agileMin != itemDefine.agileMax)
                        {
                            value = string.Format("{0}<color=#38FF00>({1}~{2})</color>", item.fix, itemDefine.agileMin, itemDefine.agileMax);
                        }
                        else
                        {
                            value = item.fix.ToString();
                        }
                        
                    }
                    else
                    {
                        value = item.fix.ToString();
                    }
                    CreateAttrItemScreen(item.name, value);
                }
            }
          
            // A positive limitTime is compared with the unified time in seconds. More than 60
            // seconds left shows the expiry as a full date-time string; 1 to 60 seconds left
            // starts a countdown; anything else shows message 10000274.
            if (itemInfo.limitTime>0)
            {
                m_Ctrl.txtTime.SetActiveEx(true);
                if (itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds > 60)
                {
                    DateTime dt = TimeUtil.UnixTimeToDateTime(itemInfo.limitTime);
                    m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70568, dt.ToString("F"));
                }
                else if (itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds > 0)
                {
                    long sc = itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds;
                    // The scheduler gets the remaining seconds as an int and a 1.0 interval. Each
                    // callback recomputes the remaining seconds from limitTime instead of counting
                    // down a local value.
                    Scheduler = Scheduler.Get(m_Ctrl, (int)sc, 1.0f, () => {
                        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70569, itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds);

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
        else
        {
            // Config-only display hides the time text and lists the config attributes as a min~max
            // range, or as one value when both bounds are equal.
            m_Ctrl.txtTime.SetActiveEx(false);
            foreach (var attr in attrScreenList)
                attr.Destroy();
            attrScreenList.Clear();
            List<ItemAttribute> itemList = NetDataManager.Instance.GetItemAttributes(itemDefine);
            foreach (var item in itemList)
            {
                if (item.min!=item.max)
                {
                    CreateAttrItemScreen(item.name, string.Format("{0}~{1}", item.min, item.max));
                }
                else
                {
                    CreateAttrItemScreen(item.name, item.min.ToString());
                }
            }

        }
    }
    /// <summary>
    /// Clones the skill template under goSkill. Its name and description children, found by object
    /// name, are filled only when the control has both txtSkillName and txtSkillInfo set.
    /// </summary>
    void CreateSkill(long skillID, long skillLevel)
    {
        var skillCtrl = UnityEngine.Object.Instantiate<UICommonSkillCtrl>(m_Ctrl.skillCtrl, m_Ctrl.goSkill.transform);
        skillCtrl.SetActiveEx(true);
        var skillScreen = new UICommonSkillScreen(skillCtrl, null);
        skillScreen.Init();
        if (m_Ctrl.txtSkillName != null && m_Ctrl.txtSkillInfo != null)
        {
            skillCtrl.transform.Find("txtSkillName").GetComponent<TextMeshProUGUI>().text = SingletonTemplate<DataManager>.Instance.GetSkillName(skillID,skillLevel);
            skillCtrl.transform.Find("txtSkillInfo").GetComponent<TextMeshProUGUI>().text = SingletonTemplate<DataManager>.Instance.GetSkillDes(skillID, skillLevel);
        }

        skillScreen.UpdateItemBySkillId(skillID, skillLevel);

    }
    void UpdateSkill()
    {

        // The skill section starts visible only when the config defines skills; saved skills below
        // can turn it on even when the config list is empty.
        m_Ctrl.goSkill.SetActive(itemDefine.skill.Count > 0);
        m_Ctrl.goSkillTitle.SetActive(itemDefine.skill.Count > 0);


        if (itemInfo!=null)
        {
            // The single-skill name and description texts are shown only when exactly one skill is
            // listed.
            if (m_Ctrl.txtSkillName != null && m_Ctrl.txtSkillInfo != null)
            {
                if (itemInfo.HasSkillSave && itemInfo.skillSave.Count==1)
                {
                    m_Ctrl.txtSkillName.SetActiveEx(true);
                    m_Ctrl.txtSkillInfo.SetActiveEx(true);
                }
                else
                {
                    m_Ctrl.txtSkillName.SetActiveEx(false);
                    m_Ctrl.txtSkillInfo.SetActiveEx(false);
                }
            }
            // Saved skills replace the config skills only when the save exists and has entries. An
            // existing but empty save, a missing save or a config-only item all fall back to the
            // config skills.
            if (itemInfo.HasSkillSave)
            {
                if(itemInfo.skillSave.Count>0)//镶嵌技能石
                {
                    foreach (var skill in itemInfo.skillSave)
                    {
                        CreateSkill(skill.skillId, skill.skillLevel);
                    }
                    m_Ctrl.goSkill.SetActive(true);
                    m_Ctrl.goSkillTitle.SetActive(true);
                }
                else//镶嵌技能石被摘除
                {
                    if (m_Ctrl.txtSkillName != null && m_Ctrl.txtSkillInfo != null)
                    {
                        if (itemDefine.skill.Count == 1)
                        {
                            m_Ctrl.txtSkillName.SetActiveEx(true);
                            m_Ctrl.txtSkillInfo.SetActiveEx(true);
                        }
                        else
                        {
                            m_Ctrl.txtSkillName.SetActiveEx(false);
                            m_Ctrl.txtSkillInfo.SetActiveEx(false);
                        }
                    }

                    foreach (var skill in itemDefine.skill)
                    {
                        CreateSkill(skill.skillId, skill.skillLevel);
                    }
                }
            }
            else
            {
                if (m_Ctrl.txtSkillName != null && m_Ctrl.txtSkillInfo != null)
                {
                    if (itemDefine.skill.Count == 1)
                    {
                        m_Ctrl.txtSkillName.SetActiveEx(true);
                        m_Ctrl.txtSkillInfo.SetActiveEx(true);
                    }
                    else
                    {
                        m_Ctrl.txtSkillName.SetActiveEx(false);
                        m_Ctrl.txtSkillInfo.SetActiveEx(false);
                    }
                }

                foreach (var skill in itemDefine.skill)
                {
                    CreateSkill(skill.skillId, skill.skillLevel);
                }
            }
        }
        else
        {
            if (m_Ctrl.txtSkillName != null && m_Ctrl.txtSkillInfo != null)
            {
                if (itemDefine.skill.Count == 1)
                {
                    m_Ctrl.txtSkillName.SetActiveEx(true);
                    m_Ctrl.txtSkillInfo.SetActiveEx(true);
                }
                else
                {
                    m_Ctrl.txtSkillName.SetActiveEx(false);
                    m_Ctrl.txtSkillInfo.SetActiveEx(false);
                }
            }
            foreach (var skill in itemDefine.skill)
            {
                CreateSkill(skill.skillId, skill.skillLevel);
            }
        }
    }
    /// <summary>
    /// Clones the gem slot template under goGem and registers its screen with the parent screen,
    /// which lets UpdateGem remove all slots with ClearSubScreens.
    /// </summary>
    void CreateGem( ItemInfo itemInfo, EUIItemGemMode mode,int _index)
    {
        var gemCtrl = UnityEngine.Object.Instantiate<UIItemEquipGemCtrl>(m_Ctrl.gemCtrl, m_Ctrl.goGem.transform);
        gemCtrl.SetActiveEx(true);
        m_Ctrl.parentScreen.CreateSubScreen<UIItemEquipGemScreen>(gemCtrl, new UIItemEquipGemScreenParam(mode,_index, itemInfo));
    }
    void UpdateBottom()
    {
        // The bottom bar is hidden in Map mode, but its screen is still built. Owned items pass
        // their uniqueIndex and config-only items pass -1.
        m_Ctrl.bottomCtrl.SetActiveEx(mode != EUIItemMode.Map);
        if (itemInfo!=null)
        {
            var bottomScreen = new UIItemBottomScreen(m_Ctrl.bottomCtrl, new UIItemBottomScreenParam(itemId,itemIndex, itemInfo.uniqueIndex, mode));
            bottomScreen.Init();
        }
        else
        {
            var bottomScreen = new UIItemBottomScreen(m_Ctrl.bottomCtrl, new UIItemBottomScreenParam(itemId, itemIndex, -1, mode));
            bottomScreen.Init();
        }
    }
    void UpdateSuit()
    {
        // The suit sections are visible when suitCode is positive; with no matching suit config,
        // the method returns after setting visibility.
        m_Ctrl.goSuit.SetActive(itemDefine.suitCode > 0);
        m_Ctrl.goSuitAddTitle.SetActive(itemDefine.suitCode > 0);
        m_Ctrl.goSuitTitle.SetActive(itemDefine.suitCode > 0);

        var suitDefine = Common.m_Configs.GetSuitByID(itemDefine.suitCode);
        if (suitDefine == null)
        {
            return;
        }
        // Members whose id is a key of the dictionary from GetSuitCount are tinted C6 and the
        // others C1; NewApp applies the chosen color.
        Dictionary<long,bool> suitDic= Singleton<ItemLogic>.Instance.GetSuitCount(itemDefine.suitCode);
        foreach (var suiteID in suitDefine.allSuit)
        {
            var item = Common.m_Configs.GetItemByID(suiteID);
            var suitText= GameObject.Instantiate<TextMeshProUGUI>(m_Ctrl.txtSuit, m_Ctrl.goSuit.transform);
            suitText.SetActiveEx(true);
            suitText.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID);
            if (suitDic.ContainsKey(suiteID))
            {
               suitText.GetComponent<TMPConfig>().textColor = ETextColor.C6;
            }
            else
            {
                suitText.GetComponent<TMPConfig>().textColor = ETextColor.C1;
            }
            suitText.GetComponent<TMPConfig>().NewApp();
        }
    }
    void UpdateSuitAttr()
    {
        m_Ctrl.goSuitAttr.SetActive(itemDefine.suitCode > 0);
        var suitDefine = Common.m_Configs.GetSuitByID(itemDefine.suitCode);
        if (suitDefine == null)
        {
            return;
        }
        // One row is made per suit effect, and the dictionary's entry count is passed as the count
        // compared against each effect's required count.
        Dictionary<long, bool> suitDic = Singleton<ItemLogic>.Instance.GetSuitCount(itemDefine.suitCode);
        foreach (var suiteffect in suitDefine.effect)
        {
            var attrCtrl = UnityEngine.Object.Instantiate<UIItemEquipSuitAttrItemCtrl>(m_Ctrl.suitAttrItemCtrl, m_Ctrl.goSuitAttr.transform);
            attrCtrl.SetActiveEx(true);
            var attrScreen = new UIItemEquipSuitAttrItemScreen(attrCtrl, null);
            attrScreen.UpdateItem(suiteffect, suitDic.Count);
        }
    }

    public void UpdatePVP()
    {
        // Owned items always build a UIItemEquipPVPScreen on goPVP, even when the list is empty
        // and the section is hidden; config-only items just hide it.
        if (itemInfo!=null)
        {
            m_Ctrl.goPVPTitle.SetActive(itemInfo.itemUpPvPAttr.Count > 0);
            m_Ctrl.goPVP.SetActiveEx(itemInfo.itemUpPvPAttr.Count > 0);
            m_Ctrl.parentScreen.CreateSubScreen<UIItemEquipPVPScreen>(m_Ctrl.goPVP).UpdateScreen(itemInfo.itemUpPvPAttr);
        }
        else
        {
            m_Ctrl.goPVPTitle.SetActive(false);
            m_Ctrl.goPVP.SetActiveEx(false);
        }
    }
    public void UpdatePVE()
    {
        // Works the same as UpdatePVP with the PvE upgrade list, reusing UIItemEquipPVPScreen on
        // goPVE.
        if (itemInfo != null)
        {

            m_Ctrl.goPVETitle.SetActive(itemInfo.itemUpPvEAttr.Count > 0);
            m_Ctrl.goPVE.SetActiveEx(itemInfo.itemUpPvEAttr.Count > 0);
            m_Ctrl.parentScreen.CreateSubScreen<UIItemEquipPVPScreen>(m_Ctrl.goPVE).UpdateScreen(itemInfo.itemUpPvEAttr);
        }
        else
        {
            m_Ctrl.goPVETitle.SetActive(false);
            m_Ctrl.goPVE.SetActiveEx(false);
        }
    }

    public void UpdateGem()
    {
        // The slot count comes from inslay when it is positive, otherwise from the number of
        // maxInslay entries.
        if (itemDefine.inslay > 0)
        {
            gemCount = itemDefine.inslay;
        }
        else
        {
            gemCount = itemDefine.maxInslay.Count;
        }

        m_Ctrl.goGem.SetActive(gemCount > 0);

        m_Ctrl.goGemTitle.SetActive(gemCount>0);

        // Removes the previous refresh's gem slot screens before new ones are created.
        m_Ctrl.parentScreen.ClearSubScreens<UIItemEquipGemScreen>();
        if (itemInfo!=null)
        {
            
            // For owned items, slots below the inlaid count show the inlaid gem, then slots below
            // inslayNum are UnLock and the rest are Lock. For example, 5 slots, 2 gems and
            // inslayNum 3 give Setup, Setup, UnLock, Lock, Lock.
            for (int i = 0; i < gemCount; i++)
            {
                if (i< itemInfo.inslaySave.Count)
                {
                    CreateGem(itemInfo.inslaySave[i],EUIItemGemMode.Setup,i);
                }
                else
                {
                    if (i<itemInfo.inslayNum)
                    {
                        CreateGem(null, EUIItemGemMode.UnLock, i);
                    }
                    else
                    {
                        CreateGem(null, EUIItemGemMode.Lock, i);
                    }
                }

            }
        }
        else
        {
            // For config-only items, a positive inslay equals gemCount, so every slot is UnLock;
            // when inslay is not positive, the count comes from maxInslay and every slot is Lock.
            for (int i = 0; i < gemCount; i++)
            {
                if (i < itemDefine.inslay)
                {
                    CreateGem( null, EUIItemGemMode.UnLock, i);
                }
                else
                {
                    CreateGem(null, EUIItemGemMode.Lock, i);
                }

            }
        }
    }

}
