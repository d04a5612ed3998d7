/*
 * Static UI helpers for the game's screens: sprite lookup, pointer and screen queries, image
 * sizing, tip placement and opening detail screens. Sprite getters turn ids, enum values or short
 * codes into asset names and load them through AssetsBundleManager, UIAtlasManager or the NPC and
 * item atlas managers, falling back to a default sprite or null where no case fits. Screen helpers
 * go through GameUIManager, updating a screen that is already open where they can and otherwise
 * opening it with a parameter object. Chat hyperlinks are unpacked from Sproto data and routed to
 * the item detail opener or a pet info screen.
 */
using Data;
using SprotoType;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.U2D;

public static class UITool
{

    private static SpriteAtlas spriteAtlas;

    #region 截屏
    /// <summary>
    /// 要在调用的脚本那里开启协程
    /// 请配合WaitForEndOfFrame使用
    /// </summary>
    public static IEnumerator ScreenShotTex(Action<Texture2D> callBack = null)
    {
        // Capture must wait until rendering of the frame has finished, so the coroutine yields to
        // the end of the frame first.
        yield return new WaitForEndOfFrame();
        // A new texture is created on every call even when no callback is given; the callback
        // receives it, and nothing here destroys it.
        Texture2D screenShotTex = ScreenCapture.CaptureScreenshotAsTexture();

        if (callBack != null)
        {
            callBack(screenShotTex);
        }

    }
    #endregion

    /// <summary>
    /// Ray the UGUI
    /// </summary>
    /// <param name="screenPosition"></param>
    /// <returns></returns>
    public static bool IsPointerOverUIObject(Vector2 screenPosition)
    {
        // the ray cast appears to require only eventData.position.
        var eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        eventDataCurrentPosition.position = screenPosition;

        List<RaycastResult> results = new List<RaycastResult>();
        // Raycasts through every raycaster registered with the current EventSystem, so a hit on
        // any canvas counts; an empty result list means the point is over no UI.
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results.Count > 0;
    }


    /// <summary>
    /// Ray the UGUI
    /// </summary>
    /// <param name="screenPosition"></param>
    /// <returns></returns>
    public static bool IsPointerOverUIObject(Canvas canvas, Vector2 screenPosition)
    {
        // the ray cast appears to require only eventData.position.
        var eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        eventDataCurrentPosition.position = screenPosition;

        // Only this canvas's GraphicRaycaster is queried, so UI on other canvases is ignored; the
        // canvas must carry that component.
        GraphicRaycaster uiRaycaster = canvas.gameObject.GetComponent<GraphicRaycaster>();

        List<RaycastResult> results = new List<RaycastResult>();
        uiRaycaster.Raycast(eventDataCurrentPosition, results);

        return results.Count > 0;
    }


    public static Sprite GetHeadSprite(long headId)
    {
        // Ids up to and including 12 are loaded by their number as main role head icons, and every
        // larger id goes to NpcAtlasManager. Example: 12 loads asset "12", while 13 is looked up
        // in the NPC atlas.
        if (headId <= 12) // 主角头像
        {
            return AssetsBundleManager.Instance.LoadMainRoleHeadIconAsset(headId.ToString());
        }
        else
        {
            return NpcAtlasManager.Instance.GetHeadSprite(headId);
        }
    }

    /// <summary>
    /// The long id is cast to int before the atlas lookup.
    /// </summary>
    public static Sprite GetItemSprite(long imgId)
    {
        //  物品头像
        return ItemAtlasManager.Instance.GetItemSprite((int)imgId);
    }

    public static Sprite GetCurrencyImage(int type)
    {
        // Any type not matched below keeps this default, so an unknown currency type shows the
        // stone sprite.
        string imageStr = "stone";

        if (type == (int)PilyerCurrenyTpye.EPCT_DENAR)
        {
            imageStr = "denar";
        }
        else if (type == (int)PilyerCurrenyTpye.EPCT_GOLD)
        {
            imageStr = "gold";
        }
        else if (type == (int)PilyerCurrenyTpye.EPCT_LOCK_DENAR)
        {
            imageStr = "lockDenar";
        }
        else if (type == (int)PilyerCurrenyTpye.EPCT_ACTION)
        {
            imageStr = "active";
        }
        else if (type == (int)PilyerCurrenyTpye.EPCT_STONE)
        {
            imageStr = "stone";
        }

        // Every currency sprite comes from the uispr_public bundle, whose bundle name is resolved
        // through GetABName.
        return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
                imageStr);

    }


    /// <summary>
    /// 获得宝珠ICON图片
    /// </summary>
    public static Sprite GetPetEleIcon(EAttrProgressType elemType)
    {
        // Stays null for any element type without a case below, so callers can receive null.
        Sprite icon = null;
        switch (elemType)
        {
            case EAttrProgressType.Earth:
            {
                icon = GetUIIcon("img_baozhu_lvse");
                break;
            }   
            case EAttrProgressType.Wind:
            {
                icon = GetUIIcon("img_baozhu_feng");
                break;
            }
            case EAttrProgressType.Fire:
            {
                icon = GetUIIcon("img_baozhu_hongse");
                break;
            }
            case EAttrProgressType.Water:
            {
                 icon = GetUIIcon("img_baozhu_lanse");
                 break;
            }         
        }

        return icon;
    }

    /// <summary>
    /// 设置图片
    /// </summary>
    public static void SetImage(this Image img, string name)
    {
        SetImage(img, name, false);
       
    }

    /// <summary>
    /// 设置图片
    /// </summary>
    public static void SetImage(this Image img, string name, bool isNativeSisze)
    {
    }

    /// <summary>
    /// 获取技能图片
    /// </summary>
    public static Sprite GetSkillSprite(string name)
    {
        return AssetsBundleManager.Instance.LoadSkillIconAsset(name);
    }

    /// <summary>
    /// 获取武将图片
    /// </summary>
    public static Sprite GetPartnerSprite(long headId)
    {
        // The sprite name is ph_ followed by the id, so 7 gives ph_7, looked up in the
        // uispr_uiteam bundle.
        return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"),
                string.Format("ph_{0}", headId));
    }

    /// <summary>
    /// 获取宠物静态图片
    /// </summary>
    public static Sprite GetPetStaticImage(long imageId)
    {
        // Ids of 100000 and above load a dedicated static picture named by the id; smaller ids get
        // the generic btn_99 sprite from the public bundle.
        if (imageId >= 100000)
        {
            return AssetsBundleManager.Instance.LoadPetStaticPicAsset(imageId.ToString());
        }

        return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
                "btn_99");
    }

    /// <summary>
    /// 获取图标图片
    /// </summary>
    public static Sprite GetPetGroupIcon(string name)
    {
        return AssetsBundleManager.Instance.LoadPetGroupIconAsset(name);
    }

    /// <summary>
    /// 获取图标图片
    /// </summary>
    public static Sprite GetUIIcon(string name)
    {
        return AssetsBundleManager.Instance.LoadUIIconAsset(name);
    }

    /// <summary>
    /// 获取数字图片
    /// </summary>
    public static Sprite GetNumberSprite(string name)
    {
        return AssetsBundleManager.Instance.LoadNumberIconAsset(name);
    }

    /// <summary>
    /// 获取抽奖专属ICON
    /// </summary>
    public static Sprite GetLotterySprite(string name)
    {
        return AssetsBundleManager.Instance.LoadLotteryAsset(name);
    }


    /// <summary>
    /// 设置Image大小
    /// </summary>
    public static void SetImageSize(this Image img, EImageSizeType type, Vector2 size = default(Vector2))
    {
        // Nothing is resized when the image has no sprite, whatever the mode.
        if (img.sprite != null)
        {
            float scale;
            float height;
            float width;
            switch (type)
            {
                case EImageSizeType.Custom:
                    // Custom applies size as given; with the default argument that is zero by
                    // zero.
                    img.rectTransform().sizeDelta = size;
                    break;
                case EImageSizeType.NativeSize:
                    img.SetNativeSize();
                    break;
                case EImageSizeType.MatchWidth:
                    // Scales the sprite's world-unit bounds to the requested width and keeps the
                    // aspect ratio: bounds 4 by 2 with size.x 200 give scale 50 and a 200 by 100
                    // rect.
                    scale = size.x / img.sprite.bounds.size.x;
                    height = img.sprite.bounds.size.y * scale;
                    img.rectTransform().sizeDelta = new Vector2(size.x, height);
                    break;
                case EImageSizeType.MatchHeight:
                    // The same calculation on the other axis: bounds 4 by 2 with size.y 100 give
                    // scale 50 and a 200 by 100 rect, and size.x is ignored.
                    scale = size.y / img.sprite.bounds.size.y;
                    width = img.sprite.bounds.size.x * scale;
                    img.rectTransform().sizeDelta = new Vector2(width, size.y);
                    break;
                case EImageSizeType.MatchHeightAdaptive://只匹配纵向大小，横向不适应
                    scale = size.y / img.sprite.bounds.size.y;
                    // When the scale divided by GameUIManager's pixelsPerUnit is above 1, the
                    // image falls back to its native size instead of the computed one; otherwise
                    // height drives the size as in MatchHeight. Example: pixelsPerUnit 100 and
                    // scale 150 select native size.
                    if (scale / GameUIManager.Instance.pixelsPerUnit > 1)
                    {
                        img.SetNativeSize();
                    }
                    else
                    {
                        width = img.sprite.bounds.size.x * scale;
                        img.rectTransform().sizeDelta = new Vector2(width, size.y);
                    }
                    break;
                case EImageSizeType.MatchWidthAdaptive://只匹配横向大小，纵向不适应
                    scale = size.x / img.sprite.bounds.size.x;
                    // Width counterpart of the adaptive height case: a ratio above 1 selects
                    // native size, and otherwise the rect is fitted to size.x with the aspect
                    // ratio kept.
                    if (scale / GameUIManager.Instance.pixelsPerUnit > 1)
                    {
                        img.SetNativeSize();
                    }
                    else
                    {
                        height = img.sprite.bounds.size.y * scale;
                        img.rectTransform().sizeDelta = new Vector2(size.x, height);
                    }
                    break;
            }
        }
    }

    public static void ShowTipMsgBox(string content)
    {
        // An open tip box has its content replaced in place; only when none is found is a new one
        // opened with the content as its parameter.
        var ui = GameUIManager.Instance.GetUI<UITipMsgBoxScreen>();
        if (ui != null)
        {
            ui.SetContent(content);
        }
        else
        {
            GameUIManager.Instance.OpenUI<UITipMsgBoxScreen>(new UITipMsgBoxScreenParam(content));
        }
    }

    public static void ShowRollTipMsgBox(string content, bool isSendToChat =  true)
    {
        var ui = GameUIManager.Instance.GetUI<UIRollTipMsgBoxScreen>();
        // Reuses the roll tip screen only when it is both registered as open and retrievable;
        // otherwise a new one is opened.
        if (GameUIManager.Instance.IsHasUI<UIRollTipMsgBoxScreen>() && ui != null)
        {
            ui.ShowUIFlapScreen(content);
        }
        else
        {
            GameUIManager.Instance.OpenUI<UIRollTipMsgBoxScreen>(new UIRollTipMsgBoxParameter(content));
        }
        // Chat forwarding happens after either branch, so by default every roll tip is also sent
        // to chat.
        if (isSendToChat)
        {
            ChatLogic.SendToChatMsg(content);
        }
    }

    public static void ShowGetItem(long itemId)
    {
        GameUIManager.Instance.OpenUI<UIGetItemScreen>(new UIGetItemScreenParam(itemId));
    }


    public static void ShowGetMultItem(List<ItemAddInfo> ids)
    {
        GameUIManager.Instance.OpenUI<UIGetMultItemScreen>(new UIGetMultItemScreenParam(ids));
    }


    public static void ShowGetPet(PetInfo petInfo)
    {
        GameUIManager.Instance.OpenUI<UIGetPetScreen>(new UIGetPetScreenParam(petInfo));
    }
    
    public static void CloseTipMsgBox()
    {
        GameUIManager.Instance.CloseUI<UITipMsgBoxScreen>();
    }
    
    public static void SetParticleOrder(GameObject go, int order, int sortLayer)
    {
        // GetComponentsInChildren covers the object itself and, by default, only active children.
        ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>();

        foreach (var particle in particles)
        {
            // Each ParticleSystem carries a ParticleSystemRenderer, so this lookup finds it; order
            // and layer are set on every one so the whole effect sorts together.
            particle.GetComponent<Renderer>().sortingOrder = order;
            particle.GetComponent<Renderer>().sortingLayerID = sortLayer;
        }
    }

    public static Vector3 RectTransformPoint(RectTransform rectTransform, Vector2 pivot)
    {
        // Converts a pivot in normalized rect space to a world point: the offset from the rect's
        // own pivot is scaled component-wise by the rect size, then transformed. Example: a rect
        // of 100 by 50 with pivot (0.5,0.5) and target (1,1) gives local offset (50,25), the
        // top-right corner.
        var targetPivot = pivot - rectTransform.pivot;
        Vector3 offset = rectTransform.rect.size*targetPivot;
        offset = rectTransform.TransformPoint(offset);
        return offset;
    }

    public static void ClickHyperLink(ChatHyperLinkData linkData)
    {
        Sproto.SprotoPack pack = new Sproto.SprotoPack();
        // The link payload is Sproto-packed, so it is unpacked from offset 0 before being decoded
        // as the type named by dataType.
        byte[] data = pack.unpack(linkData.dataInfo, 0);
        if (linkData.dataType == (int)EUIChatHyperLink.Item)
        {
            ItemInfo t = new ItemInfo(data);
            // Item links always open the detail screen in Look mode, using the decoded item's own
            // id.
            OpenUIItemDetailsScreen(t.itemId, t, EUIItemMode.Look);
        }
        else if (linkData.dataType == (int)EUIChatHyperLink.Pet)
        {
            PetInfo t = new PetInfo(data);
            // NewPetManual decides which pet screen shows the linked pet, the same choice
            // OpenUIPetDetailsScreen makes.
            if (SingletonTemplate<DataManager>.Instance.NewPetManual())
            {
                GameUIManager.Instance.OpenUI<UIPetInfoScreen>(new UIPetInfoScreenParameter(t));
                    // 这里不直接调UIPetInfoScreen.Instance， 因为可能没打开
            }
            else
            {
                GameUIManager.Instance.OpenUI<UIBoursePetInfoScreen>(new UIBoursePetInfoScreenParameter(t));
                // 这里不直接调UIBoursePetInfoScreen.Instance， 因为可能没打开
            }

        }
        else if (linkData.dataType == (int)EUIChatHyperLink.Achieve)
        {
            RoleAttr t = new RoleAttr(data);
        }
    }

    /// <summary>
    /// 计算tips弹出框的位置 设置tipobj添加物体的位置
    /// </summary>
    public static Vector3 GetNewVector(Rect rect)
    {
        // A rect larger than the screen in either direction is returned at its own position
        // without adjustment.
        if (rect.width > Screen.width || rect.height > Screen.height)
            return rect.position;
        // The rect position is treated as a world point and projected to screen space through the
        // UI camera, then shifted so the point sits at the rect's center.
        Vector3 pos = GameUIManager.Instance.uiCamera.WorldToScreenPoint(rect.position);
        pos = new Vector3(pos.x - rect.width / 2f, pos.y - rect.height / 2f, 10);//这里表示居中显示，在点位置上
        // The box is then pushed half its size toward the screen center on each axis, so it opens
        // away from the nearer edge. Example: on a 1920 by 1080 screen, a 400 by 300 rect at
        // screen point (1800,900) is centered to (1600,750), then moved to (1400,600).
        if (pos.x >= Screen.width / 2)
        {
            pos = new Vector3(pos.x - rect.width / 2f, pos.y , 10);
        }
        else if (pos.x < Screen.width / 2)
        {
            pos = new Vector3(pos.x + rect.width / 2f, pos.y, 10);
        }
        if (pos.y >= Screen.height / 2)
        {
            pos = new Vector3(pos.x, pos.y - rect.height / 2f, 10);
        }
        else if (pos.y < Screen.height / 2)
        {
            pos = new Vector3(pos.x, pos.y + rect.height / 2f, 10);
        }

        // A final clamp keeps the box on screen; the top check adds a 20 pixel margin and shifts
        // 30 further down. Continuing the example, the right edge 1800 and the top 920 fit, so
        // (1400,600) is kept.
        float x = pos.x;
        float x_ = pos.x + rect.width;
        float y = pos.y;
        float y_ = pos.y + rect.height + 20;
        if (x < 0)
        {
            pos = new Vector3(pos.x - x, pos.y, 10);
        }
        else if (x_ > Screen.width)
        {
            pos = new Vector3(pos.x + Screen.width - x_, pos.y, 10);
        }
        if (y < 0)
        {
            pos = new Vector3(pos.x, pos.y - y, 10);
        }
        if (y_ > Screen.height)
        {
            pos = new Vector3(pos.x, pos.y + Screen.height - y_ - 30, 10);
        }

        // The fixed z of 10 becomes the depth in front of the UI camera when converting back to
        // world space.
        return GameUIManager.Instance.uiCamera.ScreenToWorldPoint(pos);
    }

    public static void OpenUIItemDetailsScreen(long itemId, ItemInfo itemInfo = null, EUIItemMode itemModem = EUIItemMode.Look, long rid = 0)
    {
        // Ids of zero or less, and item types other than Equip, Item and Gem, open nothing.
        if (itemId > 0)
        {
            var bigType = SingletonTemplate<DataManager>.Instance.GetItemBig((int) itemId);
            if (bigType == DataManager.EItemBigType.Equip)
            {
                GameUIManager.Instance.OpenUI<UIItemEquipScreen>(new UIItemDetailsParam(itemId, itemInfo, itemModem, rid));
            }
            else if (bigType == DataManager.EItemBigType.Item)
            {
                ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemId);

                // Only items with exactly one script whose id is one of these four open the ride
                // info screen; 1021 maps to ride, 1041 to guanghuan, 5017 to petArua and 1052 to
                // pifu.
                if (itemDefine.scripts.Count == 1 && (itemDefine.scripts[0] == 1021 || itemDefine.scripts[0] == 1052 || itemDefine.scripts[0] == 1041 || itemDefine.scripts[0] == 5017))  
                {
                    RidePifuType type = RidePifuType.pifu;
                    if (itemDefine.scripts[0] == 1021)
                    {
                        type = RidePifuType.ride;
                    }
                    else if (itemDefine.scripts[0] == 1041)
                    {
                        type = RidePifuType.guanghuan;
                    }
                    else if (itemDefine.scripts[0] == 5017)
                    {
                        type = RidePifuType.petArua;
                    }
                    else
                    {
                        type = RidePifuType.pifu;
                    }
                    
                    GameUIManager.Instance.OpenUI<UIRideInfoScreen>(new UIRideInfoScreenParameter(itemId, itemInfo, itemModem, type,rid));
                }
                else
                    GameUIManager.Instance.OpenUI<UIItemDetailsScreen>(new UIItemDetailsParam(itemId, itemInfo, itemModem, rid));
            }
            else if (bigType == DataManager.EItemBigType.Gem)
            {
                GameUIManager.Instance.OpenUI<UIItemGemScreen>(new UIItemDetailsParam(itemId, itemInfo, itemModem, rid));
            }
        }
    }

    public static void OpenUIPetDetailsScreen(long petId)
    {
        if (petId > 0)
        {
            // Owned pets open their bag copy in the screen chosen by NewPetManual; pets not in the
            // bag open the pet panel in Manual mode at that id instead.
            if (SingletonTemplate<NetDataManager>.Instance.IsHasPet(petId))
            {
                if (DataManager.Instance.NewPetManual())
                {
                    GameUIManager.Instance.OpenUI<UIPetInfoScreen>(new UIPetInfoScreenParameter(
                        NetDataManager.Instance.GetBagPet(petId)));
                        // 这里不直接调UIPetInfoScreen.Instance， 因为可能没打开
                }
                else
                {
                    GameUIManager.Instance.OpenUI<UIBoursePetInfoScreen>(new UIBoursePetInfoScreenParameter(
                        NetDataManager.Instance.GetBagPet(petId)));
                        // 这里不直接调UIBoursePetInfoScreen.Instance， 因为可能没打开
                }
                      
            }
            else
            {
                // 这里不直接调UIPetPanelScreen.Instance， 因为可能没打开
                GameUIManager.Instance.OpenUI<UIPetPanelScreen>(new UIPetPanelScreenParam(EUIPetMode.Manual, (int) petId));
            }
        }
    }

    public static void OpenUIPetDetailsScreen(long petId, PetInfo petInfo)
    {
        // A supplied PetInfo takes priority over petId; with no info, only a positive id opens the
        // pet panel, and anything else opens nothing.
        if (petInfo != null)
        {
            if (DataManager.Instance.NewPetManual())
            {
                GameUIManager.Instance.OpenUI<UIPetInfoScreen>(new UIPetInfoScreenParameter(petInfo));
                    // 这里不直接调UIPetInfoScreen.Instance， 因为可能没打开
            }
            else
            {
                GameUIManager.Instance.OpenUI<UIBoursePetInfoScreen>(new UIBoursePetInfoScreenParameter(petInfo));
                // 这里不直接调UIBoursePetInfoScreen.Instance， 因为可能没打开
            }
        }
            

        else
        {
            if (petId > 0)
            {
                GameUIManager.Instance.OpenUI<UIPetPanelScreen>(new UIPetPanelScreenParam(EUIPetMode.Manual, (int) petId));
            }
        }
    }

    public static Sprite GetLevelSprite(MonsterDefine monsterDef, int petStar)
    {
        Sprite spr = null;
        // Quality 0 picks the sprite by star: stars 1 to 5 map to the D, C, B, A and S sprites, a
        // star above 5 leaves null, and 0 or less shows the egg sprite.
        if (monsterDef.quality == 0)
        {
            if (petStar > 0)
            {
                switch (petStar)
                {
                    case 1:
                        spr = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_D");
                        break;
                    case 2:
                        spr = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_C");
                        break;
                    case 3:
                        spr = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_B");
                        break;
                    case 4:
                        spr = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_A");
                        break;
                    case 5:
                        spr = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_S");
                        break;
                }
            }
            else
            {
                spr = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "icon_wh_egg");
            }
        }
        else if (monsterDef.quality == 1)
        {
            // Qualities 1 and 2 ignore petStar; any other quality returns null.
            spr = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_SS");
        }
        else if (monsterDef.quality == 2)
        {
            spr = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_SSR");
        }
        return spr;
    }

    public static void ShowMainScene()
    {
        // Opens the home screen with no parameter, then shows the map buildings and activates all
        // roles.
        GameUIManager.Instance.OpenUI<UIHomeScreen>(null);
        MapLogic.Instance.ShowMapBuildWarp(true);
        MainLogic.Instance.SetAllRoleActive(true);
    }
    
    public static void HideMainScene()
    {
        GameUIManager.Instance.CloseUI<UIHomeScreen>();
        MapLogic.Instance.ShowMapBuildWarp(false);
        MainLogic.Instance.SetAllRoleActive(false);
        // Hiding also passes false to the chat panel; ShowMainScene makes no matching call.
        ShowHideUI(false);
    }

    public static void ShowHideUI(bool show)
    {
        ChatPanelScreen ui = GameUIManager.Instance.GetUI<ChatPanelScreen>();
        // Does nothing when the chat panel is not open.
        if (ui != null)
        {
            ui.SetBoolMessage(show);
        }
    }

    /// <summary>
    /// 外挂UI统一接口
    /// </summary>
    public static void SetParent(GameObject subGo, GameObject parentGo, bool localpostion = true)
    {
        // Reparents first, then calls Common.ResetChildScale with the localpostion flag, and
        // finally moves the object last among its siblings so it is drawn above them.
        subGo.transform.SetParent(parentGo.transform);
        Common.ResetChildScale(subGo, localpostion);
        subGo.transform.SetAsLastSibling();
    }

    public static void ShowHideBulletin(bool show)
    { 
        UIBulletinScreen ui = GameUIManager.Instance.GetUI<UIBulletinScreen>();
        // Showing opens the bulletin screen if it is missing or makes the existing one visible;
        // hiding only affects a screen that already exists.
        if (show)
        {  
            if (ui == null)
            {
                GameUIManager.Instance.OpenUI<UIBulletinScreen>(null);
            }
            else
            {
                ui.ShowHide(show);
            }
        }
        else
        {
            if (ui != null)
            {
                ui.ShowHide(show);
            }
        }
    }

    public static void BulletinString(string str)
    {
        UIBulletinScreen ui = GameUIManager.Instance.GetUI<UIBulletinScreen>();
        // The text is dropped when the bulletin screen is not open.
        if (ui != null)
        {
            ui.SetString(str);
        }
    }

    public static Sprite GetPaiNum(string str, string num)
    {
        //红桃 方块
        string red = "img_Poker_number1-"; 
        //黑桃 梅花
        string black = "img_Poker_number2-";



        // Suits d and b use the red number prefix and a and c the black one; any other suit code
        // gets the card back and num is ignored. Example: ("b","7") loads img_Poker_number1-7.
        if (str == "d" || str == "b")
        {
            return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_poker"),
                red + num);
        }
        else if (str == "a" || str == "c")
        {
            return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_poker"),
                black + num);
        }
        return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_poker"),
                "img_Poker_bei");
    }

    public static Sprite GetPaiHua(string str)
    {
        // Each of the four suit codes maps to its own suit sprite; anything else, null included,
        // gets the card back.
        switch (str)
        {
            case "a":
                return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_poker"),
                "img_Poker_YS_F");
            case "b":
                return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_poker"),
                "img_Poker_YS_H");
            case "c":
                return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_poker"),
                "img_Poker_YS_X");
            case "d":
                return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_poker"),
                "img_Poker_YS_T");
        }
        return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_poker"),
                "img_Poker_bei");
    }

    public static Sprite GetPaiDi(string num)
    {
        // The name is img_Poker directly followed by num, with no separator.
        return UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_poker"),
                "img_Poker" + num);
    }
    
    public static Sprite GetMail(int index)
    {
        string spriteAddress = "";
        // Indices below 10 are zero-padded to two digits, so 3 gives mail_head_03 and 12 gives
        // mail_head_12; a negative index such as -1 gives mail_head_0-1.
        if (index < 10)
        {
            spriteAddress = "0" + index.ToString();
        }
        else
        {
            spriteAddress = index.ToString();
        }
        return UIAtlasManager.Instance.GetUIFriendHeadSprite("mail_head_" + spriteAddress);
    }

}
