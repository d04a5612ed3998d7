/*
 * Opens the buff list popup: gathers the role's server buffs plus the synthetic manor and weekend
 * entries into allBuffs, then picks a layout by count. Up to four entries are drawn as clones of a
 * template row in a fixed container; more than four go through a recycling ReuseLayout whose cells
 * pull data from allBuffs by index in OnUpdateItem. OnLoadSuccessed must run first, since it
 * caches the control that OnInit uses.
 */
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIBuffInfoScreen : ScreenBase
{
    private UIBuffInfoCtrl m_Ctrl;
    private Role role;

    private List<newRolebuffs> allBuffs = new List<newRolebuffs>();

    /// <summary>
    /// Clones created in the fixed container, removed on each init before new ones are made.
    /// </summary>
    private List<UIBuffInfoItemCtrl> fourItems = new List<UIBuffInfoItemCtrl>();

    public UIBuffInfoScreen(ScreenParameter parameter)
    : base("UIBuffInfo", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIBuffInfoCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Assigns skin sprites from the uispr_uibuffinfo bundle to image slots by index; slots 1
        // and 6 are left unchanged.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibuffinfo"), "img_tanchu_anse");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibuffinfo"), "img_buff");

        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibuffinfo"), "img_tanchuang");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibuffinfo"), "img_tanchuang");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibuffinfo"), "img_tanchu_anse");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibuffinfo"), "img_buff");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitScreen();

        role = Role.Instance;
        
        // Cleared first so reopening the popup does not append the same buffs again.
        allBuffs.Clear();
        if (role.roleAttr.HasNewRolebuffs)
        {
            foreach (var kvp in role.roleAttr.newRolebuffs)
            {
                // Only the dictionary values are kept, in the dictionary's enumeration order.
                allBuffs.Add(kvp.Value);
            }
        }
        
        // 添加庄园经验加成Buff（如果玩家所属帮会占领了某个庄园）
        if (ManorExpBuffHelper.ShouldShowManorExpBuff())
        {
            // The synthetic entries go after the server buffs, so they appear last in both
            // layouts.
            newRolebuffs manorBuff = ManorExpBuffHelper.CreateManorExpBuffInfo();
            allBuffs.Add(manorBuff);
        }
        
        // 添加周末经验加成Buff
        if (WeekendExpBuffHelper.ShouldShowWeekendExpBuff())
        {
            newRolebuffs weekendBuff = WeekendExpBuffHelper.CreateWeekendExpBuffInfo();
            allBuffs.Add(weekendBuff);
        }
        
        // With no buffs at all neither container is touched.
        if (allBuffs.Count > 0)
        {
            if (allBuffs.Count <= 4)//如果buff小于等于4
            {
                m_Ctrl.more.SetActive(false);
                // Clones from a previous init are destroyed before new ones are made, so rows
                // never pile up.
                foreach (var old in fourItems)
                {
                    if (old != null)
                    {
                        GameObject.Destroy(old.gameObject);
                    }
                }
                fourItems.Clear();
                foreach (var info in allBuffs)
                {
                    UIBuffInfoItemCtrl buff = GameObject.Instantiate(m_Ctrl.buff, m_Ctrl.four.transform);
                    fourItems.Add(buff);
                    // The clone is reset to unit scale and the container's origin, then activated.
                    buff.transform.localScale = Vector3.one;
                    buff.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                    buff.SetActiveEx(true);

                    // Each clone gets its own item screen with no parameter, filled by Updata
                    // right after Init.
                    UIBuffInfoItemScreen screen = new UIBuffInfoItemScreen(buff, null);
                    screen.Init();
                    screen.Updata(info);
                }
                m_Ctrl.four.SetActive(true);
            }
            else
            {
                m_Ctrl.four.SetActive(false);
                // The cell count must match allBuffs, because OnUpdateItem indexes into it.
                m_Ctrl.reuseLayout.cellCount = allBuffs.Count;
                m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
                m_Ctrl.more.SetActive(true);
            }
        }
    }

    private void InitScreen()
    {
        // Cells are created as UIBuffInfoItemScreen so OnUpdateItem can cast them back.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBuffInfoItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UIBuffInfoItemScreen itemScreen = screenBase as UIBuffInfoItemScreen;
        // An index past the end of allBuffs is ignored and the cell keeps its old content.
        if (index < allBuffs.Count)
        {
            itemScreen.Updata(allBuffs[index]);
        }
    }
}
