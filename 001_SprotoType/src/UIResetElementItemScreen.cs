/*
 * A selectable currency option on the reset screen. UpdateScreen stores a currency code and an
 * amount for the parent screen to read. Clicking the button deselects every
 * UIResetElementItemScreen under the same parent and then selects this one, so at most one stays
 * selected after a click.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
//道具切换
public class UIResetElementItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtNum;
    public Image imgSelect;
    public Image imgSelectBg;
    public Button btn;
}

public class UIResetElementItemScreen : SubScreenBase
{
    private UIResetElementItemCtrl m_Ctrl;
    public int currency;
    public int currencyNum;
    public UIResetElementItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = (UIResetElementItemCtrl)this.ctrl;
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    void OnClickBtn()
    {
        foreach (var item in m_Ctrl.parentScreen.GetSubScreens<UIResetElementItemScreen>())
        {
            item.SetSelected(false);
        }
        SetSelected(true);
    }

    public void UpdateScreen(int _currency ,int num)
    {
        currency = _currency;
        currencyNum = num;
        m_Ctrl.txtNum.text = num.ToString();
    }

    public bool GetSelected()
    {
        // Selection is held only in whether imgSelect is active. SetSelected toggles it together
        // with imgSelectBg.
        return m_Ctrl.imgSelect.gameObject.activeSelf;
    }

    public void SetSelected(bool isSelect)
    { 
        m_Ctrl.imgSelect.SetActiveEx(isSelect);
        m_Ctrl.imgSelectBg.SetActiveEx(isSelect);
    }
}
