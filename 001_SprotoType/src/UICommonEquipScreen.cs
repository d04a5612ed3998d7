/*
 * Shows one equipment slot of a role. The parameter picks the slot type and looks up the role's
 * item in that slot. InitScreen fetches bag items of that type for the role and shows either the
 * first item's icon or an add image. A click opens a detail screen for that first item, and the
 * list filled in InitScreen is what OnClickBtn reads.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用的单个装备界面脚本
/// </summary>
public class UICommonEquip : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgAdd;
    public Button btn;
}

/// <summary>
/// 通用的单个装备界面参数脚本
/// </summary>
public class UICommonEquipScreenParam : ScreenParameter
{
    public ItemStorge itemType;
    public SprotoType.ItemInfo itemInfo;
    public Role role;
    public long itemIndex = -1;

    /// <param name="type">装备类型</param>
    /// <param name="role">角色</param>
    public UICommonEquipScreenParam(int type, Role role)
    {
        itemType = (ItemStorge) type;
        this.role = role;
        // The raw int is compared with itemStorge. Without a match, itemIndex stays -1 and
        // itemInfo stays null; with several matches, the first one enumerated is kept.
        foreach (var itemInfo in role.itemInfos)
        {
            if (itemInfo.Value.itemStorge == type)
            {
                itemIndex = itemInfo.Value.itemIndex;
                this.itemInfo = itemInfo.Value;
                break;
            }
        }
    }
}

/// <summary>
/// 通用的单个装备界面脚本
/// </summary>
public class UICommonEquipScreen : SubScreenBase
{
    private UICommonEquip m_Ctrl;
    private UICommonEquipScreenParam m_Param;
    private List<ItemDefine> list;
    
    public UICommonEquipScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UICommonEquip) ctrl;
        m_Param = (UICommonEquipScreenParam) param;
        // Clearing first keeps a single click handler when OnInit runs again on the same button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
        InitScreen();
    }

    private void OnClickBtn()
    {
        if (list.Count > 0)
        {
            ItemDefine item = Common.m_Configs.GetItemByID(list[0].ID);
            // Only an item with exactly one script value can open the ride screen: 1021 maps to
            // ride, 1041 to guanghuan and 1052 to pifu. Anything else falls through to the equip
            // detail screen.
            if (item.scripts.Count == 1)
            {
                if (item.scripts[0] == 1021 || item.scripts[0] == 1052 || item.scripts[0] == 1041)
                {
                    RidePifuType type = RidePifuType.pifu;
                    if (item.scripts[0] == 1021)
                    {
                        type = RidePifuType.ride;
                    }
                    else if (item.scripts[0] == 1041)
                    {
                        type = RidePifuType.guanghuan;
                    }
                    else
                    {
                        type = RidePifuType.pifu;
                    }

                    SingletonMono<GameUIManager>.Instance.OpenUI<UIRideInfoScreen>(
                        new UIRideInfoScreenParameter(list[0].ID, m_Param.itemInfo, EUIItemMode.Used, type, m_Param.role.roleAttr.rid));
                    return;
                }
            }

            SingletonMono<GameUIManager>.Instance.OpenUI<UIItemEquipScreen>(
                new UIItemDetailsParam(list[0].ID, m_Param.itemInfo, EUIItemMode.Used, m_Param.role.roleAttr.rid));
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void InitScreen()
    {
        list = SingletonTemplate<DataManager>.Instance.GetBagItemData(m_Param.itemType, m_Param.role.roleAttr.rid);
        // With an empty list only imgAdd shows and clicks do nothing; otherwise imgIcon shows the
        // first item's image.
        m_Ctrl.imgIcon.SetActiveEx(list.Count > 0);
        m_Ctrl.imgAdd.SetActiveEx(list.Count <= 0);
        if (list.Count > 0)
        {
            m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(list[0].imageId);
        }
    }
}
