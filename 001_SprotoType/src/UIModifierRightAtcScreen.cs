/*
 * Switches between three sub-panels with three tabs. Each sub-screen is created through the parent
 * screen the first time its tab turns on and is kept afterwards. SetMode then shows only the
 * controller matching the mode and hides the other two.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using SprotoType;

public class UIModifierRightAtcScreen : SubScreenBase
{

    UIModifierRightAtcCtrl m_Ctrl; 



    UIModifierRightAtcAtcScreen rightAtcAtcScreen; 

    UIModifierRightAtcYiBanScreen rightAtcYiBanScreen;

    UIModifierRightAtcZhuoChongScreen ZhuoChongScreen;



    public UIModifierRightAtcScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightAtcCtrl;
        //**************************************************
        InitScreen();
        InitEvent();

        // Set after InitEvent so the tab-1 listener is already attached and can open the first
        // panel.
        m_Ctrl.tog1.isOn =true;
    }
    void InitScreen()
    { 
    }
    void InitEvent()
    {

        // Listeners act only when a tab turns on. A tab turning off is ignored, and hiding is done
        // by SetMode for the newly selected tab.
        m_Ctrl.tog1.onValueChanged.AddListener(v =>
        {
            if (v)
            {                
                SetMode(1);
            }
        });

        m_Ctrl.tog2.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                SetMode(2);
            }
        });

        m_Ctrl.tog3.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                SetMode(3);

            }
        });
    }

    //模式
    void SetMode(int mode)
    {
        switch (mode)
        {
            
            case 1:
                //人物
                if (rightAtcAtcScreen == null)
                {
                    rightAtcAtcScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcAtcScreen>(m_Ctrl.atcCtrl, null);
                }
                break;
            case 2:
                //异闻
                if (rightAtcYiBanScreen == null)
                {
                    rightAtcYiBanScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcYiBanScreen>(m_Ctrl.yibanCtrl, null);
                }

                break;
            case 3:
                //皈依
                if (ZhuoChongScreen == null)
                {
                    ZhuoChongScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcZhuoChongScreen>(m_Ctrl.ZhuoChongCtrl, null);
                }

                break;
 


            default:
                break;
        }

        // Visibility is set for all three controllers on every call, so a mode outside 1-3 hides
        // every panel.
        GameObjectEx.SetActiveEx(m_Ctrl.atcCtrl, mode == 1);
        GameObjectEx.SetActiveEx(m_Ctrl.yibanCtrl, mode == 2);
        GameObjectEx.SetActiveEx(m_Ctrl.ZhuoChongCtrl, mode == 3);

    }

 


}
