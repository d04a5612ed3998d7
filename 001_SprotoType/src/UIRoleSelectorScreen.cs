/*
 * Shows a scrolling list of roles, with NPC roles first and all other roles after them. Each group
 * keeps its input order. On load, the screen binds its controller and swaps in the skin sprites.
 * OnInit then builds the ordered list and sizes the reusable layout. OnInit reads m_Ctrl, which is
 * set only in OnLoadSuccessed, so loading must finish before init. For each visible cell, the
 * layout calls back with an index, and the row receives that role and the world position of the
 * info anchor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using SprotoType;
using Data;


public class UIRoleSelectorScreen : ScreenBase
{
    private UIRoleSelectorCtrl m_Ctrl;
    private UIRoleSelectorParam m_Param;
    private List<RoleDetailInfo> roleList = new List<RoleDetailInfo>();
    public UIRoleSelectorScreen(string name, ScreenParameter parameter) : base(name, parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIRoleSelectorCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiroleselector"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIRoleSelectorParam;
        // Cleared first so that a repeated init rebuilds the list from scratch.
        roleList.Clear();
        foreach (var item in m_Param.roleList)
        {
            // Entries whose role is null are dropped in both passes. For example, [A player, B
            // NPC, C null role, D NPC] becomes [B, D, A].
            if (item.role != null && item.role.roleAttr.roleType == (long)RoleType.NPC)
            {
                roleList.Add(item);
            }
        }
        foreach (var item in m_Param.roleList)
        {
            if (item.role != null && item.role.roleAttr.roleType != (long)RoleType.NPC)
            {
                roleList.Add(item);
            }
        }

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIRoleSelectorTwoItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // The cell count equals the filtered list, so every index the layout passes is within
        // roleList.
        m_Ctrl.reuseLayout.cellCount = roleList.Count;
    }
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UIRoleSelectorTwoItemScreen UISrcreenBase = screenBase as UIRoleSelectorTwoItemScreen;
        if (roleList[index] != null)
        {
            // The anchor's position is read again on each cell update.
            UISrcreenBase.Updata(roleList[index], m_Ctrl.roleInfoPoint.position);
        }
    }
}
