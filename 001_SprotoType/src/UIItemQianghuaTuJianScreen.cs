/*
 * Browses the ItemUp configs. reuseEquip lists one cell per config and selects the first cell
 * through a coroutine. Selecting a cell makes it broadcast its upNeedInfo list on
 * OnSelectQZhuangBei, and this screen stores that list and rebuilds reuseJiaC with one row per
 * entry. OnInit registers the listener before InitScreen starts the selection, so the first
 * broadcast is received.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIItemQianghuaTuJianCtrl : UISubCtrlBase
{
    public CommonDropDown dropDown;
    public ReuseLayout reuseEquip;
    public ReuseLayout reuseJiaC;
}

public class UIItemQianghuaTuJianScreen : SubScreenBase
{
    private UIItemQianghuaTuJianCtrl m_Ctrl;

    private List<ItemUpDefine> upDefines = Common.m_Configs.ItemUp;

    /// <summary>
    /// Entry list of the selected config, set by OnSelectQZhuangBei; null until the first
    /// selection.
    /// </summary>
    private List<itemUpInfo> itemUpInfos;

    public UIItemQianghuaTuJianScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) 
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIItemQianghuaTuJianCtrl)ctrl;

        InitEvent();

        InitScreen();
    }

    void InitEvent()
    {
        EventManager.OnSelectQZhuangBei.AddEventListener(OnSelectQZhuangBei);
    }

    void InitScreen()
    {
        m_Ctrl.reuseEquip.cellScreenBase = typeof(UIItemQianghuaTuJianEquipScreen);
        m_Ctrl.reuseEquip.onUpdateCell = OnUpdata;
        m_Ctrl.reuseEquip.onSelectCell = OnSelect;
        m_Ctrl.reuseEquip.cellCount = upDefines.Count;
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseEquip.SelectCell(0));
        m_Ctrl.reuseJiaC.cellScreenBase = typeof(UIItemQianghuaTuJianItemScreen);
        m_Ctrl.reuseJiaC.onUpdateCell = OnUpdataJia;
        // No rows until a cell is selected.
        m_Ctrl.reuseJiaC.cellCount = 0;
    }

    void OnSelectQZhuangBei(List<itemUpInfo> _itemUpInfos)
    {
        itemUpInfos = _itemUpInfos;
        // Setting cellCount before Rebuild sizes the list to the new entries.
        m_Ctrl.reuseJiaC.cellCount = itemUpInfos.Count;
        m_Ctrl.reuseJiaC.Rebuild(true);
    }

    void OnUpdata(SubScreenBase subScreen, int index)
    {
        UIItemQianghuaTuJianEquipScreen screen = (UIItemQianghuaTuJianEquipScreen)subScreen;
        screen.Updata(upDefines[index]);
    }

    void OnSelect(SubScreenBase subScreen)
    {
        UIItemQianghuaTuJianEquipScreen screen = (UIItemQianghuaTuJianEquipScreen)subScreen;
        screen.OnClick();
    }

    void OnUpdataJia(SubScreenBase subScreen, int index)
    {
        UIItemQianghuaTuJianItemScreen screen = (UIItemQianghuaTuJianItemScreen)subScreen;
        // Passes the whole list so the row can total the earlier levels.
        screen.Updata(itemUpInfos,index);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unregisters the listener added in InitEvent.
        EventManager.OnSelectQZhuangBei.RemoveListener(OnSelectQZhuangBei);
    }
}
