/*
 * Drives one payment option inside UIPayChooseScreen. It hides itself unless the system value
 * matches. A click clears every sibling's highlight through the parent, copies its payType,
 * currecy and changeRate into the parent, refreshes the parent's price label, then highlights
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Data;



public class UIPayChooseItemCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public Button btn;
    public int NeedShow;
    public int payType;
    public string currecy;
    public float changeRate;
}

public class UIPayChooseItemScreen : SubScreenBase
{
    private UIPayChooseItemCtrl m_Ctrl;
    private NewReChargeNomalDefine ka;
    private bool isSelect;

    public UIPayChooseItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPayChooseItemCtrl;

        OnSelect(isSelect);

        int iSys = SingletonTemplate<DataManager>.Instance.getSystem();

        // NeedShow above zero limits the option to one system value, e.g. NeedShow 2 while
        // getSystem() returns 1 hides it; zero or below always shows it.
        if (m_Ctrl.NeedShow > 0)
        {
            ctrl.SetActiveEx(iSys == m_Ctrl.NeedShow);
        }
        else
        {
            ctrl.SetActiveEx(true);
        }


        // Clearing first keeps a repeated init from stacking a second click handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            OnClick();
        });
    }

    public void OnClick()
    {
        var screen = ctrl.parentScreen as UIPayChooseScreen;
        screen.SetSelect();
        screen.pay = m_Ctrl.payType;
        screen.m_currecy = m_Ctrl.currecy;
        screen.currecy = m_Ctrl.currecy;
        screen.changeRate = m_Ctrl.changeRate;
        screen.SetCurrecy();
        
        OnSelect(true);
    }

    public void OnSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.imgSelect.SetActiveEx(isSelect);
    }
}
