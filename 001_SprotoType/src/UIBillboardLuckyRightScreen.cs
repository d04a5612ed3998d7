/*
 * Prepares the right-hand list of UIBillboardLuckyRightCtrl: OnInit casts the controller, and
 * InitScreen makes the reuse layout build UIBillboardLuckyRightItemScreen cells, send refreshes to
 * OnUpdate and start at zero cells.
 */
using UnityEngine.UI;

public class UIBillboardLuckyRightScreen : SubScreenBase
{
    /// <summary> ctrl对象 </summary>
    private UIBillboardLuckyRightCtrl m_Ctrl;

    //------------生命周期---------------

    /// <summary>
    /// 构造函数
    /// </summary>
    public UIBillboardLuckyRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        // If ctrl is of any other type the as cast gives null, and InitScreen then throws on
        // m_Ctrl.
        m_Ctrl = ctrl as UIBillboardLuckyRightCtrl;

        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBillboardLuckyRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdate(SubScreenBase subScreen, int index)
    {
    }
}
