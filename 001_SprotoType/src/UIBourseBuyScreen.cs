/*
 * Builds the buy page: a tab list from the ShopBoothName config, a right-hand panel created once,
 * and five currency toggles. Each toggle broadcasts its currency code on OnBoursePriceType for
 * other listeners to use.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.Events;

public class UIBourseBuyScreen : SubScreenBase
{
    UIBourseBuyCtrl m_Ctrl;
    private List<ShopBoothNameDefine> ShopDef;

    UIBourseRightScreen bourseRightScreen;

    /// <summary>
    /// Last chosen currency code; 0 until a toggle fires.
    /// </summary>
    private int currency= 0;

    public UIBourseBuyScreen (UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseBuyCtrl;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // Toggles 1 to 5 map to codes 0, 1, 8, 2 and 3. Only switching a toggle on broadcasts, so
        // unchecking one sends nothing.
        m_Ctrl.toggle1.onValueChanged.AddListener((v) => { 
            if(v)
            {
                SetMode(0);
            }
        });
        m_Ctrl.toggle2.onValueChanged.AddListener((v) => {
            if(v)
            {
                SetMode(1);
            }
        });
        m_Ctrl.toggle3.onValueChanged.AddListener((v) => {
            if(v)
            {
                SetMode(8);
            }
        });
        m_Ctrl.toggle4.onValueChanged.AddListener((v) => {
            if(v)
            {
                SetMode(2);
            }
        });
        m_Ctrl.toggle5.onValueChanged.AddListener((v) => {
            if(v)
            {
                SetMode(3);
            }
        });
    }

    private void SetMode(int newCurrency)
    {
        currency = newCurrency;
        EventManager.OnBoursePriceType.BroadcastMessage(currency);
    }

    private void InitScreen()
    {
        // Creates the right panel only on the first call.
        if(bourseRightScreen==null)
        {
            bourseRightScreen= agy.CreateSubScreen<UIBourseRightScreen>(m_Ctrl.bourseRightCtrl);
        }
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBourseTabItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;
        ShopDef = Common.m_Configs.ShopBoothName;
        // One tab per config entry. The coroutine selects the first tab, and OnSelectCell forwards
        // that selection to the tab's onClick.
        m_Ctrl.reuseLayout.cellCount = ShopDef.Count;
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0));
    }

    void OnSelectCell(SubScreenBase subScreen)
    {
        var item = subScreen as UIBourseTabItemScreen;
        item.onClick();
    }

    /// <summary>
    /// The cell index is the position in ShopDef.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var item = subScreenBase as UIBourseTabItemScreen;
        item.Updata(ShopDef[index],index);
    }
}
