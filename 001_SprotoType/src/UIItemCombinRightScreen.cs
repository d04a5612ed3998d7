/*
 * Right-hand panel of the combine window that switches its child panels by mode. InitScreen
 * creates eight sub screens through the parent screen, each only if its field is still null.
 * OnClickCombinMode then hides rightItemInfoCtrl, activates the panel, and for Combin, Refining,
 * Item or Pet chooses which child controls are visible and which sub screens are re-initialised.
 * Item and Pet share the pet panel and the lower pet list but show different right-side grids.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class UIItemCombinRightScreen : SubScreenBase
{
    private UIItemCombinRightCtrl m_Ctrl;
    private UIItemCombinRightItemInfoScreen rightItemInfoScreen;
    private UIItemCombinRightItemRefineryScreen itemRefineryScreen;

    private UIItemCombinRightItemInfoCtrlScreen uIItemCombinRight;
    private UIItemCombinRightItemPetPanelScreen uIItemCombinRightItem;
    private UIItemCombinRightDownItemPetScreen uIItemCombinRightDown;
    private UIItemCombinRightRightItemPetScreen  uIItemCombinRightRight;
    private UIItemCombinRightRightPetScreen rightRightPetScreen;
    private ItemRightInfoScreen itemRightInfo;
    public UIItemCombinRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIItemCombinRightCtrl;
        // The mode listener is registered in OnInit and removed in OnDestroy.
        InitEvent();
        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickCombinMode.RemoveListener(OnClickCombinMode);
    }

    private void InitEvent()
    {
        EventManager.OnClickCombinMode.AddEventListener(OnClickCombinMode);

    }

    private void InitScreen()
    {
        // Each null check means a sub screen is created only once per instance, however often
        // InitScreen runs.
        if (uIItemCombinRight==null)
        {
            uIItemCombinRight=m_Ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemInfoCtrlScreen>(m_Ctrl.rightItemInfoCtrlCtrl);
        }

        // rightItemInfoCtrl is created hidden and is hidden again on every mode switch.
        GameObjectEx.SetActiveEx(m_Ctrl.rightItemInfoCtrl,false);
        if (rightItemInfoScreen==null)
        {
            rightItemInfoScreen=m_Ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemInfoScreen>(m_Ctrl.rightItemInfoCtrl);
        }

        if (itemRefineryScreen==null)
        {
            itemRefineryScreen=m_Ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemRefineryScreen>(m_Ctrl.rightItemRefineryCtrl);
        }

        if (uIItemCombinRightItem==null)
        {
            uIItemCombinRightItem=m_Ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemPetPanelScreen>(m_Ctrl.rightItemPetPanelCtrl);
        }

        if (uIItemCombinRightDown==null)
        {
            uIItemCombinRightDown=m_Ctrl.parentScreen.CreateSubScreen<UIItemCombinRightDownItemPetScreen>(m_Ctrl.rightDownitemPetCtrl);
        }

        if (uIItemCombinRightRight==null)
        {
            uIItemCombinRightRight=m_Ctrl.parentScreen.CreateSubScreen<UIItemCombinRightRightItemPetScreen>(m_Ctrl.rightRightItemPetItemCtrl);
        }

        if (rightRightPetScreen==null)
        {
            rightRightPetScreen=m_Ctrl.parentScreen.CreateSubScreen<UIItemCombinRightRightPetScreen>(m_Ctrl.rightRightPetCtrl);
        }
        
        if (itemRightInfo==null)
        {
            itemRightInfo=m_Ctrl.parentScreen.CreateSubScreen<ItemRightInfoScreen>(m_Ctrl.itemRightInfoCtrl);
        }
    }

    private void OnClickCombinMode(EUIItemCombinMode mode)
    {
        // Whatever the mode, rightItemInfoCtrl is hidden first and the panel itself is made
        // active.
        GameObjectEx.SetActiveEx(m_Ctrl.rightItemInfoCtrl,false);
        GameObjectEx.SetActiveEx(m_Ctrl,true);
        switch (mode)
        {
            // Combin shows the info panels, re-runs Init on the existing info screen and refreshes
            // itemRightInfo, and hides refinery and all pet panels.
            case EUIItemCombinMode.Combin:
                GameObjectEx.SetActiveEx(m_Ctrl.itemRightInfoCtrl,true);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemInfoCtrlCtrl,true);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemRefineryCtrl,false);
                if (uIItemCombinRight!=null)
                {
                    uIItemCombinRight.Init();
                }

                if (itemRightInfo!=null)
                {
                    itemRightInfo.InitScreen();
                }
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemPetPanelCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightDownitemPetCtrl,false);      
                GameObjectEx.SetActiveEx(m_Ctrl.rightRightItemPetItemCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightRightPetCtrl,false);
                
                break;
            // Refining re-initialises the refinery screen, creating it first if its field is null,
            // then destroys the info control screen while keeping the field.
            case EUIItemCombinMode.Refining:
                if (itemRefineryScreen!=null)
                {
                    itemRefineryScreen.Iinitialize();

                }
                else
                {
                    itemRefineryScreen=m_Ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemRefineryScreen>(m_Ctrl.rightItemRefineryCtrl);
                    itemRefineryScreen.Iinitialize();
                }
                
                // Combin later calls Init on this same instance when it is chosen again.
                if (uIItemCombinRight!=null)
                {
                    uIItemCombinRight.Destroy();
                    
                }

                if (itemRightInfo!=null)
                {
                    itemRightInfo.InitScreen();
                }

                
                GameObjectEx.SetActiveEx(m_Ctrl.itemRightInfoCtrl,true);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemRefineryCtrl,true);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemInfoCtrlCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemPetPanelCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightDownitemPetCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightRightItemPetItemCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightRightPetCtrl,false);
                
                break;
            // Item mode shows the pet panel, the lower list and the bag-item grid; the pet grid
            // stays hidden.
            case EUIItemCombinMode.Item:
                GameObjectEx.SetActiveEx(m_Ctrl.itemRightInfoCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemInfoCtrlCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemRefineryCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemPetPanelCtrl,true);
                GameObjectEx.SetActiveEx(m_Ctrl.rightDownitemPetCtrl,true);
                GameObjectEx.SetActiveEx(m_Ctrl.rightRightItemPetItemCtrl,true);
                GameObjectEx.SetActiveEx(m_Ctrl.rightRightPetCtrl,false);
                break;
            // Pet mode is Item mode with the pet grid shown in place of the bag-item grid.
            case EUIItemCombinMode.Pet:
                GameObjectEx.SetActiveEx(m_Ctrl.itemRightInfoCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemInfoCtrlCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemRefineryCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightItemPetPanelCtrl,true);
                GameObjectEx.SetActiveEx(m_Ctrl.rightDownitemPetCtrl,true);
                GameObjectEx.SetActiveEx(m_Ctrl.rightRightItemPetItemCtrl,false);
                GameObjectEx.SetActiveEx(m_Ctrl.rightRightPetCtrl,true);
                
                break;
        }
    }
    
}
