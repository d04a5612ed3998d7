/*
 * Prepares the manor right-hand panel: OnInit casts the controller, and InitScreen has the reuse
 * layout build UIBillboardManorRightItemScreen cells, route refreshes to OnUpdate and start at
 * zero cells.
 */
using UnityEngine.UI;

public class UIBillboardManorRightScreen : SubScreenBase
{
    /// <summary> ctrl对象 </summary>
    private UIBillboardManorRightCtrl m_Ctrl;

    //------------生命周期---------------

    /// <summary>
    /// 构造函数
    /// </summary>
    public UIBillboardManorRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardManorRightCtrl;

        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBillboardManorRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Every refreshed cell gets an empty gift text; the cast relies on the cell type chosen in
    /// InitScreen.
    /// </summary>
    private void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UIBillboardManorRightItemScreen).Updata("");
    }
}
