/*
 * Shows the splash image and, on init, tweens its alpha to 1 over duration seconds, which is 2.
 */
using DG.Tweening;
using UnityEngine.UI;

public class UISplashCtrl : UICtrlBase
{
    public Image img;
}

public class UISplashScreen : ScreenBase
{
    private UISplashCtrl m_Ctrl;
    private int duration = 2;
    
    public UISplashScreen(ScreenParameter parameter)
        : base("UISplash", parameter)
    {
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISplashCtrl;
        LocalStore.GetStringValue(LocalName.Language, 0);
        m_Ctrl.img.DOFade(1, duration);
    }
}
