/*
 * Shows the detail popup for one gem item. When loading succeeds, the screen caches its ctrl and
 * sets sprites on the huanPi image slots. OnInit then registers for item-lock responses, binds the
 * lock toggle and calls InitScreen. InitScreen loads the item's ItemDefine and runs the update
 * steps in order. Each step reads the shared fields itemId, itemIndex, itemInfo, itemDefine and
 * mode. When an ItemInfo instance is given, the steps show that instance's values; without one,
 * they fall back to the definition. OnClose unregisters the lock handler and stops any running
 * countdown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

using Data;
using SprotoType;

public class UIItemGemScreen : ScreenBase
{
    /// <summary>
    /// Set in OnLoadSuccessed; OnInit and every update step dereference it, so OnInit depends on
    /// loading having succeeded first.
    /// </summary>
    private UIItemGemCtrl m_Ctrl;
    private UIItemDetailsParam m_Param;

    private ItemDefine itemDefine;
    /// <summary>
    /// Per-instance data; null means only the definition is shown and the lock, fixed values and
    /// time limit are skipped.
    /// </summary>
    private ItemInfo itemInfo;
    private long itemId;

    /// <summary>
    /// Countdown started by UpdateAttr when less than a minute of the time limit is left; null
    /// whenever no countdown is running.
    /// </summary>
    private Scheduler Scheduler;

    // 模式
    private EUIItemMode mode;
    // 物品唯一ID
    private long itemIndex = -1;

    public UIItemGemScreen(ScreenParameter parameter) : base("UIItemGem", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UIItemGemCtrl;

        OnHuanPi();
    }



    /// <summary>
    /// Loads each sprite by atlas name and sprite name and puts it in a fixed slot of
    /// huanPi.images; several slots share the same sprite.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiesuo");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_suozhu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img-fuwen-1");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img-fuwen-2");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_lock4");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_chongwu_jinengkuang");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_down2");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIItemDetailsParam;
        // Registered here and removed in OnClose, so the handler lives only as long as the screen
        // is open.
        EventManager.RegSprotoEvent<Item_ItemLock.response>(OnItemLock);

        // Assigning onClick replaces any earlier handler instead of adding another.
        UGUIClickEventer.Get(m_Ctrl.togLock.gameObject).onClick = OnChangeLock;

        // Every field of UIItemDetailsParam is read here, so m_Param must be a UIItemDetailsParam,
        // not null.
        InitScreen(m_Param.itemId, m_Param.index, m_Param.itemInfo, m_Param.mode);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Item_ItemLock.response>(OnItemLock);

        // Scheduler is set only by the countdown branch of UpdateAttr.
        if (Scheduler != null)
            Scheduler.StopScheduler();
    }

    private void OnItemLock(Item_ItemLock.response response)
    {
        // Lock responses arrive for any item, so only the one matching this screen's itemIndex
        // updates the toggle.
        if (response.itemIndex == itemIndex)
        {
            m_Ctrl.togLock.isOn = response.isLock;
        }
    }

    private void OnChangeLock(PointerEventData pointerEventData)
    {
        // Only sends the request; the toggle is then set from the response in OnItemLock.
        ClientSendProtocolMsg.SendItemLock(itemIndex, 0);
    }


    /// <summary>
    /// Can be called again to show another item; every section is rebuilt from the new id, index,
    /// info and mode.
    /// </summary>
    public void InitScreen(long _itemId, long index, ItemInfo _itemInfo, EUIItemMode _mode)
    {
        itemId = _itemId;
        mode = _mode;
        itemIndex = index;

        // Each update step below reads itemDefine, so the lookup must happen before them.
        itemDefine = Common.m_Configs.GetItemByID(itemId);
        itemInfo = _itemInfo;

        UpdateBase();
        UpdateAttr();
        UpdateSkill();
        UpdateBottom();
        UpdataPet();
    }

    /// <summary>
    /// 更新基本信息
    /// </summary>
    private void UpdateBase()
    {
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID);
        m_Ctrl.txtType.text = Singleton<ItemLogic>.Instance.GetItemTypeName((ItemType)itemDefine.type);
        m_Ctrl.txtDes.text = SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(itemDefine.ID);
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);

        // 遗物需要显示锁,和绑定制性
        if (itemInfo != null)
        {
            m_Ctrl.togLock.SetActiveEx(true);
            m_Ctrl.togLock.isOn = itemInfo.itemLock;
            m_Ctrl.imgBind.SetActiveEx(itemInfo.bind > 0);
            // Instance element values are cast to int before display.
            ShowItemElement((int)itemInfo.earth, (int)itemInfo.water, (int)itemInfo.fire, (int)itemInfo.wind);

        }
        else
        {
            m_Ctrl.togLock.SetActiveEx(false);
            m_Ctrl.imgBind.SetActiveEx(itemDefine.bind > 0);
            // Without an instance, the bind mark and element values come from the config
            // definition.
            ShowItemElement(itemDefine.earth, itemDefine.water, itemDefine.fire, itemDefine.wind);
        }

        // This runs after the instance branch, so a None mode hides the lock even when an instance
        // is present.
        if (mode == EUIItemMode.None)
        {
            m_Ctrl.togLock.SetActiveEx(false);
        }
    }

    /// <summary>
    /// 更新属性
    /// </summary>
    private void UpdateAttr()
    {
        UnityEngine.Debug.Log("UpdateAttr 1");
        // Stopping the old countdown keeps it from writing over txtTime once another item is
        // shown.
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
            Scheduler = null;
        }
        if (itemInfo != null)
        {
            List<ItemAttribute> itemAttributes = NetDataManager.Instance.GetItemAttributes(itemInfo, false);
            foreach (var item in itemAttributes)
            {
                // Instance attributes show their fixed value, not a range.
                CreateAttrItemScreen(item.name, item.fix.ToString());
            }
            // 是否有限时
            if (itemInfo.limitTime > 0)
            {
                // 限时大于一分钟
                if (itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds > 60)
                {
                    // limitTime and UnifiedStandardTimeSeconds are compared in seconds; e.g.
                    // limitTime 1000 at time 900 leaves 100 > 60, so the expiry date is shown.
                    DateTime expiryTime = TimeUtil.UnixTimeToDateTime(itemInfo.limitTime);
                    // The "F" format gives the full date and time pattern of the current culture.
                    m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70568, expiryTime.ToString("F"));
                }
                else if (itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds > 0)
                {
                    // E.g. limitTime 1000 at time 970 gives time 30, so a per-second countdown
                    // starts instead of a date; at time 1000 nothing is left and the third branch
                    // shows its message.
                    var time = itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds;
                    Scheduler = Scheduler.Get(m_Ctrl, (int)time, 1, ()=> {
                        // Each tick recomputes the remaining seconds from the clock, not from
                        // time, so the text follows the real clock.
                        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70569, itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds);
                    }).StartScheduler();
                }
                else
                    m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(10000274);
            }
            else
                m_Ctrl.txtTime.SetActiveEx(false);
        }
        else
        {
            // Definitions carry no time limit, so the time text is hidden.
            m_Ctrl.txtTime.SetActiveEx(false);
            foreach (var item in NetDataManager.Instance.GetItemAttributes(itemDefine))
            {
                // Definitions show the possible range, e.g. min 5 and max 10 display as "5~10".
                CreateAttrItemScreen(item.name, string.Format("{0}~{1}", item.min, item.max));
            }
        }
    }

    // 创建 物品属性 Item
    private void CreateAttrItemScreen(string name,string value)
    {
        // Clones the row template under goAttr and activates the clone.
        UIItemEquipAttrItemCtrl ctrl = GameObject.Instantiate<UIItemEquipAttrItemCtrl>(m_Ctrl.attrItemCtrl, m_Ctrl.goAttr.transform);
        ctrl.SetActiveEx(true);
        UIItemEquipAttrItemScreen screen = new UIItemEquipAttrItemScreen(ctrl);
        screen.UpdateItem(name, value);
        // Each created row screen is kept in attrScreenList.
        attrScreenList.Add(screen);
    }

    // 创建 物品技能
    private void CreateSkill(long skillID, long skillLevel)
    {
        // Clones the skill template under goSkill; skillPos is handed to the skill screen.
        UICommonSkillCtrl ctrl = GameObject.Instantiate<UICommonSkillCtrl>(m_Ctrl.skillCtrl, m_Ctrl.goSkill.transform);
        ctrl.SetActiveEx(true);
        UICommonSkillScreen screen = new UICommonSkillScreen(ctrl);
        screen.Init();
        screen.UpdateItemBySkillId(skillID, skillLevel, m_Ctrl.skillPos, false, false);
    }


    /// <summary>
    /// Filled by CreateAttrItemScreen, one entry per attribute row created.
    /// </summary>
    List<UIItemEquipAttrItemScreen> attrScreenList = new List<UIItemEquipAttrItemScreen>();
    // 技能展示
    private void UpdateSkill()
    {
        // The skill section and its title are shown only when the definition lists at least one
        // skill.
        m_Ctrl.goSkill.SetActive(itemDefine.skill.Count > 0);
        m_Ctrl.goSkillTitle.SetActive(itemDefine.skill.Count > 0);
        foreach (var item in itemDefine.skill)
        {
            CreateSkill(item.skillId, item.skillLevel);
        }
    }

    /// <summary>
    /// 更新底部
    /// </summary>
    private void UpdateBottom()
    {
        // The bottom screen is built even when the bar is hidden for mode None.
        m_Ctrl.bottomCtrl.SetActiveEx(mode != EUIItemMode.None);
        if (itemInfo != null)
        {
            // An instance supplies its uniqueIndex; without one, -1 is passed.
            UIItemBottomScreen screen = new UIItemBottomScreen(m_Ctrl.bottomCtrl, new UIItemBottomScreenParam(itemId, itemIndex, itemInfo.uniqueIndex, mode, 1));
            screen.Init();
        }
        else
        {
            UIItemBottomScreen screen = new UIItemBottomScreen(m_Ctrl.bottomCtrl, new UIItemBottomScreenParam(itemId, itemIndex, -1, mode, 1));
            screen.Init();
        }
    }

    /// <summary>
    /// 精灵属性
    /// </summary>
    private void ShowItemElement(int earth, int water, int fire, int wind)
    {

        // Each element block is visible only for a positive value, e.g. fire 0 hides objFire.
        m_Ctrl.objEarth.SetActive(earth > 0);
        m_Ctrl.objWater.SetActive(water > 0);
        m_Ctrl.objFire.SetActive(fire > 0);
        m_Ctrl.objWind.SetActive(wind > 0);



        // Text is written only for positive values, so a hidden label keeps its earlier text.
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

    private void UpdataPet()
    {
        // Both pet objects are checked for null, so the pet section is skipped when they are not
        // assigned.
        if (m_Ctrl.petTitle != null && m_Ctrl.petObj != null)
        {
            m_Ctrl.petTitle.SetActive(itemDefine.petEquipLimit.Count > 0);
            m_Ctrl.petObj.SetActive(itemDefine.petEquipLimit.Count > 0);
            // One pet view is cloned under petObj for each entry in petEquipLimit.
            foreach (var item in itemDefine.petEquipLimit)
            {
                CommonPetCtrl ctrl = GameObject.Instantiate<CommonPetCtrl>(m_Ctrl.petCtrl, m_Ctrl.petObj.transform);
                CommonPetScreen screen = new CommonPetScreen(ctrl, new CommonPetScreenParameter((int _petid) =>
                {
                    // The callback receives the pet id from the pet view and opens the pet info
                    // screen for it.
                    SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter(_petid), true);
                }));
                screen.Init();
                screen.UpdatePet(item.petId, 0, 0, true, "");
                screen.SetPetId(item.petId);

                ctrl.SetActiveEx(true);
            }
        }
    }
}
