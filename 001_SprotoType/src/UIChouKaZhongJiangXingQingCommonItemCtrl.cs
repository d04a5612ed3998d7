/*
 * A reward tile that shows an item's icon, name and count, and sorts the item's config type into a
 * broader UI category. On click, it opens the item detail screen and then runs an optional
 * callback from its parameter. UpdateItemByItemDefine records the item ID that OnClickItem checks,
 * so a tile that was never filled keeps itemId 0 and a click opens no detail screen. The
 * constructor takes the control and parameter and picks the role used for detail lookups.
 */
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using System;



public class UIChouKaZhongJiangXingQingCommonItemCtrl : UISubCtrlBase
{
    public Button btnBg;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtNum;

}

/// <summary>
/// There are two constructors: one sets the click callback, the other the role, and each leaves the
/// other field null.
/// </summary>
public class UIChouKaZhongJiangXingQingCommonItemCtrlPameter : ScreenParameter
{
    public System.Action onConfirm;
    public Role role;

    public UIChouKaZhongJiangXingQingCommonItemCtrlPameter(System.Action _onConfirm)
    {
        onConfirm = _onConfirm;
    }

    public UIChouKaZhongJiangXingQingCommonItemCtrlPameter(Role _role)
    {
        role = _role;
    }
}


public class UIChouKaZhongJiangXingQingCommonItemScreen : SubScreenBase
{
    public UIChouKaZhongJiangXingQingCommonItemCtrl m_Ctrl;

    UIChouKaZhongJiangXingQingCommonItemCtrlPameter m_Param;

    private EItemType itemType;
    private EUIItemMode itemMode;
    private long itemId;

    private ItemInfo itemInfo;
    private int itemNum;

    Role role;
    private long itemIndex = -1;

    public UIChouKaZhongJiangXingQingCommonItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // These are set in the constructor, so m_Ctrl can be used before OnInit has run.
        m_Ctrl = ctrl as UIChouKaZhongJiangXingQingCommonItemCtrl;
        m_Param = param as UIChouKaZhongJiangXingQingCommonItemCtrlPameter;

        if (m_Param != null)
        {
            role = m_Param.role;
            // When the parameter has no role, including every parameter built with the callback
            // constructor, the global role is used instead. Without any parameter, role stays
            // null.
            if (role == null)
            {
                role = Singleton<Role>.Instance;
            }
        }
    }

    /// <summary>
    /// Casts the numeric config type to ItemType and groups it into a category. Any value not
    /// listed in the cases falls through to Other.
    /// </summary>
    public EItemType GetItemType(ItemDefine itemDefine)
    {
        EItemType type = EItemType.Other;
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
                type = EItemType.Equip;
                break;
            case ItemType.OTHER:
            case ItemType.GEM:
                type = EItemType.Item;
                break;
            case ItemType.BOOMERANG:
            case ItemType.BREAKTHROW:
            case ItemType.BAGGAGE:
            case ItemType.RECHARGEDIS:
            case ItemType.EQUIP:
                type = EItemType.Other;
                break;
            case ItemType.DRUG:
                type = EItemType.Cook;
                break;
            case ItemType.MATER:
                type = EItemType.Material;
                break;
            case ItemType.PET_HEAD:
            case ItemType.PET_TOOTH:
            case ItemType.PET_GLOVE:
            case ItemType.PET_ARMOUR:
            case ItemType.PET_BACK:
            case ItemType.PET_WING:
            case ItemType.PET_SHOES:
            case ItemType.PETEQUIP:
                type = EItemType.PetEquip;
                break;
            case ItemType.TASK:
                type = EItemType.Task;
                break;
        }
        return type;
    }

    /// <summary>
    /// A null itemDefine changes nothing, so the tile keeps its previous icon, texts and ID.
    /// Otherwise all three widgets are shown before UpdateItem fills them.
    /// </summary>
    public void UpdateItemByItemDefine(ItemDefine itemDefine, int num, long _itemIndex = -1, bool size = true)
    {
        if (itemDefine != null)
        {
            m_Ctrl.imgIcon.SetActiveEx(true);
            m_Ctrl.txtName.SetActiveEx(true);
            m_Ctrl.txtNum.SetActiveEx(true);

            itemIndex = _itemIndex;
            itemId = itemDefine.ID;
            itemNum = num;
            UpdateItem(UITool.GetItemSprite(itemDefine.imageId), num, SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID));
            itemType = GetItemType(itemDefine);
        }
    }

    /// <summary>
    /// A null sprite hides the icon instead of showing a blank image. The count and name are always
    /// written.
    /// </summary>
    public void UpdateItem(Sprite sprite, int num, string name)
    {
        m_Ctrl.imgIcon.SetActiveEx(null != sprite);
        m_Ctrl.imgIcon.sprite = sprite;
        m_Ctrl.txtNum.text = num.ToString();
        m_Ctrl.txtName.text = name;
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.btnBg.onClick.RemoveAllListeners();
        m_Ctrl.btnBg.onClick.AddListener(OnClickItem);
    }

    /// <summary>
    /// Only a control not marked isJoinReuse has its GameObject destroyed here.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btnBg.onClick.RemoveAllListeners();
            if(!m_Ctrl.isJoinReuse)
        {
            GameObject.Destroy(m_Ctrl.gameObject);
        }
    }
    /// <summary>
    /// With a positive itemId, this opens the detail screen with itemInfo and the role's ID when
    /// itemInfo is set, and with the item ID alone otherwise. The callback then runs whether or not
    /// an item was set.
    /// </summary>
    public void OnClickItem()
    {
        if (itemId > 0)
        {
             SingletonTemplate<DataManager>.Instance.GetItemBig((int)itemId);
           
            if (itemInfo != null)
            {
                UITool.OpenUIItemDetailsScreen(itemInfo.itemId, itemInfo, itemMode, role.roleAttr.rid);
            }
            else
            {
              
                UITool.OpenUIItemDetailsScreen(itemId, null, itemMode);
            }
          
        }

        if (m_Param != null)
        {
            // onConfirm is null for parameters built with the role constructor, and ?. skips it.
            m_Param.onConfirm?.Invoke();
        }
    }


}
