/*
 * Wraps UINewStoreRightItem1Ctrl as a sub-screen; OnInit caches the typed control, and Updata
 * copies a string straight into its text field.
 */
using UnityEngine;
public class UINewStoreRightItem1Screen : SubScreenBase
{
    public UINewStoreRightItem1Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    private UINewStoreRightItem1Ctrl m_Ctrl;


    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStoreRightItem1Ctrl;
    }
    public void Updata(string str)
    {
        m_Ctrl.txt.text = str;
    }
}
