/*
 * Shows an item detail window with icon, name, type, description, bind and lock state, time limit,
 * a bottom action bar, and a role preview rendered into a raw image whose setup depends on the
 * ridePifu mode. OnLoadSuccessed caches the controller and assigns fixed sprites. OnInit then
 * reads the parameter, wires the lock toggle and the lock response, and fills the view. Lock
 * changes go to the server, and the toggle follows only the matching response. OnClose undoes the
 * subscription, the preview and any countdown.
 */
using System;
using Data;
using DG.Tweening;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIRideInfoScreen : ScreenBase
{
    private UIRideInfoCtrl m_Ctrl;
    private UIRideInfoScreenParameter m_Param;
    private ItemDefine itemDefine;
    /// <summary>
    /// Countdown for items that expire within a minute. The field shares its type's name, so
    /// Scheduler.Get resolves to the type's static method while the StopScheduler calls go to this
    /// field.
    /// </summary>
    Scheduler Scheduler;

    public UIRideInfoScreen(ScreenParameter parameter) : base("UIRideInfo", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIRideInfoCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Assigns sixteen fixed sprites by index into huanPi.images, so the controller must list at
    /// least that many images in the matching order.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiesuo");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_suozhu");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirideinfo"), "renwutu5");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirideinfo"), "img_down2");



    }
    /// <summary>
    /// Relies on m_Ctrl already being set in OnLoadSuccessed, since it wires togLock and InitScreen
    /// fills the controls.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIRideInfoScreenParameter;
        // Clicking only sends a request; the toggle's shown state comes from the server reply in
        // OnItemLock.
        UGUIClickEventer.Get(m_Ctrl.togLock.gameObject).onClick = OnChangeLock;

        EventManager.RegSprotoEvent<Item_ItemLock.response>(OnItemLock);
        InitScreen();
    }

    /// <summary>
    /// Nothing is filled when the item ID has no config.
    /// </summary>
    private void InitScreen()
    {
        itemDefine = Common.m_Configs.GetItemByID(m_Param.itemId);
        if (itemDefine != null)
        {
            // arg[0] must parse as a long, or long.Parse throws; the parsed value feeds the role
            // preview below.
            long imageId = long.Parse(itemDefine.arg[0]);
            var icon = UITool.GetHeadSprite(imageId);
            // Item mode uses a head sprite for the parsed ID; guanghuan, petArua and every other
            // mode use the item's own icon from imageId.
            if (m_Param.ridePifu == RidePifuType.item)
            {
                imageId = long.Parse(itemDefine.arg[0]);
                icon = UITool.GetHeadSprite(imageId);
            }
            else if (m_Param.ridePifu == RidePifuType.guanghuan)
            {
                imageId = long.Parse(itemDefine.arg[0]);
                icon = UITool.GetItemSprite(itemDefine.imageId);
            }
            else if (m_Param.ridePifu == RidePifuType.petArua)
            {
                imageId = long.Parse(itemDefine.arg[0]);
                icon = UITool.GetItemSprite(itemDefine.imageId);
            }
            else
            {
                icon = UITool.GetItemSprite(itemDefine.imageId);
            }

            // SetBase writes the description into txtContent; the item-instance branch below may
            // append to it or replace it.
            SetBase(icon, SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID)
                , Singleton<ItemLogic>.Instance.GetItemTypeName((ItemType)itemDefine.type), SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(itemDefine.ID));

            // Each mode puts the parsed ID into a different slot of the preview. Item passes it as
            // the second model ID, and pifu passes it as role or skin through the skin config.
            // Guanghuan and petArua pass it in the slot that otherwise takes the role's useAruaId.
            if (m_Param.ridePifu == RidePifuType.item)
            {
                SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(ctrl.name, m_Ctrl.raw, m_Param.role.roleAttr.imageId, imageId, 1, 3, m_Param.role.roleAttr.useAruaId, 0, m_Param.role.roleAttr.lightEffectId, true);
            }
            else if (m_Param.ridePifu == RidePifuType.pifu)
            {
                var skinID = Common.m_Configs.GetSkinByID(imageId);
                if (skinID != null)
                {
                    long skinRoleId = 0;
                    long usePifu = 0;
                    // When isRideImage is set, the role keeps its own model and wears the skin.
                    // Otherwise the skin ID itself is the model and no second ID is passed. A
                    // missing skin config shows no preview.
                    if (skinID.isRideImage)
                    {
                        skinRoleId = m_Param.role.roleAttr.imageId;
                        usePifu = imageId;
                    }
                    else
                    {
                        skinRoleId = imageId;
                        usePifu = 0;
                    }
                    SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(ctrl.name, m_Ctrl.raw, skinRoleId, usePifu, 1, 3, m_Param.role.roleAttr.useAruaId, 0, m_Param.role.roleAttr.lightEffectId, true);
                }
            }
            else if (m_Param.ridePifu == RidePifuType.guanghuan)
            {
                SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(ctrl.name, m_Ctrl.raw, m_Param.role.roleAttr.imageId, m_Param.role.roleAttr.ridePetImage, 1, 3, imageId, 0, m_Param.role.roleAttr.lightEffectId, true);

            }
            else if (m_Param.ridePifu == RidePifuType.petArua)
            {
                // petArua previews on a fixed model with no second ID and no light effect,
                // independent of the role's look.
                SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(ctrl.name, m_Ctrl.raw, 100872, 0, 1, 3, imageId, 0, 0, true);
            }

            if (m_Param.itemInfo != null)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.imgBind, m_Param.itemInfo.bind == 1);
                // Only one content variant applies, tested in this order. Saved skills are
                // appended to the description, so description D with skills A and B gives D【A】【B】.
                // A check value or experience replaces the description instead.
                if (m_Param.itemInfo.HasSkillSave && m_Param.itemInfo.skillSave.Count > 0)
                {
                    foreach (var skillInfo in m_Param.itemInfo.skillSave)
                    {
                        m_Ctrl.txtContent.text += string.Format("【{0}】", SingletonTemplate<DataManager>.Instance.GetSkillName(skillInfo.skillId, skillInfo.skillLevel));
                    }
                }
                else if (m_Param.itemInfo.checktValue > 0)
                {
                    m_Ctrl.txtContent.text = StringUtil.CurrecyToString((ECurrecyType)m_Param.itemInfo.checktType, m_Param.itemInfo.checktValue);
                }
                else if (m_Param.itemInfo.exp > 0)
                {
                    // arg[0] minus one goes to CacleLevelExp, and the level from
                    // CacleExpLevel(exp) is shown plus one.
                    long leve = RoleLogic.CacleLevelExp(Convert.ToInt32(itemDefine.arg[0]) - 1);
                    m_Ctrl.txtContent.text = string.Format(LanguageUtil.GetLanguageMsgByID(10000381), m_Param.itemInfo.exp, leve, RoleLogic.CacleExpLevel(m_Param.itemInfo.exp) + 1);
                }
                // The bottom bar gets a screen only when an item instance exists, but its
                // visibility below depends only on mode.
                UIItemBottomScreen bottomView = new UIItemBottomScreen(m_Ctrl.bottomCtrl, new UIItemBottomScreenParam(m_Param.itemId, m_Param.index, 
                    m_Param.itemInfo.uniqueIndex, m_Param.mode, m_Param.num));
                bottomView.Init();
            }
            else
            {
                // Without an instance, the bind mark falls back to the config's bind flag.
                GameObjectEx.SetActiveEx(m_Ctrl.imgBind, itemDefine.bind == 1);
            }
            GameObjectEx.SetActiveEx(m_Ctrl.bottomCtrl, m_Param.mode != EUIItemMode.None);
        }


    }
    public void SetBase(Sprite sprite, string name, string type, string des)
    {
        m_Ctrl.imgIcon.sprite = sprite;
        m_Ctrl.txtContent.text = des;
        m_Ctrl.txtName.text = name;
        // Stops a countdown left from an earlier call, so two schedulers never write txtTime at
        // once.
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
            Scheduler = null;
        }
        if (m_Param.itemInfo != null)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.togLock, true);
            m_Ctrl.togLock.isOn = m_Param.itemInfo.itemLock;
            if (m_Param.itemInfo.limitTime > 0)
            {
                // More than 60 seconds left shows the absolute end time in the full date/time
                // pattern F. From 1 to 60 seconds starts a countdown, and zero or less shows a
                // fixed message. For example, 45 seconds left starts the scheduler with 45 and a
                // 1-second interval.
                if (m_Param.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds > 60)
                {
                    DateTime endTime = TimeUtil.UnixTimeToDateTime(m_Param.itemInfo.limitTime);
                    m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70568, endTime.ToString("F"));
                }
                else if (m_Param.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds > 0)
                {
                    long leftTime = m_Param.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds;
                    Scheduler = Scheduler.Get(m_Ctrl, (int)leftTime, 1f, () =>
                    {
                        // Remaining time is recomputed from the clock on each tick and clamped at
                        // 0, so the text never shows a negative count.
                        leftTime = Math.Max(0L, m_Param.itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds);
                        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70569, leftTime);
                    }).StartScheduler();
                }
                else
                {
                    m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(10000274);
                }
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.txtTime, false);
            }
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.togLock, false);
            GameObjectEx.SetActiveEx(m_Ctrl.txtTime, false);
        }
        // Mode None hides the lock toggle even for an item instance, overriding the choice above.
        if (m_Param.mode == EUIItemMode.None)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.togLock, false);
        }
    }
    private void OnChangeLock(PointerEventData pointerEventData)
    {
        // Sends the item's index with the role's rid; the toggle changes only when the response
        // arrives.
        ClientSendProtocolMsg.SendItemLock(m_Param.index, m_Param.role.roleAttr.rid);
    }
    private void OnItemLock(Item_ItemLock.response response)
    {
        // The lock response is subscribed globally, so replies for other item indexes are ignored
        // here.
        if (response.itemIndex == m_Param.index)
        {
            m_Ctrl.togLock.isOn = response.isLock;
        }
    }
    /// <summary>
    /// Releases the preview registered under the controller's name and stops any running countdown.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Item_ItemLock.response>(OnItemLock);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(ctrl.name);
        if (Scheduler != null)
        {
            Scheduler.StopScheduler();
        }
    }
}
