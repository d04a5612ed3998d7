/*
 * A view class whose Button, three TextMeshPro labels and ReuseLayout are set in the inspector,
 * paired with a screen registered as "UISheLongMenZuTuanLog" that keeps its ctrl typed as that
 * view.
 */
using TMPro;
using UnityEngine.UI;
using SprotoType;

public class UISheLongMenZuTuanLogCtrl : UICtrlBase
{
    public Button btnClose;
    public TextMeshProUGUI txtLun;
    public TextMeshProUGUI txtYuer;
    public TextMeshProUGUI txtIsYes;

    public ReuseLayout reuseLayout;
}

public class UISheLongMenZuTuanLogScreen : ScreenBase
{
#pragma warning disable CS0414

    private UISheLongMenZuTuanLogCtrl m_Ctrl;

#pragma warning restore CS0414

    public UISheLongMenZuTuanLogScreen(ScreenParameter parameter)
        : base("UISheLongMenZuTuanLog", parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The as-cast leaves m_Ctrl null if the bound ctrl is some other type.
        m_Ctrl = ctrl as UISheLongMenZuTuanLogCtrl;
    }
}
