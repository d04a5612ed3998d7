/*
 * On init, reads the stored language and shows jian when it equals "scn" and Fan otherwise, so
 * exactly one of the two is active.
 */
using UnityEngine;
public class UINavigateScreen : ScreenBase
{
    private UINavigateCtrl m_Ctrl;
    public UINavigateScreen(ScreenParameter parameter) : base("UINavigate", parameter) { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINavigateCtrl;
        string v = LocalStore.GetStringValue(LocalName.Language);

        m_Ctrl.jian.SetActive(v == "scn");
        m_Ctrl.Fan.SetActive(v != "scn");
      
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
}
