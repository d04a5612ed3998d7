/*
 * Builds the left panel of the feed window with one slot per control, each tied by position to one
 * of four fixed item ids and a type from 1 to 4. It rebuilds all slots when the current role's
 * item info changes, so the yellow or white labels track the bag, and it drops that listener on
 * destroy.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIFeedMMLeftScreen : SubScreenBase
{
    private UIFeedMMLeftCtrl m_Ctrl;
    private UIFeedMMScreenParameter m_Param;

    private List<UIFeedMMLeftItemScreen> leftItemScreens;

    private List<int> ids;

    public UIFeedMMLeftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
        leftItemScreens = new List<UIFeedMMLeftItemScreen>();

        // Slot i gets ids[i] and type i + 1, so the control list must hold at most four entries.
        ids = new List<int> { 19629, 19630, 19631, 19632 };
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFeedMMLeftCtrl;
        m_Param = param as UIFeedMMScreenParameter;

        EventManager.OnItemInfo.AddEventListener(OnItemInfo);
        InitScreen();
    }

    private void InitScreen()
    {
        leftItemScreens.Clear();
        // Earlier slot sub screens are removed before new ones are made, so repeated rebuilds
        // don't stack copies.
        ctrl.parentScreen.ClearSubScreens<UIFeedMMLeftItemScreen>();
        for (int i = 0; i < m_Ctrl.leftItemCtrls.Count; i++)
        {
            var leftItemScreen = ctrl.parentScreen.CreateSubScreen<UIFeedMMLeftItemScreen>(
                m_Ctrl.leftItemCtrls[i],
                null);

            leftItemScreen.Updata(ids[i], m_Param.petInfo, i + 1);
            leftItemScreens.Add(leftItemScreen);
        }
    }

    private void OnItemInfo(long rid)
    {
        if (rid != Role.curLoginRid)
        {
            return;
        }
        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnItemInfo.RemoveListener(OnItemInfo);
    }
}
