/*
 * Empty sub-screen shell: its control has no fields, and its OnInit only runs the base
 * initialisation.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIBagPanelBaseCtrl : UISubCtrlBase
{
    
}

public class UIBagPanelBaseScreen : SubScreenBase
{
    private UIBagPanelBaseCtrl m_Ctrl;

    public UIBagPanelBaseScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

    }
}
