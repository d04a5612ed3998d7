/*
 * Runs the right panel of the pet map. It creates four data panels under the parent screen and
 * uses two drop-downs to show one panel of each pair. UpdataItem pushes the selected monster to
 * all four panels, whether visible or not. Drop-down choices arrive through the shared
 * EventManager.OnClickDropDownItem event and are told apart by their sign string.
 */
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using TMPro;
using Data;

/// <summary>
/// 造化星灵图 右侧信息界面
/// </summary>
public class UIPetNewMapSWInfoScreen : SubScreenBase
{
    private UIPetNewMapSWInfoCtrl m_Ctrl;
    private UIPetNewMapSWInfoItemScreen infoItemScreen;
    private UIPetNewMapSWInfoItem2Screen infoItem2Screen;
    private UIPetNewMapSWInfoItem3Screen infoItem3Screen;
    private UIPetNewMapSWInfoItem4Screen infoItem4Screen;

    public UIPetNewMapSWInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetNewMapSWInfoCtrl;
        InitEvent();
        InitScreen();
    }
    /// <summary>
    /// 初始化事件
    /// </summary>
    private void InitEvent()
    {
        // Registered here and removed in OnDestroy; the initial selections in InitScreen call the
        // handler directly rather than through the event.
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        //创建界面
        if (infoItemScreen == null)
        {
            // Each panel is created once; the null checks stop a second InitScreen from making
            // duplicates.
            infoItemScreen = ctrl.parentScreen.CreateSubScreen<UIPetNewMapSWInfoItemScreen>(m_Ctrl.itemCtrl);
        }
        if (infoItem2Screen == null)
        {
            infoItem2Screen = ctrl.parentScreen.CreateSubScreen<UIPetNewMapSWInfoItem2Screen>(m_Ctrl.item2Ctrl);
        }
        if (infoItem3Screen == null)
        {
            infoItem3Screen = ctrl.parentScreen.CreateSubScreen<UIPetNewMapSWInfoItem3Screen>(m_Ctrl.item3Ctrl);
        }
        if (infoItem4Screen == null)
        {
            infoItem4Screen = ctrl.parentScreen.CreateSubScreen<UIPetNewMapSWInfoItem4Screen>(m_Ctrl.item4Ctrl);
        }

        // Building the drop-downs also applies index 0, so item3Ctrl and item4Ctrl start shown and
        // itemCtrl and item2Ctrl hidden.
        ShowDepot();
        ShowDepot2();
    }
    /// <summary>
    /// 界面数据的刷新
    /// </summary>
    /// <param name="monsterDefine"></param>
    public void UpdataItem(MonsterDefine monsterDefine, PetDataDefine petData)
    {
        // Panels are refreshed even when hidden, so switching a drop-down shows data that is
        // already filled.
        if (infoItemScreen != null)
        {
            infoItemScreen.Updata(monsterDefine);
        }
        if (infoItem2Screen != null)
        {
            infoItem2Screen.Updata(monsterDefine);
        }
        if (infoItem3Screen != null)
        {
            infoItem3Screen.Updata(monsterDefine);
        }
        if (infoItem4Screen != null)
        {
            infoItem4Screen.Updata(monsterDefine);
        }
    }

    //下拉1
    private int dropDown1;
    /// <summary>
    /// Current drop-down screen, destroyed and replaced whenever ShowDepot runs again.
    /// </summary>
    private CommonDropDownScreen dropDownScreen1;
    //下拉2
    private int dropDown2;
    private CommonDropDownScreen dropDownScreen2;
    private void ShowDepot()
    {
        //初始化下拉选项
        List<string> strings = new List<string>();
        strings.Add(LanguageUtil.GetLanguageMsgByID(40000000047));
        strings.Add(LanguageUtil.GetLanguageMsgByID(40000000048));
        // The stored index is passed as the starting choice, but the handler call below then
        // resets the panels and dropDown1 to 0.
        CommonDropDownScreenParam param1 = new CommonDropDownScreenParam(strings, dropDown1, false, "dropDown1");
        if (dropDownScreen1 != null)
        {
            dropDownScreen1.Destroy();
        }
        dropDownScreen1 = new CommonDropDownScreen(m_Ctrl.dropDown1, param1);
        dropDownScreen1.Init();
        // The sign "dropDown1" is what routes this call and later events to the first drop-down's
        // branch.
        OnClickDropDownItem("", 0, false, "dropDown1");

    }
    private void ShowDepot2()
    {
        //初始化下拉选项
        List<string> strings = new List<string>();
        strings.Add(LanguageUtil.GetLanguageMsgByID(40000000049));
        strings.Add(LanguageUtil.GetLanguageMsgByID(40000000050));
        CommonDropDownScreenParam param2 = new CommonDropDownScreenParam(strings, dropDown2, false, "dropDown2");
        if (dropDownScreen2 != null)
        {
            dropDownScreen2.Destroy();
        }
        dropDownScreen2 = new CommonDropDownScreen(m_Ctrl.dropDown2, param2);
        dropDownScreen2.Init();
        OnClickDropDownItem("", 0, false, "dropDown2");
    }

    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        // Events from drop-downs with other signs match neither branch and are ignored.
        if (sign == "dropDown1")
        {
            dropDown1 = index;
            // Index 1 shows itemCtrl and index 0 shows item3Ctrl; any other index hides both.
            GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, index == 1);
            GameObjectEx.SetActiveEx(m_Ctrl.item3Ctrl, index == 0);
        }
        if (sign == "dropDown2")
        {
            dropDown2 = index;
            // Likewise index 1 shows item2Ctrl and index 0 shows item4Ctrl.
            GameObjectEx.SetActiveEx(m_Ctrl.item2Ctrl, index == 1);
            GameObjectEx.SetActiveEx(m_Ctrl.item4Ctrl, index == 0);
        }
    }
    protected override void OnDestroy()
    {
        //反注册事件
        base.OnDestroy();
        // Unregistered so later drop-down events no longer reach this screen.
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
    }
}
