/*
 * Prepares the list on the UIBillboardManorDownCtrl view: OnInit casts the controller, then
 * InitScreen has the reuse layout build CreateFamilyItemScreen cells, send refreshes to OnUpdate,
 * which leaves each cell as created, and start at zero cells; the txtMe and txtTop labels are not
 * touched here.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 采集排行长老点击后显示的布告栏逻辑
/// </summary>
public class UIBillboardManorDownScreen : SubScreenBase
{
    /// <summary> ctrl对象 </summary>
    private UIBillboardManorDownCtrl m_Ctrl;

    //------------生命周期---------------

    /// <summary>
    /// 构造函数
    /// </summary>
    public UIBillboardManorDownScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardManorDownCtrl;

        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(CreateFamilyItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdate(SubScreenBase subScreen, int index)
    {
    }
}
