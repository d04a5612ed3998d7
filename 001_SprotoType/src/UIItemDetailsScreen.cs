/*
 * Shows the details of one item, either a config definition alone or an owned item carried as
 * SprotoType.ItemInfo, and hosts UIItemBottomScreen for the actions. OnLoadSuccessed sets the
 * controller and the huanPi sprites. OnInit wires the lock toggle to a lock request and listens
 * for the lock response, then InitScreen fills the view through SetBase and adds info-specific
 * text. OnClose undoes the event registration and stops any countdown SetBase started.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using SprotoType;

public class UIItemDetailsScreen : ScreenBase
{
    public UIItemDetailsScreen(ScreenParameter parameter) : base("UIItemDetails", parameter)
    {
    }

    UIItemDetailsCtrl m_Ctrl;
    UIItemDetailsParam m_Param;
    Data.ItemDefine itemDefine;
    /// <summary>
    /// Countdown started by SetBase for items expiring within a minute; null when none runs.
    /// </summary>
    private Scheduler Scheduler;

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIItemDetailsCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiesuo");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_suozhu");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_down2");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIItemDetailsParam;
        // A click sends a lock request instead of changing state locally; the toggle is then set
        // from the Item_ItemLock response in OnItemLock.
        UGUIClickEventer.Get(m_Ctrl.togLock.gameObject).onClick = OnChangeLock;
        EventManager.RegSprotoEvent<Item_ItemLock.response>(OnItemLock);
        InitScreen();
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Item_ItemLock.response>(OnItemLock);
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
        }
    }

    void OnChangeLock(PointerEventData pointerEventData)
    {
        ClientSendProtocolMsg.SendItemLock(m_Param.index, m_Param.role.roleAttr.rid);
    }

    void OnItemLock(Item_ItemLock.response response)
    {
        // Responses for other bag indices are ignored, so only this item's toggle changes.
        if (response.itemIndex == m_Param.index)
            m_Ctrl.togLock.isOn = response.isLock;
    }

    void InitScreen()
    {
        // If the id has no definition, nothing is drawn, including the bottom buttons.
        itemDefine = Common.m_Configs.GetItemByID(m_Param.itemId, null);
        if (itemDefine != null)
        {
            Sprite sp = UITool.GetItemSprite(itemDefine.imageId);
            // SetBase writes the description into txtContent; the branches below may append to it
            // or replace it.
            SetBase(sp, DataManager.Instance.GetItemNameById(itemDefine.ID), Singleton<ItemLogic>.Instance.GetItemTypeName((ItemType)itemDefine.type), DataManager.Instance.GetItemDescriptionById(itemDefine.ID));
            if (m_Param.itemInfo != null)
            {
                m_Ctrl.imgBind.SetActiveEx(m_Param.itemInfo.bind == 1);
                // Precedence runs saved skills, then check value, then exp, then the box position
                // tip, and only the first matching case applies. Skill names are appended to the
                // description, each wrapped in 【】, while the other cases replace it.
                if (m_Param.itemInfo.HasSkillSave && m_Param.itemInfo.skillSave.Count > 0)
                {
                    foreach (var item in m_Param.itemInfo.skillSave)
                    {
                        m_Ctrl.txtContent.text += string.Format("【{0}】", DataManager.Instance.GetSkillName(item.skillId, item.skillLevel));
                    }
                }
                else if (m_Param.itemInfo.checktValue > 0)
                {
                    m_Ctrl.txtContent.text = StringUtil.CurrecyToString((ECurrecyType)m_Param.itemInfo.checktType, m_Param.itemInfo.checktValue, 24);
                }
                else if (m_Param.itemInfo.exp > 0)
                {
                    // The requirement shown is CacleLevelExp of the item's first config arg minus
                    // one; the level shown is CacleExpLevel of the stored exp plus one.
                    var cur_need_exp = RoleLogic.CacleLevelExp(System.Convert.ToInt32(itemDefine.arg[0]) - 1);
                    var level = RoleLogic.CacleExpLevel(m_Param.itemInfo.exp);
                    m_Ctrl.txtContent.text = string.Format(LanguageUtil.GetLanguageMsgByID(10000381), m_Param.itemInfo.exp, cur_need_exp, level + 1);
                }
                else if (!string.IsNullOrEmpty(m_Param.itemInfo.itemBoxPosTip))
                {
                    m_Ctrl.txtContent.text = string.Format(LanguageUtil.GetLanguageMsgByID(80064), m_Param.itemInfo.itemBoxPosTip);
                }
            }
            else
            {
                // Without info, the bind icon follows the config definition.
                m_Ctrl.imgBind.SetActiveEx(itemDefine.bind == 1);
            }
            // Mode None hides the action bar, but the bottom screen is still created and
            // initialized below.
            m_Ctrl.bottomCtrl.SetActiveEx(m_Param.mode != EUIItemMode.None);
            if (m_Param.itemInfo != null)
            {
                // Only owned items supply a uniqueIndex; the config-only path passes -1.
                UIItemBottomScreen bottomScreen = new UIItemBottomScreen(m_Ctrl.bottomCtrl, new UIItemBottomScreenParam(m_Param.itemId, m_Param.index, m_Param.itemInfo.uniqueIndex, m_Param.mode, m_Param.num));
                bottomScreen.Init();
            }
            else
            {
                UIItemBottomScreen bottomScreen = new UIItemBottomScreen(m_Ctrl.bottomCtrl, new UIItemBottomScreenParam(m_Param.itemId, m_Param.index, -1, m_Param.mode, m_Param.num));
                bottomScreen.Init();
            }
        }
    }

    /// <summary>
    /// Stops any running countdown before deciding whether to start a new one, so a refresh does
    /// not leave the old scheduler ticking.
    /// </summary>
    public void SetBase(Sprite sprite, string name, string type, string des)
    {
        long second;
        m_Ctrl.imgIcon.sprite = sprite;
        UITool.SetImageSize(m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(64, 64));
        m_Ctrl.txtContent.text = des;
        m_Ctrl.txtName.text = name;
        m_Ctrl.txtDes.text = type;
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
            Scheduler = null;
        }
        if (m_Param.itemInfo != null)
        {
            m_Ctrl.togLock.SetActiveEx(true);
            m_Ctrl.togLock.isOn = m_Param.itemInfo.itemLock;
            // Remaining time is limitTime minus the unified clock in seconds. Over 60 shows the
            // converted expiry date in the "F" format, 1 to 60 starts a countdown, and 0 or less
            // shows a fixed message. For example, 45 seconds left starts a scheduler with 45 and a
            // 1f interval, whose callback recomputes the remaining seconds on each tick. A
            // limitTime of 0 hides the time text.
            if (m_Param.itemInfo.limitTime > 0)
            {
                if (m_Param.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds > 60)
                {
                    var dt = TimeUtil.UnixTimeToDateTime(m_Param.itemInfo.limitTime);
                    m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70568, dt.ToString("F"));
                }
                else if (m_Param.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds > 0)
                {
                    second = m_Param.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds;
                    Scheduler = Scheduler.Get(m_Ctrl, (int)second, 1f, () =>
                    {
                        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70569, m_Param.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds);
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
            // Owned items take element values from the info, cast from long to int; otherwise the
            // definition supplies them.
            ShowItemElement((int)m_Param.itemInfo.earth, (int)m_Param.itemInfo.water, (int)m_Param.itemInfo.fire, (int)m_Param.itemInfo.wind);
        }
        else
        {
            m_Ctrl.togLock.SetActiveEx(false);
            m_Ctrl.txtTime.SetActiveEx(false);
            ShowItemElement(itemDefine.earth, itemDefine.water, itemDefine.fire, itemDefine.wind);
        }
        // Mode None hides the lock toggle even when info is present.
        if (m_Param.mode == EUIItemMode.None)
            m_Ctrl.togLock.SetActiveEx(false);
    }

    /// <summary>
    /// Each element group is shown only when its value is positive, and its text is written only
    /// then, so a hidden group keeps its previous text. The argument order is earth, water, fire,
    /// wind.
    /// </summary>
    void ShowItemElement(int earth, int water, int fire, int wind)
    {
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
}
