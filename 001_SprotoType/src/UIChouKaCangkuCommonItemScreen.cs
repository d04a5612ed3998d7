/*
 * Fills a depot item cell with an icon, a name and a count. The source can be an item config
 * entry, an item id or a currency type. Ids are resolved to config entries and passed to
 * UpdateItemByItemDefine, which records the item state and calls UpdateItem to write the visuals.
 * Currencies skip the config and set a fixed sprite and localized name instead. GetItemType maps
 * the config's raw type onto a coarser category that is stored with the item. The file also
 * defines a parameter class that carries either a confirm callback or a role.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public class UIChouKaCangkuCommonItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtNum;
}
/// <summary>
/// Each constructor sets only one of its two fields, leaving the other null.
/// </summary>
public class UIChouKaCangkuCommonItemScreenParameter : ScreenParameter
{
    public Action onConfirm;
    public Role role;

    public UIChouKaCangkuCommonItemScreenParameter(Action _onConfirm)
    {
        onConfirm = _onConfirm;
    }
    public UIChouKaCangkuCommonItemScreenParameter(Role _role)
    {
        role = _role;
    }
}
public class UIChouKaCangkuCommonItemScreen : SubScreenBase
{
    public UIChouKaCangkuCommonItemCtrl m_Ctrl;
    private UICommonItemScreenParameter m_Param;

    private EItemType itemType;
    private long itemId;
    private int itemNum;
    private Role role;
    /// <summary>
    /// -1 means no index was supplied. The update methods use -1 as their default as well.
    /// </summary>
    private long itemIndex = -1;

    public UIChouKaCangkuCommonItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UIChouKaCangkuCommonItemCtrl;
        // Only a UICommonItemScreenParameter is read here. With a null or different parameter,
        // role stays null. When the parameter carries no role, Role.Instance is used instead.
        m_Param = param as UICommonItemScreenParameter;
        if (m_Param != null)
        {
            role = m_Param.role;
            if (role == null)
            {
                role = Role.Instance;
            }
        }
    }

    /// <summary>
    /// Resolves the id through the item config. An unknown id results in a null define, which the
    /// next method ignores.
    /// </summary>
    public void UpdateItemById(long id, int num, long index = -1)
    {
        UpdateItemByItemDefine(Common.m_Configs.GetItemByID(id), num, index);
    }

    /// <summary>
    /// Each listed currency gets a sprite from the public atlas and a localized name by message id.
    /// For none or any unlisted value, the icon and name stay as they were, but the count is still
    /// written.
    /// </summary>
    public void UpdateItemByType(Data.activityrequirecurrencyEnumA currencyType, int num)
    {
        switch (currencyType)
        {
            case Data.activityrequirecurrencyEnumA.stone:
                m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70240);
                break;
            case Data.activityrequirecurrencyEnumA.gold:
                m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "gold");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70238);
                break;
            case Data.activityrequirecurrencyEnumA.denar:
                m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70237);
                break;
            case Data.activityrequirecurrencyEnumA.lockdenar:
                m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "lockDenar");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70239);
                break;
            case Data.activityrequirecurrencyEnumA.active:
                m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "active");
                m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70410);
                break;
            case Data.activityrequirecurrencyEnumA.none:
            default:
                break;
        }
        // Unlike UpdateItem, this path formats the count with NumberIndentation rather than
        // writing it raw.
        m_Ctrl.txtNum.text = StringUtil.NumberIndentation(num);
    }

    /// <summary>
    /// Casts the config's numeric type to ItemType and groups it. Worn gear becomes Equip and pet
    /// gear becomes PetEquip. Drugs become Cook, materials Material and tasks Task. Other and gems
    /// become Item. Any unlisted type stays Other, so a define whose type is ItemType.GEM yields
    /// Item.
    /// </summary>
    public EItemType GetItemType(Data.ItemDefine itemDefine)
    {
        EItemType _type = EItemType.Other;
        switch ((ItemType)itemDefine.type)
        {
            case ItemType.FIST:
            case ItemType.AXE:
            case ItemType.CLUB:
            case ItemType.SPEAR:
            case ItemType.BOW:
            case ItemType.HELM:
            case ItemType.ARMOUR:
            case ItemType.BRACELET:
            case ItemType.INSTRU:
            case ItemType.NECKLACE:
            case ItemType.RING:
            case ItemType.EARRING:
            case ItemType.AMULET:
            case ItemType.STONETHROW:
            case ItemType.BELT:
            case ItemType.SHIELD:
            case ItemType.SHOES:
            case ItemType.GLOVE:
                _type = EItemType.Equip;
                break;
            case ItemType.OTHER:
            case ItemType.GEM:
                _type = EItemType.Item;
                break;
            case ItemType.BOOMERANG:
            case ItemType.BREAKTHROW:
            case ItemType.BAGGAGE:
            case ItemType.RECHARGEDIS:
            case ItemType.EQUIP:
                _type = EItemType.Other;
                break;
            case ItemType.DRUG:
                _type = EItemType.Cook;
                break;
            case ItemType.MATER:
                _type = EItemType.Material;
                break;
            case ItemType.PET_HEAD:
            case ItemType.PET_TOOTH:
            case ItemType.PET_GLOVE:
            case ItemType.PET_ARMOUR:
            case ItemType.PET_BACK:
            case ItemType.PET_WING:
            case ItemType.PET_SHOES:
            case ItemType.PETEQUIP:
                _type = EItemType.PetEquip;
                break;

            case ItemType.TASK:
                _type = EItemType.Task;
                break;
            default:
                break;
        }
        return _type;
    }

    public void UpdateItemByItemDefine(Data.ItemDefine itemDefine, int num, long _itemIndex = -1, bool size = true)
    {
        // A null define is ignored, so the cell's visuals and stored id, count and index keep
        // their previous values.
        if (itemDefine != null)
        {
            itemIndex = _itemIndex;
            itemId = itemDefine.ID;
            itemNum = num;
            // The display name is looked up by id through DataManager rather than read from the
            // define. The sprite comes from the define's image id.
            UpdateItem(UITool.GetItemSprite(itemDefine.imageId), num, SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID));
            // The category is computed after the visuals are written and is only stored here.
            itemType = GetItemType(itemDefine);
        }
    }

    public void UpdateItem(Sprite sprite, int num, string name)
    {
        // A null sprite hides the icon rather than leaving an empty image visible.
        GameObjectEx.SetActiveEx(m_Ctrl.imgIcon, sprite != null);
        m_Ctrl.imgIcon.sprite = sprite;

        m_Ctrl.txtName.text = name;
        // The count is written raw, so 1500 shows as 1500.
        m_Ctrl.txtNum.text = num.ToString();
    }

    protected override void OnInit()
    {
        base.OnInit();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Cells outside a reuse pool destroy their own GameObject along with the screen. Pooled
        // cells are not destroyed here.
        if (m_Ctrl.isJoinReuse == false)
        {
            UnityEngine.Object.Destroy(m_Ctrl.gameObject);
        }
    }
}
