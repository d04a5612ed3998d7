/*
 * A single log row holding a time label and a button. The log screen calls OnUpdata to refresh the
 * row, and init resets the button so a reused row does not stack click handlers.
 */
using UnityEngine;

using UnityEngine.UI;
using TMPro;
public class UISheLongMenLogItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTime;
    public Button btn;
}
public class UISheLongMenLogItemScreen : SubScreenBase
{
    private UISheLongMenLogItemCtrl m_Ctrl;
    public UISheLongMenLogItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter): base(_ctrl, parameter)
    {
    }


    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISheLongMenLogItemCtrl;

        // Clears existing listeners before adding one, so repeated inits of a recycled cell leave
        // a single handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {

        });
    }

    public void OnUpdata()
    { 
        
    }
}
